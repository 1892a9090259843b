/*
 * Tests MyEffect and the pooled effect scripts. Each test begins with Build and reads results back
 * through the "(Clone)" names that Instantiate gives or through pooled objects' activeSelf.
 * GameBean.player_selectPlayerID is static and chooses which hit effect show_Beiji spawns.
 * Lifetimes are checked by stepping to just short of a deadline and then past it, so each pair of
 * Step calls brackets one expected time.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectTests : GameTest
{
    /// <summary>
    /// With character 2 the test expects eff_p3_beiji at the given point, scaled by the given
    /// factor. Character 7 falls back to eff_beiji. All three effects, the pet transfer included,
    /// are expected to go between 14 and 16 seconds.
    /// </summary>
    [Fact]
    public void HitEffectsOfTheSelectedCharacterGoAfterOneAndAHalfSeconds()
    {
        Build();
        GameBean.player_selectPlayerID = 2;
        MyEffect.myEffect.show_Beiji(new Vector3(1, 2, 3), 2f);
        GameBean.player_selectPlayerID = 7;
        MyEffect.myEffect.show_Beiji(Vector3.up, 1f);
        GameBean.player_selectPlayerID = 0;
        MyEffect.myEffect.show_PetTransfer(Vector3.one);
        GameObject hit = GameObject.Find("eff_p3_beiji(Clone)"), fallback = GameObject.Find("eff_beiji(Clone)"), pet = GameObject.Find("eff_pet_transfer(Clone)");
        // A factor of 2f gives a localScale of (2, 2, 2). The string form relies on Vector3
        // printing floats as they are.
        Assert.Equal("(1, 2, 3)/(2, 2, 2)/True", hit.transform.position + "/" + hit.transform.localScale + "/" + hit.GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal("(0, 1, 0)/(1, 1, 1)", fallback.transform.position + "/" + pet.transform.position);
        Step(14);
        Assert.False(hit == null || fallback == null || pet == null);
        Step(2);
        Assert.True(hit == null && fallback == null && pet == null);
    }

    [Fact]
    public void ScenePropEffectsSitOnThePlayerAndInvincibilitySwapsAfterASecond()
    {
        Build();
        GameBean.player_selectPlayerID = 1;
        PlayerController player = main.GameingControllerMemory.PlayerControllerMemory;
        // With the player at x 5, the local positions below show that the effects are placed
        // relative to it rather than at the world origin.
        player.transform.position = new Vector3(5, 0, 0);
        MyEffect.myEffect.Show_ScenePropEff(33);
        MyEffect.myEffect.Show_ScenePropEff(35);
        Transform buff33 = GameObject.Find("eff_buff33(Clone)").transform, hit33 = GameObject.Find("eff_buf33Hit(Clone)").transform, buff35 = GameObject.Find("eff_buff35(Clone)").transform;
        Assert.Same(player.transform, buff33.parent);
        // Expected: buff33 0.8 above the player, hit33 2 up at scale 1.5, and buff35 exactly on
        // it.
        Assert.Equal("(0, 0.8, 0)/(0, 2, 0)/(1.5, 1.5, 1.5)/(0, 0, 0)", buff33.localPosition + "/" + hit33.localPosition + "/" + hit33.localScale + "/" + buff35.localPosition);
        Step(5);
        // The invincibility effect starts 5 seconds in. Its first stage still exists 6 seconds
        // later and has been replaced by eff_wudi2_1 after 11.
        MyEffect.myEffect.Show_ScenePropEff(34);
        GameObject first = GameObject.Find("eff_wudi1_1(Clone)");
        Assert.Same(player.transform, first.transform.parent);
        Step(6);
        Assert.True(buff35 == null);
        Assert.False(first == null);
        Step(5);
        Assert.True(first == null);
        GameObject second = GameObject.Find("eff_wudi2_1(Clone)");
        Assert.Same(player.transform, second.transform.parent);
        // Ending prop 34 and then calling Reset is expected to remove the second stage within one
        // step and set curPropId back to 0.
        player.SetPropEvent(34);
        MyEffect.myEffect.Reset();
        Step(1);
        Assert.True(second == null);
        Assert.Equal(0, player.curPropId);
    }

    [Fact]
    public void ParticleEffectsGoBackToThePoolWhenTheyStopOrAfterFiveSeconds()
    {
        Build();
        SpawnPoolManagerController pool = main.SpawnPoolManagerControllerMemory;
        GameObject heal = pool.SpawnGameObjectByName("Heal"), shard = pool.SpawnGameObjectByName("CollectEfct"), longHeal = pool.SpawnGameObjectByName("Heal");
        // The longer duration should keep this Heal out longer than the first one: it is still
        // active after 11 + 10 + 28 = 49 seconds and back in the pool after 52.
        longHeal.GetComponent<ParticleSystem>().duration = 9f;
        Step(11);
        // At 11 seconds the CollectEfct is already back and the first Heal is still out. At 21
        // seconds the first Heal is back as well.
        Assert.Equal("False/True", shard.activeSelf + "/" + heal.activeSelf);
        Step(10);
        Assert.False(heal.activeSelf);
        Step(28);
        Assert.True(longHeal.activeSelf);
        Step(3);
        Assert.False(longHeal.activeSelf);
        // Respawning returns the same instances. The CollectEfct is then timed again from its new
        // spawn and goes back 11 seconds later.
        Assert.Same(heal, pool.SpawnGameObjectByName("Heal"));
        Assert.Same(shard, pool.SpawnGameObjectByName("CollectEfct"));
        Step(11);
        Assert.False(shard.activeSelf);
    }

    [Fact]
    public void TimedEffectsGoBackAfterTheirTime()
    {
        Build();
        SpawnPoolManagerController pool = main.SpawnPoolManagerControllerMemory;
        CloneEffectItemByTime buff = pool.SpawnGameObjectByName("BuffEffect").GetComponent<CloneEffectItemByTime>();
        UnderAttackFont font = pool.SpawnGameObjectByName("AttackFont").GetComponent<UnderAttackFont>();
        font.transform.position = new Vector3(0, 1, 0);
        font.showString = "-12";
        // Four seconds after IniFunc, the text should read -12, faded to alpha 0.6 and risen 0.4
        // units from y 1.
        font.IniFunc();
        Step(4);
        Text text = font.GetComponent<Text>();
        Assert.Equal("-12", text.text);
        Assert.Equal(0.6f, text.color.a, 2);
        Assert.Equal(1.4f, font.transform.position.y, 2);
        Step(5);
        Assert.False(font.gameObject.activeSelf);
        // Going back to the pool is expected to restore full alpha for the next use.
        Assert.Equal(1f, text.color.a);
        Step(20);
        // Without Ready, the buff is still active after 4 + 5 + 20 = 29 seconds.
        Assert.True(buff.gameObject.activeSelf);
        buff.Ready(1f);
        Step(6);
        // A second Ready, 6 seconds after the first, restarts the countdown: the buff is still
        // active 8 seconds later and inactive after 11.
        buff.Ready(1f);
        Step(8);
        Assert.True(buff.gameObject.activeSelf);
        Step(3);
        Assert.False(buff.gameObject.activeSelf);
    }
}
