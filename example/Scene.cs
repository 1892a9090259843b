/*
 * Builds the objects and references the game scripts expect, and returns the main controller. It
 * creates a system object with audio and settings, a 1280 by 720 canvas carrying the UI
 * controllers and their panels, a tagged player, a 3D camera root, particle effects, SDK
 * components and the main controller. On these active objects, AddComponent runs Awake at once,
 * where the shown scripts publish their static instances, so later lines can reach them. Templates
 * for pooled objects hang under an inactive Prefabs root and are registered on
 * XMLResourcesController, which clones them by name.
 */
using UnityEngine;
using UnityEngine.UI;

//场景：各脚本所需的对象与引用，美术资源为空白占位
public static class Scene {

    /// <summary>
    /// Inactive root for pooled templates. Prefab and Effect parent under it, so Build must set it
    /// before either runs.
    /// </summary>
    static GameObject s_prefabRoot;

    public static BearMainController Build(string serverUrl) {
        Contant.serverUrl = serverUrl;
        Contant.serverUrlNew = serverUrl;
        s_prefabRoot = new GameObject("Prefabs");
        // Children of an inactive object stay inactive in the hierarchy, so templates never run
        // Awake or Update. Clones made by Instantiate have no parent and come out active.
        s_prefabRoot.SetActive(false);

        GameObject system = new GameObject("GameSystem");
        // GameSystemController.getCs sends this gameUid to the server.
        system.AddComponent<GameSystemController>().gameUid = "1";
        system.AddComponent<UIActivity>();
        system.AddComponent<AudioSource>();
        AudioController audio = system.AddComponent<AudioController>();
        audio.m_item_bloodClip = new AudioClip { name = "item_blood" };
        audio.m_get_gemClip = new AudioClip { name = "get_gem" };
        audio.get_itemClip = new AudioClip { name = "get_item" };
        audio.m_item_invincibleClip = new AudioClip { name = "item_invincible" };

        GameObject ui = new GameObject("Canvas", typeof(RectTransform));
        ((RectTransform)ui.transform).sizeDelta = new Vector2(1280, 720);
        Canvas canvas = ui.AddComponent<Canvas>();
        MarketingController marketing = ui.AddComponent<MarketingController>();
        marketing.bearPanel = Panel("BearPanel", ui);
        marketing.diamondPanel = Panel("DiamondPanel", ui);
        marketing.goldPanel = Panel("GoldPanel", ui);
        system.AddComponent<Contant>();
        ui.AddComponent<GuideController>();
        ui.AddComponent<LoadingUiController>();
        ui.AddComponent<SelectLevelController>().b_yueka = Panel("Yueka", ui);
        ui.AddComponent<GameingUIController>();
        ui.AddComponent<LuckyDrawUiController>();
        CombatShop combatShop = ui.AddComponent<CombatShop>();
        combatShop.propShop = Panel("PropShop", ui);
        // The prop shop starts hidden; CombatShop.OpenPropShop shows it.
        combatShop.propShop.SetActive(false);
        LobbyUIController lobby = ui.AddComponent<LobbyUIController>();
        lobby.m_dataBeanMenuUI = ui.AddComponent<DataBeanMenuUI>();
        lobby.players = new GameObject[] { Panel("Player0", ui), Panel("Player1", ui), Panel("Player2", ui), Panel("Player3", ui) };
        ui.AddComponent<menuMapController>().mapPlayer = Panel("MapPlayer", ui).AddComponent<SkeletonAnimation>();
        Shop shop = ui.AddComponent<Shop>();
        shop.propPanel = Panel("PropPanel", ui);
        shop.succText = Panel("SuccText", ui).AddComponent<Text>();
        shop.bear3Panel = Panel("Bear3Panel", ui);
        shop.daojulibaoPanel = Panel("DaojulibaoPanel", ui);
        shop.xinshouPanel = Panel("XinshouPanel", ui);
        shop.yuekaPanel = Panel("YuekaPanel", ui);
        // There is one sprite per collectible id, 38 in all, so CollectTypes[CollectID] covers
        // every id that GameData and GameingCacheController use.
        Sprite[] collectTypes = new Sprite[38];
        for (int i = 0; i < collectTypes.Length; i++) {
            collectTypes[i] = new Sprite { name = "collect_" + i };
        }
        ui.AddComponent<RwardTypeSpritControl>().CollectTypes = collectTypes;
        ui.AddComponent<HitCollectItemShowUIController>().canvas = canvas;

        GameObject player = new GameObject("Player", typeof(Collider), typeof(MyActor));
        player.tag = "Player";
        PlayerController playerController = player.AddComponent<PlayerController>();
        GameObject camera3d = new GameObject("Camera3D");
        // Camera must stay the first child of Camera3D, because BloodFly finds it with
        // GetChild(0).
        Panel("Camera", camera3d, typeof(Camera));
        MyEffect effect = new GameObject("Effects").AddComponent<MyEffect>();
        effect.eff_beiji = Effect("eff_beiji");
        effect.eff_p2_beiji = Effect("eff_p2_beiji");
        effect.eff_p3_beiji = Effect("eff_p3_beiji");
        effect.eff_p4_beiji = Effect("eff_p4_beiji");
        effect.eff_pet_transfer = Effect("eff_pet_transfer");
        effect.eff_buff33 = Effect("eff_buff33");
        effect.eff_buff34 = Effect("eff_buff34");
        effect.eff_buff35 = Effect("eff_buff35");
        effect.eff_buff36 = Effect("eff_buff36");
        effect.eff_buff37 = Effect("eff_buff37");
        effect.eff_buf33Hit = Effect("eff_buf33Hit");
        effect.eff_buf34Hit = Effect("eff_buf34Hit");
        effect.eff_buf35Hit = Effect("eff_buf35Hit");
        effect.eff_buf36Hit = Effect("eff_buf36Hit");
        effect.eff_buf37Hit = Effect("eff_buf37Hit");
        effect.eff_bearWudi1 = new ParticleSystem[] { Effect("eff_wudi1_0"), Effect("eff_wudi1_1"), Effect("eff_wudi1_2"), Effect("eff_wudi1_3") };
        effect.eff_bearWudi2 = new ParticleSystem[] { Effect("eff_wudi2_0"), Effect("eff_wudi2_1"), Effect("eff_wudi2_2"), Effect("eff_wudi2_3") };

        GameObject sdk = new GameObject("SDKControl");
        sdk.AddComponent<ZmAndroid>();
        sdk.AddComponent<LetuAndroid>();
        sdk.AddComponent<BaiduAndroid>();
        // The object's name matches AndroidJavaObject.receiver, which GameObject.Find uses to
        // deliver replies from the Java side.
        sdk.AddComponent<SDKControl>().sdk_jinli_payView = Panel("JinliPayView", ui);

        // AddComponent runs BearMainController.Awake at once, so the Memory fields used below
        // already exist.
        BearMainController main = new GameObject("Main").AddComponent<BearMainController>();
        main.isConnect = true;
        main.channelUid = "wx80000000";
        main.gameVer = "2.0";
        main.isShowRmbInShop = true;
        main.PromptOptionInfomationControllerMemory.promptText = Panel("PromptText", ui).AddComponent<Text>();
        main.GameingControllerMemory.PlayerControllerMemory = playerController;
        main.GameingControllerMemory.camera3dObjectMemory = camera3d;
        GameObject heal = Prefab("Heal", typeof(ParticleSystem), typeof(CloneEffectItem));
        heal.GetComponent<ParticleSystem>().duration = 2f;
        // Spawning resolves through these template names, so each name passed to
        // SpawnGameObjectByName, such as FlyItem or Box, needs a matching entry here.
        main.XMLResourcesControllerMemory.prefabs = new GameObject[] {
            Prefab("Process", typeof(ProcessBase)),
            Prefab("FlyItem", typeof(Image), typeof(CollectFlyItem)),
            heal,
            Prefab("CollectEfct", typeof(ParticleSystem), typeof(ShouJiSuiPian)),
            Prefab("Box"),
            Prefab("BuffEffect", typeof(ParticleSystem), typeof(CloneEffectItemByTime)),
            Prefab("AttackFont", typeof(Text), typeof(UnderAttackFont)),
        };
        return main;
    }

    /// <summary>
    /// Creates a named child of parent and adds each given component type in order.
    /// </summary>
    static GameObject Panel(string name, GameObject parent, params System.Type[] components) {
        GameObject panel = new GameObject(name);
        panel.transform.parent = parent.transform;
        foreach (System.Type type in components) {
            panel.AddComponent(type);
        }
        return panel;
    }

    static GameObject Prefab(string name, params System.Type[] components) {
        return Panel(name, s_prefabRoot, components);
    }

    /// <summary>
    /// Returns the template's ParticleSystem itself, which is what the MyEffect fields hold.
    /// </summary>
    static ParticleSystem Effect(string name) {
        return Prefab(name, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
    }
}
