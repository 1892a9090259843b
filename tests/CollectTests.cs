/*
 * Tests CollectItem pickups with the engine stepped by hand: each item gets a fresh GameObject
 * carrying a SkeletonAnimation, one Step lets Start run, and OnTriggerEnter is delivered with
 * SendMessage rather than through physics. The assertions read back tags, ids, animation names,
 * console lines, pooled objects found by name and counts in the game cache. Spawn builds the game
 * while main is still null and keeps the player's Collider, and every test calls Spawn before it
 * touches main or m_player. An item counts as removed when it compares equal to null, which
 * UnityEngine.Object here reports once the engine has destroyed it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using CollectType = CollectItem.CollectType;

public class CollectTests : GameTest
{
    /// <summary>
    /// The player's Collider, passed as the OnTriggerEnter argument to stand for the player
    /// touching an item.
    /// </summary>
    Collider m_player;

    /// <summary>
    /// AddComponent on an active object sends Awake and OnEnable at once, so the SkeletonAnimation
    /// is already present when they run. CurCollectType is assigned only afterwards, before the
    /// Start that the next Step sends.
    /// </summary>
    CollectItem Spawn(CollectType type)
    {
        if (main == null)
        {
            Build();
            m_player = main.GameingControllerMemory.PlayerControllerMemory.GetComponent<Collider>();
        }
        CollectItem item = new GameObject("Item", typeof(SkeletonAnimation)).AddComponent<CollectItem>();
        item.CurCollectType = type;
        return item;
    }

    /// <summary>
    /// After one step the test expects type 7 to carry the Scene_Collect tag, id 7 and a looping
    /// action_7 animation, an animation name set before Start to survive on type 12, type 31 to
    /// carry the Scene_AddScore tag, and prop 33 to play action_33.
    /// </summary>
    [Fact]
    public void SpawnSetsTagIdAndAnimation()
    {
        CollectItem seven = Spawn(CollectType.Collect_7), twelve = Spawn(CollectType.Collect_12), score = Spawn(CollectType.Collect_31), prop = Spawn(CollectType.Collect_33);
        // Set between Spawn and Step, so the name is in place before Start runs.
        twelve.GetComponent<SkeletonAnimation>().AnimationName = "own";
        Step(1);
        Assert.Equal("Scene_Collect/7/action_7/True", seven.tag + "/" + seven.collectID + "/" + seven.GetComponent<SkeletonAnimation>().AnimationName + "/" + seven.GetComponent<SkeletonAnimation>().loop);
        Assert.Equal("12/own", twelve.collectID + "/" + twelve.GetComponent<SkeletonAnimation>().AnimationName);
        Assert.Equal("Scene_AddScore", score.tag);
        Assert.Equal("33/action_33", prop.collectID + "/" + prop.GetComponent<SkeletonAnimation>().AnimationName);
    }

    /// <summary>
    /// Marks an entry of beanCollect for the item's type together with a level in guanIndex.
    /// Process index 1 with level 66 and process index 0 with level 21 are both expected to remove
    /// the item at load, while unmarked type 26 stays.
    /// </summary>
    [Fact]
    public void AnItemCollectedInThisLevelsSlotIsRemovedAtLoad()
    {
        GameBean.beanCollect[25].process[1] = 1;
        GameBean.guanIndex = 66;
        CollectItem laterSlot = Spawn(CollectType.Collect_25), notCollected = Spawn(CollectType.Collect_26);
        Step(2);
        GameBean.beanCollect[20].process[0] = 1;
        GameBean.guanIndex = 21;
        CollectItem firstSlot = Spawn(CollectType.Collect_20);
        Step(2);
        GameBean.guanIndex = 0;
        // These checks tell whether each item was destroyed during the steps above.
        Assert.True(laterSlot == null);
        Assert.True(firstSlot == null);
        Assert.False(notCollected == null);
    }

    /// <summary>
    /// A non-player collider is ignored. The player's touch plays get_item, shows a FlyItem with
    /// the collect_3 sprite, puts a CollectEfct one unit above the player and counts type 3 in
    /// collectNum. Six more seconds destroy the item and leave the FlyItem hidden at x 0.
    /// </summary>
    [Fact]
    public void PickingUpACollectibleFliesItsIconCountsItAndRemovesIt()
    {
        CollectItem item = Spawn(CollectType.Collect_3);
        // From the Camera defaults, 720 / (2 × 5) = 72 pixels per unit, so with the camera at x 0,
        // x 2 lands 144 pixels right of screen centre, which is the FlyItem x asserted below.
        item.transform.position = new Vector3(2, 1, 0);
        Step(1);
        // A collider from a new Wall object stands for anything other than the player, and the
        // item must survive it.
        item.gameObject.SendMessage("OnTriggerEnter", new GameObject("Wall", typeof(Collider)).GetComponent<Collider>());
        Step(1);
        Assert.False(item == null);
        // Discards the output printed so far, so the next check sees only the pickup's lines.
        TakePrinted();
        item.gameObject.SendMessage("OnTriggerEnter", m_player);
        Assert.Contains("PlayOneShot get_item", TakePrinted());
        GameObject fly = GameObject.Find("FlyItem");
        Assert.Equal("collect_3", fly.GetComponent<Image>().sprite.name);
        Assert.Equal(144f, fly.transform.localPosition.x, 2);
        Transform effect = GameObject.Find("CollectEfct").transform;
        Assert.Same(m_player.transform, effect.parent);
        Assert.Equal(1f, effect.localPosition.y, 2);
        Assert.Equal(1, main.BearGameCacheControllerMemory.collectNum[3]);
        Step(6);
        Assert.True(item == null);
        Assert.False(fly.activeSelf);
        Assert.Equal(0f, fly.transform.localPosition.x, 2);
    }

    /// <summary>
    /// Type 30 sits under a pooled Box that is listed in GoldPooList. Picking it up is expected to
    /// play item_blood, fly collect_30, put a Heal on the player, and take the Box out of the list
    /// and back to the pool.
    /// </summary>
    [Fact]
    public void HealFliesHealsAndReturnsItsParentToThePool()
    {
        CollectItem item = Spawn(CollectType.Collect_30);
        GameObject parent = main.SpawnPoolManagerControllerMemory.SpawnGameObjectByName("Box");
        item.transform.parent = parent.transform;
        main.GameingControllerMemory.GoldPooList.Add(parent);
        Step(1);
        item.gameObject.SendMessage("OnTriggerEnter", m_player);
        Assert.Contains("PlayOneShot item_blood", TakePrinted());
        Assert.Equal("collect_30", GameObject.Find("FlyItem").GetComponent<Image>().sprite.name);
        Transform heal = GameObject.Find("Heal").transform;
        Assert.Same(m_player.transform, heal.parent);
        Assert.Equal(1f, heal.localPosition.y, 2);
        Assert.Empty(main.GameingControllerMemory.GoldPooList);
        Assert.False(parent.activeSelf);
        // The pool hands back the same deactivated Box rather than a new one.
        Assert.Same(parent, main.SpawnPoolManagerControllerMemory.SpawnGameObjectByName("Box"));
    }

    [Fact]
    public void ScoreSoundsAndUpgradeDropsABox()
    {
        CollectItem score = Spawn(CollectType.Collect_31), upgrade = Spawn(CollectType.Collect_32);
        // Moving the player away from the origin, where the items stand, shows that the dropped
        // Box follows the player.
        m_player.transform.position = new Vector3(3, 0, 0);
        Step(1);
        TakePrinted();
        score.gameObject.SendMessage("OnTriggerEnter", m_player);
        // Equal rather than Contains, so the score pickup must print exactly this one line.
        Assert.Equal("PlayOneShot get_gem\n", TakePrinted());
        upgrade.gameObject.SendMessage("OnTriggerEnter", m_player);
        Step(1);
        Assert.False(score == null);
        Assert.True(upgrade == null);
        Assert.Equal(3f, GameObject.Find("Box").transform.position.x, 2);
    }

    /// <summary>
    /// Props 33, 34, 35 and 37 each set curPropId. Prop 36 then leaves it at 37, plays item_blood
    /// and creates a Heal that still exists 9 seconds later and is gone after 11. Prop 37's item is
    /// expected to be destroyed.
    /// </summary>
    [Fact]
    public void ScenePropsGoToThePlayerAndTheBloodPropHealsForASecond()
    {
        CollectItem[] props = { Spawn(CollectType.Collect_33), Spawn(CollectType.Collect_34), Spawn(CollectType.Collect_35), Spawn(CollectType.Collect_37), Spawn(CollectType.Collect_36) };
        PlayerController player = main.GameingControllerMemory.PlayerControllerMemory;
        Step(1);
        // Covers the first four props; prop 36 is sent on its own below.
        for (int i = 0; i < 4; i++)
        {
            props[i].gameObject.SendMessage("OnTriggerEnter", m_player);
            Assert.Equal(props[i].collectID, player.curPropId);
        }
        Assert.Contains("PlayOneShot item_invincible", TakePrinted());
        // Prop 37 is the last one in the loop, so its buff is the one expected on the player.
        Assert.Same(player.transform, GameObject.Find("eff_buff37(Clone)").transform.parent);
        props[4].gameObject.SendMessage("OnTriggerEnter", m_player);
        Assert.Equal(37, player.curPropId);
        Assert.Contains("PlayOneShot item_blood", TakePrinted());
        Assert.Equal("collect_36", GameObject.Find("FlyItem").GetComponent<Image>().sprite.name);
        GameObject heal = GameObject.Find("Heal");
        Assert.Same(player.transform, heal.transform.parent);
        Step(9);
        Assert.False(heal == null);
        Step(2);
        Assert.True(heal == null);
        Assert.True(props[3] == null);
    }
}
