/*
 * initTD starts TalkingDataGA with Contant.gameName and the given cid. Each event method sends one
 * named event with its arguments as a dictionary, so onEvent_Jifei(1, 2) sends "Jifei" with type 1
 * and index 2.
 */
using System.Collections.Generic;

//统计
public static class TalkingDataControl {

    public static void initTD(string cid) {
        TalkingDataGA.OnStart(Contant.gameName, cid);
    }

    public static void onPaySuccess() {
        TalkingDataGA.OnEvent("paySuccess", new Dictionary<string, object>());
    }

    public static void onEvent_Jifei(int type, int index) {
        TalkingDataGA.OnEvent("Jifei", new Dictionary<string, object> { { "type", type }, { "index", index } });
    }

    public static void onEvent_RenWuZhuangTai(int state, string name, int lv) {
        TalkingDataGA.OnEvent("RenWuZhuangTai", new Dictionary<string, object> { { "state", state }, { "name", name }, { "lv", lv } });
    }
}
