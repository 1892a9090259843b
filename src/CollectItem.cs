/*
 * Runs a pickup placed in a level. Start takes collectID from the number at the end of
 * CurCollectType's name and picks the matching looping animation through SetState. It also removes
 * the item when saved progress for the current level shows it was already collected. When a
 * Player-tagged collider enters the trigger, OnTriggerEnter branches on the type. Ids 0 to 11 fly
 * an icon to the UI and add to the collection count, 30 and 36 heal with a Heal effect, and 32,
 * 33, 34, 35 and 37 call the player controller. Every branch except 30, 31 and 12 to 29 ends in
 * DestroyMe.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 收集品道具
/// </summary>
public class CollectItem : MonoBehaviour
{
    SkeletonAnimation skAnim;
    /// <summary>
    /// OnTriggerEnter fills it from the first player that touches the item.
    /// </summary>
    MyActor m_myActor;
    /// <summary>
    /// Public, so it is set on the placed object before Start runs. Both the animation choice and
    /// collectID come from it.
    /// </summary>
    public CollectType CurCollectType;
    GameingCacheController gameCache;
    /// <summary>
    /// Filled in Start from the enum name, then used as the index into GameBean.beanCollect,
    /// GameData.DATA_Collect and the fly-icon sprite list, and as the id passed to the game cache
    /// and the UI controller.
    /// </summary>
    public int collectID;
    void Start()
    {
        // The default tag is set before SetState, because SetState replaces it for Collect_31.
        tag = "Scene_Collect";
        gameCache=BearMainController.s_bearMainController.BearGameCacheControllerMemory;
        skAnim=GetComponent<SkeletonAnimation>();
        SetState(CurCollectType);
        string _name=CurCollectType.ToString();
        // Enum names run up to two digits, so a name shorter than ten characters ends in a single
        // digit. "Collect_7" has 9 characters and Substring(8, 1) gives 7, while "Collect_30" has
        // 10 and Substring(8, 2) gives 30.
        if (_name.Length<10) {
			collectID=int.Parse(_name.Substring(_name.Length - 1, 1));
		} else {
            collectID=int.Parse(_name.Substring(_name.Length - 2, 2));
        }
		// Stays -1 when the current level is not in this collectible's level list, and then the
		// removal check below fails. If the level appears more than once, the last match wins.
		int collect=-1;
            // Only ids below the count of saved collect entries are checked, so the others are
            // never removed at load.
            if (collectID<GameBean.beanCollect.Count) {
                for (int i = 0; i < GameData.DATA_Collect[collectID].getGuanID.Length; i++) {
                    // The level ids are stored as strings and parsed on every comparison, so an
                    // entry that is not a number throws a FormatException here.
                    if (GameBean.guanIndex==int.Parse(GameData.DATA_Collect[collectID].getGuanID[i])) {
                        collect=i;
                    }
                }
                // The item is removed at load when progress at that slot equals 1.
                if (collect>=0 && collect< GameBean.beanCollect[collectID].process.Length && GameBean.beanCollect[collectID].process[collect] == 1) {
                    DestroyMe();
                }
        }
    }

    void judge(){
    }

    /// <summary>
    /// Turns the type into the Spine animation "action_N" for ids 0 to 11 and 30 to 37. Ids 12 to
    /// 29 keep whatever animation name the component already had, but they are still looped and
    /// reset below.
    /// </summary>
    void SetState(CollectType _type) {
        switch (_type) {
		case CollectType.Collect_0: skAnim.AnimationName = "action_0"; break;
		case CollectType.Collect_1: skAnim.AnimationName = "action_1"; break;
		case CollectType.Collect_2: skAnim.AnimationName = "action_2"; break;
		case CollectType.Collect_3: skAnim.AnimationName = "action_3"; break;
		case CollectType.Collect_4: skAnim.AnimationName = "action_4"; break;
		case CollectType.Collect_5: skAnim.AnimationName = "action_5"; break;
		case CollectType.Collect_6: skAnim.AnimationName = "action_6"; break;
		case CollectType.Collect_7: skAnim.AnimationName = "action_7"; break;
		case CollectType.Collect_8: skAnim.AnimationName = "action_8"; break;
		case CollectType.Collect_9: skAnim.AnimationName = "action_9"; break;
		case CollectType.Collect_10: skAnim.AnimationName = "action_10"; break;
                case CollectType.Collect_11: skAnim.AnimationName = "action_11"; break;
            case CollectType.Collect_30: skAnim.AnimationName = "action_30";
                break;
            case CollectType.Collect_31:
                skAnim.AnimationName = "action_31";
     
                    // Replaces the "Scene_Collect" tag that Start set just before this call.
                    tag = "Scene_AddScore";
                
                break;
            case CollectType.Collect_32: skAnim.AnimationName = "action_32";  break;
            case CollectType.Collect_12:
                break;
            case CollectType.Collect_13:
                break;
            case CollectType.Collect_14:
                break;
            case CollectType.Collect_15:
                break;
            case CollectType.Collect_16:
                break;
            case CollectType.Collect_17:
                break;
            case CollectType.Collect_18:
                break;
            case CollectType.Collect_19:
                break;
            case CollectType.Collect_20:
                break;
            case CollectType.Collect_21:
                break;
            case CollectType.Collect_22:
                break;
            case CollectType.Collect_23:
                break;
            case CollectType.Collect_24:
                break;
            case CollectType.Collect_25:
                break;
            case CollectType.Collect_26:
                break;
            case CollectType.Collect_27:
                break;
            case CollectType.Collect_28:
                break;
            case CollectType.Collect_29:
                break;
            case CollectType.Collect_33: skAnim.AnimationName = "action_33"; break;
            case CollectType.Collect_34: skAnim.AnimationName = "action_34"; break;
            case CollectType.Collect_35: skAnim.AnimationName = "action_35"; break;
            case CollectType.Collect_36: skAnim.AnimationName = "action_36"; break;
            case CollectType.Collect_37: skAnim.AnimationName = "action_37"; break;
            default:
                // Reached only for values outside the declared enum members, since every member
                // has a case.
                BearMainController.s_bearMainController.PromptOptionInfomationControllerMemory.ShowPromptText("收集品的状态设置不对！");
                break;
        }
        // Reset runs after the name change so the chosen animation is applied and restarted in a
        // loop.
        skAnim.loop=true;
        skAnim.Reset();
    }



    void OnTriggerEnter(Collider other) {
        // Any other collider is ignored, so enemies or props passing through never trigger a
        // pickup.
        if (other.CompareTag("Player")) {
            if (!m_myActor) {
                m_myActor = other.GetComponent<MyActor>();
            }
            switch (CurCollectType)
            {
                case CollectType.Collect_0:
                    CollectAnim(other.gameObject);
                    break;
                case CollectType.Collect_1:
                    CollectAnim(other.gameObject);
                    break;
                case CollectType.Collect_2:
                    CollectAnim(other.gameObject);
                    break;
                case CollectType.Collect_3:
                    CollectAnim(other.gameObject);
                    break;
                case CollectType.Collect_4:
                    CollectAnim(other.gameObject);
                    break;
                case CollectType.Collect_5:
                    CollectAnim(other.gameObject);
                    break;
                case CollectType.Collect_6:
                    CollectAnim(other.gameObject);
                    break;
                case CollectType.Collect_7:
                    CollectAnim(other.gameObject);
                    break;
                case CollectType.Collect_8:
                    CollectAnim(other.gameObject);
                    break;
                case CollectType.Collect_9:
                    CollectAnim(other.gameObject);
                    break;
                case CollectType.Collect_10:
                    CollectAnim(other.gameObject);
                    break;
                case CollectType.Collect_11:
                    CollectAnim(other.gameObject);
                    break;
                // The heal pickup sits under a pooled parent. The whole parent is removed from
                // GoldPooList and returned to the pool instead of this object being destroyed, and
                // the Heal effect stays attached to the player one unit above its origin.
                case CollectType.Collect_30://恢复血量
                    {
                        AudioController.Instance.PlayGameSound(AudioController.Instance.m_item_bloodClip);
                        BloodFly();
                        GameObject blood = BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.SpawnGameObjectByName("Heal");
                        blood.transform.parent = other.transform;
                        blood.transform.position = other.transform.position + Vector3.up;
                        GameingController.Instance.GoldPooList.Remove(transform.parent.gameObject);
                       
                        BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.DespawnObject(transform.parent.gameObject);
                        blood = null;
                    }
                    break;
                // Only plays a sound. The item is neither destroyed nor despawned here.
                case CollectType.Collect_31://加分
                    {
                        AudioController.Instance.PlayGameSound(AudioController.Instance.m_get_gemClip);
                    }
                    break;
                case CollectType.Collect_32://升级
                    {
                        
                        // Calls DropBox on the player controller, then removes the item.
                        GameingController.Instance.PlayerControllerMemory.DropBox();
                        AudioController.Instance.PlayGameSound(AudioController.Instance.m_get_gemClip);
                        DestroyMe();
                    }
                    break;
                // Ids 12 to 29 fall through with no effect, and the item stays in the scene.
                case CollectType.Collect_12:
                    break;
                case CollectType.Collect_13:
                    break;
                case CollectType.Collect_14:
                    break;
                case CollectType.Collect_15:
                    break;
                case CollectType.Collect_16:
                    break;
                case CollectType.Collect_17:
                    break;
                case CollectType.Collect_18:
                    break;
                case CollectType.Collect_19:
                    break;
                case CollectType.Collect_20:
                    break;
                case CollectType.Collect_21:
                    break;
                case CollectType.Collect_22:
                    break;
                case CollectType.Collect_23:
                    break;
                case CollectType.Collect_24:
                    break;
                case CollectType.Collect_25:
                    break;
                case CollectType.Collect_26:
                    break;
                case CollectType.Collect_27:
                    break;
                case CollectType.Collect_28:
                    break;
                case CollectType.Collect_29:
                    break;
                case CollectType.Collect_33:
                    {
                        // The enum is declared in order from 0, so the cast gives the same number
                        // as the name, for example 33 for Collect_33.
                        GameingController.Instance.PlayerControllerMemory.SetSceneProp((int)CurCollectType);
                        AudioController.Instance.PlayGameSound(AudioController.Instance.get_itemClip);
                        AudioController.Instance.PlayGameSound(AudioController.Instance.m_get_gemClip);
                        DestroyMe();
                    }
                    break;
                case CollectType.Collect_34:
                    GameingController.Instance.PlayerControllerMemory.SetSceneProp((int)CurCollectType);
                    AudioController.Instance.PlayGameSound(AudioController.Instance.get_itemClip);
                    AudioController.Instance.PlayGameSound(AudioController.Instance.m_item_invincibleClip);
                    DestroyMe();
                    break;
                case CollectType.Collect_35:
                    GameingController.Instance.PlayerControllerMemory.SetSceneProp((int)CurCollectType);
                    AudioController.Instance.PlayGameSound(AudioController.Instance.get_itemClip);
                    AudioController.Instance.PlayGameSound(AudioController.Instance.m_item_invincibleClip);
                    DestroyMe();
                    break;
                case CollectType.Collect_36:
                    {
                        // Heals like Collect_30, but destroys this item directly and removes the
                        // Heal effect after one second instead of returning anything to the pool.
                        BloodFly();
                        GameObject blood = BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.SpawnGameObjectByName("Heal");
                        AudioController.Instance.PlayGameSound(AudioController.Instance.get_itemClip);
                        AudioController.Instance.PlayGameSound(AudioController.Instance.m_item_bloodClip);
                        blood.transform.parent = other.transform;
                        blood.transform.position = other.transform.position;
                        DestroyMe();
                        // Still works after DestroyMe, because Unity carries out Destroy calls at
                        // the end of the frame rather than at once.
                        Destroy(blood, 1F);
                    }
                    break;
                case CollectType.Collect_37:
                    GameingController.Instance.PlayerControllerMemory.SetSceneProp((int)CurCollectType);
                    AudioController.Instance.PlayGameSound(AudioController.Instance.get_itemClip);
                    AudioController.Instance.PlayGameSound(AudioController.Instance.m_get_gemClip);
                    DestroyMe();
                    break;
                default:
                    // Reached only for a value outside the enum, and it throws from inside the
                    // physics callback.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
    /// <summary>
    /// 收集品飞
    /// </summary>
    /// <param name="other"></param>
    void CollectAnim(GameObject other) {
        // Plays the pickup sound. It then spawns a UI icon that flies from the item's on-screen
        // position, puts a collect effect one unit above the player, adds one to the count for
        // collectID, and destroys the item.
        AudioController.Instance.PlayGameSound(AudioController.Instance.get_itemClip);
        // The fly item's sprite is indexed by collectID, so CollectTypes needs an entry for every
        // id that reaches here (0 to 11).
        GameObject flyItem = BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.SpawnGameObjectByName("FlyItem");
        flyItem.GetComponent<Image>().sprite = RwardTypeSpritControl.s_rwardTypeSpriiteControl.CollectTypes[collectID];
        // The 3D camera is found once, from the first child of the game's camera object, and
        // reused by later pickups.
        if (HitCollectItemShowUIController.Instance.camera3d == null) {
            HitCollectItemShowUIController.Instance.camera3d = BearMainController.s_bearMainController.GameingControllerMemory.camera3dObjectMemory.transform.GetChild(0).GetComponent<Camera>();
        }
        Vector2 point;
        // The item's world position is projected to the screen by the 3D camera, then mapped into
        // the canvas. If the mapping fails, the icon is spawned but never told to move.
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(HitCollectItemShowUIController.Instance.canvas.transform as RectTransform, HitCollectItemShowUIController.Instance.camera3d.WorldToScreenPoint(transform.position), HitCollectItemShowUIController.Instance.canvas.worldCamera, out point)) {
            flyItem.GetComponent<CollectFlyItem>().MoveToMiddl(point);
        }
        GameObject effGo = BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.SpawnGameObjectByName("CollectEfct");
        // Parented to the player so the effect follows the player while it plays.
        effGo.transform.parent = other.transform;
        effGo.transform.position = other.transform.position + new Vector3(0f, 1f, 0f);
        // The count is added only after the effects, and right before the item is destroyed.
        gameCache.AddCollectNumByID(collectID);
        DestroyMe();
    }
    /// <summary>
    /// 血飞
    /// </summary>
    void BloodFly() {
        // The UI controller reads this object and id from its shared fields, so both must be set
        // before its BloodFly is called.
        HitCollectItemShowUIController.Instance.CollectItemObj = gameObject;
        HitCollectItemShowUIController.Instance.CollectID = collectID;
        HitCollectItemShowUIController.Instance.BloodFly();
    }


    /// <summary>
    /// 销毁自己
    /// </summary>
    void DestroyMe()
    {
        // Clears cached references before the object goes away. Destroy takes effect at the end of
        // the frame, so the current callback still finishes.
        gameCache = null;
        skAnim = null;
        Destroy(gameObject);
    }

    /// <summary>
    /// Values are implicit, from 0 to 37 in declaration order. Start parses the number from each
    /// member's name, so a renamed member changes collectID, and an extra member that does not
    /// follow the pattern breaks int.Parse.
    /// </summary>
    public enum CollectType
    {
        Collect_0, Collect_1, Collect_2, Collect_3, Collect_4, Collect_5, Collect_6, Collect_7, Collect_8, Collect_9,
        Collect_10, Collect_11, Collect_12, Collect_13, Collect_14, Collect_15, Collect_16, Collect_17, Collect_18, Collect_19,
        Collect_20, Collect_21, Collect_22, Collect_23, Collect_24, Collect_25, Collect_26, Collect_27, Collect_28, Collect_29,
        Collect_30, Collect_31, Collect_32, Collect_33, Collect_34, Collect_35, Collect_36, Collect_37
    }

}
