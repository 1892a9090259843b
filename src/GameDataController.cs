/*
 * Applies rewards and progress to GameBean. showReward adds every amount and builds one prompt,
 * shown only when show is true.
 */
using UnityEngine;

//游戏数据控制
public class GameDataController : MonoBehaviour {

    public static GameDataController s_gameDataController;

    public LocalDataController localDataController;

    void Awake() {
        s_gameDataController = this;
        localDataController = new LocalDataController();
    }

    public void showReward(int[] types, int[] nums, bool show) {
        string prompt = "获得";
        for (int i = 0; i < types.Length; i++) {
            // Type 0 adds to gold, 1 to diamonds, and any other value indexes itemNum. For
            // example, {0,1,3,5} with {2000,20,1,1} adds 2000 gold, 20 diamonds, and one each of
            // items 3 and 5.
            switch (types[i]) {
                case 0: GameBean.player_gold += nums[i]; prompt += " 金币x" + nums[i]; break;
                case 1: GameBean.player_diamond += nums[i]; prompt += " 钻石x" + nums[i]; break;
                default: GameBean.itemNum[types[i]] += nums[i]; prompt += " 道具" + types[i] + "x" + nums[i]; break;
            }
        }
        if (show) {
            BearMainController.s_bearMainController.PromptOptionInfomationControllerMemory.ShowPromptText(prompt);
        }
    }

    public void AddChengjiu(int id, int num) {
        GameBean.chengjiuProcess[id] += num;
    }

    public void AddDayMission(int id, int num) {
        GameBean.dayMissionProcess[id] += num;
    }
}
