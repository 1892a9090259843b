/*
 * Provides, through a static instance set in Awake, the particle effects that other code spawns
 * around the player. Hit and pet-teleport effects are one-off copies destroyed after 1.5 seconds.
 * Show_ScenePropEff keeps one buff effect and one burst effect on the player, replacing the
 * previous pair on each call. Invincibility (id 34) plays a first-stage effect that Wudiing swaps
 * for a second stage after one second. Reset removes the invincibility effect and passes 0 to the
 * player's SetPropEvent.
 */
using UnityEngine;

public class MyEffect : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake, so callers must not use it before this component has awoken. If several
    /// instances exist, the last one to awake wins.
    /// </summary>
    public static MyEffect myEffect;

    /// <summary>
    /// 被击击特效
    /// </summary>
    public ParticleSystem eff_beiji;
    public ParticleSystem eff_p2_beiji;
    public ParticleSystem eff_p3_beiji;
    public ParticleSystem eff_p4_beiji;
    public ParticleSystem eff_pet_transfer;//宠物传送特效

    // 场景道具buff
    public ParticleSystem eff_buff33;
    public ParticleSystem eff_buff34;
    public ParticleSystem eff_buff35;
    public ParticleSystem eff_buff36;
    public ParticleSystem eff_buff37;


    // 场景道具 命中/开始
    public ParticleSystem eff_buf33Hit;
    public ParticleSystem eff_buf34Hit;
    public ParticleSystem eff_buf35Hit;
    public ParticleSystem eff_buf36Hit;
    public ParticleSystem eff_buf37Hit;
    //无敌影子
    public ParticleSystem[] eff_bearWudi1;
    public ParticleSystem[] eff_bearWudi2;

    public GameObject jiaxueRmb;


    public ParticleSystem eff_luodiDust;
    public GameObject eff_levelUp;

    /// <summary>
    /// These hold the current buff effect, the current burst effect and the current invincibility
    /// effect. Each is destroyed before it is replaced, so at most one of each exists.
    /// </summary>
    GameObject scenePropOj,sceneProp,wudiGo;
    ParticleSystem wudi1, wudi2;
    public void Awake()
    {
        myEffect = this;
    }

    /// <summary>
    /// 在目标位置生成被击特效
    /// </summary>
    public void show_Beiji(Vector3 targetPos, float size)
    {
        GameObject obj = null;
        // Ids 0 to 3 pick a per-character hit effect, and any other id falls back to eff_beiji.
        switch (GameBean.player_selectPlayerID)
        {
            case 0:
                obj = Instantiate(eff_beiji.gameObject) as GameObject;
                break;
            case 1:
                obj = Instantiate(eff_p2_beiji.gameObject) as GameObject;
                break;
            case 2:
                obj = Instantiate(eff_p3_beiji.gameObject) as GameObject;
                break;
            case 3:
                obj = Instantiate(eff_p4_beiji.gameObject) as GameObject;
                break;
            default:
                obj = Instantiate(eff_beiji.gameObject) as GameObject;
                break;
        }
        ParticleSystem eff = obj.GetComponent<ParticleSystem>();
        eff.transform.position = targetPos;
        // Scaled uniformly, so a size of 2 doubles the effect in every axis.
        eff.transform.localScale = Vector3.one * size;
        // Stop followed by Play restarts the copied system from its first frame.
        eff.Stop();
        eff.Play();
        // Removed after 1.5 seconds whatever the system's own duration.
        Destroy(obj, 1.5f);
    }
    public void show_PetTransfer(Vector3 targetPos)
    {
        GameObject obj = Instantiate(eff_pet_transfer.gameObject) as GameObject;
        ParticleSystem eff = obj.GetComponent<ParticleSystem>();
        eff.transform.position = targetPos;
        eff.transform.localScale = Vector3.one;
        eff.Stop();
        eff.Play();
        Destroy(obj, 1.5f);
    }
    public void Show_ScenePropEff(int propId)
    {
        // The previous buff and burst are destroyed first, so picking up a new prop replaces the
        // old prop's visuals.
        Destroy(scenePropOj);
        Destroy(sceneProp);
        switch (propId)
        {
            case 33://道具加气弹
                scenePropOj = Instantiate(eff_buff33.gameObject) as GameObject;
                sceneProp = Instantiate(eff_buf33Hit.gameObject) as GameObject;

                break;
            case 34://道具无敌火苗
                // Id 34 has no buff object of its own; an earlier pickup's buff goes with it.
                scenePropOj = null;
                PlayWudi();
                sceneProp = Instantiate(eff_buf34Hit.gameObject) as GameObject;
                break;
            case 35://道具攻击加倍
                scenePropOj = Instantiate(eff_buff35.gameObject) as GameObject;
                sceneProp = Instantiate(eff_buf35Hit.gameObject) as GameObject;
                break;
            case 36://道具ue主角毛衣变身
                scenePropOj = Instantiate(eff_buff36.gameObject) as GameObject;
                sceneProp = Instantiate(eff_buf36Hit.gameObject) as GameObject;
                break;
            case 37://道具变身缩小
                scenePropOj = Instantiate(eff_buff37.gameObject) as GameObject;
                sceneProp = Instantiate(eff_buf37Hit.gameObject) as GameObject;
                break;
        }
        // The buff follows the player. Prop 35 sits at the player's origin, and the others sit 0.8
        // units up.
        if (scenePropOj)
        {
            ParticleSystem scenePropEff = scenePropOj.GetComponent<ParticleSystem>();
            scenePropEff.transform.parent = GameingController.Instance.PlayerControllerMemory.transform;
            if (propId == 35)
                scenePropEff.transform.localPosition = new Vector3(0, 0.0f, 0);
            else
                scenePropEff.transform.localPosition = new Vector3(0, 0.8f, 0);
            scenePropEff.transform.localScale = Vector3.one;
            scenePropEff.Stop();
            scenePropEff.Play();

        }
        // The burst is placed 2 units above the player at 1.5 times its normal size.
        ParticleSystem eff = sceneProp.GetComponent<ParticleSystem>();
        sceneProp.transform.parent = GameingController.Instance.PlayerControllerMemory.transform;
        sceneProp.transform.localPosition = new Vector3(0, 2, 0);
        sceneProp.transform.localScale = Vector3.one * 1.5f;
        eff.Stop();
        eff.Play();
    }
    /// <summary>
    /// Replaces any running invincibility effect with the selected character's first-stage effect,
    /// one unit above the player.
    /// </summary>
    private void PlayWudi()
    {
        Destroy(wudiGo);
        wudiGo = Instantiate(eff_bearWudi1[GameBean.player_selectPlayerID].gameObject) as GameObject;
        wudiGo.transform.parent = GameingController.Instance.PlayerControllerMemory.transform;
        wudiGo.transform.localPosition = new Vector3(0, 1, 0);
        wudi1 = wudiGo.GetComponent<ParticleSystem>();
        wudi1.Stop();
        wudi1.Play();
        // After 1 second the first-stage invincibility effect is swapped for the looping second
        // stage. A second pickup destroys the effect of the first.
        Invoke("Wudiing", 1f);
    }
    /// <summary>
    /// Runs from the Invoke in PlayWudi. It destroys the first-stage object and puts the
    /// character's second-stage effect in the same place, reusing wudi1 to hold its particle
    /// system.
    /// </summary>
    private void Wudiing()
    {
        Destroy(wudiGo);
        wudiGo = Instantiate(eff_bearWudi2[GameBean.player_selectPlayerID].gameObject) as GameObject;
        wudiGo.transform.parent = GameingController.Instance.PlayerControllerMemory.transform;
        wudiGo.transform.localPosition = new Vector3(0, 1, 0);
        wudi1 = wudiGo.GetComponent<ParticleSystem>();
        wudi1.Stop();
        wudi1.Play();
    }
    /// <summary>
    /// Destroys only the invincibility effect. Any buff or burst objects from Show_ScenePropEff
    /// stay on the player.
    /// </summary>
    public void Reset()
    {
        Destroy(wudiGo);

        GameingController.Instance.PlayerControllerMemory.SetPropEvent(0);
    }
}
