/*
 * Holds player state as public static fields, all of which LocalDataController.SaveLocalBean
 * writes out by reflection, so a new public field joins the save. The static constructor fills
 * beanCollect for only the first 30 of GameData's 38 collectibles. Each progress array is as long
 * as that item's level list, which is two in the shown table.
 */
using System.Collections.Generic;

//玩家数据
public static class GameBean {
    public static int player_selectPlayerID;
    public static int tuijiePlayerId;
    public static int[] player_Lv = { 0, -1, -1, -1 };
    public static int player_gold;
    public static int player_diamond;
    public static int player_power;
    public static int player_powerMax = 20;
    public static int payMoni_player;
    public static int payMoni_item;
    public static int payMoni_res;
    public static int payXinshoulibao;
    public static int payYuekalibao;
    public static string getYueka_Time = string.Empty;
    public static int isEnterBossLv2;
    public static string nickName = string.Empty;
    public static int guanIndex;
    public static List<BeanCollect> beanCollect = new List<BeanCollect>();
    public static int[] itemNum = new int[10];
    public static int[] chengjiuProcess = new int[10];
    public static int[] dayMissionProcess = new int[10];

    static GameBean() {
        for (int i = 0; i < 30; i++) {
            beanCollect.Add(new BeanCollect { process = new int[GameData.DATA_Collect[i].getGuanID.Length] });
        }
    }
}
