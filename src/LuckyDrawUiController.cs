/*
 * Grants four prizes through showReward with the prompt shown. Index i pairs a type with an
 * amount, so type 0 gets 2000 gold.
 */
using UnityEngine;

//抽奖界面
public class LuckyDrawUiController : MonoBehaviour {

    public static LuckyDrawUiController Instance;

    public int[] awardTypes = { 0, 1, 3, 5 };
    public int[] awardNums = { 2000, 20, 1, 1 };

    void Awake() {
        Instance = this;
    }

    public void getAllAward() {
        GameDataController.s_gameDataController.showReward(awardTypes, awardNums, true);
    }
}
