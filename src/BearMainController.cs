/*
 * Creates and wires the game's controllers. On Awake it publishes itself as s_bearMainController
 * and adds its sub-controllers to its own object, keeping each in a Memory field that other
 * scripts reach through that static. ProcessController is initialised with this controller and
 * ConnectController with the GameDataController, so both steps must follow the AddComponent calls
 * that create what they receive.
 */
using UnityEngine;

//主控制器，创建各模块
public class BearMainController : MainController {

    public static BearMainController s_bearMainController;

    public bool isConnect;
    public string channelUid;
    public string gameVer;
    public bool isShowRmbInShop;
    public string loggerr = string.Empty;

    public SpawnPoolManagerController SpawnPoolManagerControllerMemory;
    public GameingCacheController BearGameCacheControllerMemory;
    public PromptOptionInfomationController PromptOptionInfomationControllerMemory;
    public GameingController GameingControllerMemory;
    public GameDataController GameDataControllerMemory;
    public ProcessController ProcessControllerMemory;

    void Awake() {
        s_bearMainController = this;
        // XMLResourcesControllerMemory is inherited from MainController, so code holding only a
        // MainController can reach it.
        XMLResourcesControllerMemory = gameObject.AddComponent<XMLResourcesController>();
        SpawnPoolManagerControllerMemory = gameObject.AddComponent<SpawnPoolManagerController>();
        BearGameCacheControllerMemory = gameObject.AddComponent<GameingCacheController>();
        PromptOptionInfomationControllerMemory = gameObject.AddComponent<PromptOptionInfomationController>();
        GameingControllerMemory = gameObject.AddComponent<GameingController>();
        GameDataControllerMemory = gameObject.AddComponent<GameDataController>();
        ProcessControllerMemory = gameObject.AddComponent<ProcessController>();
        ProcessControllerMemory.Initialization(this);
        gameObject.AddComponent<ConnectController>().Initlization(GameDataControllerMemory);
    }
}
