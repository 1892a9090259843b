/*
 * Tests SDKControl's purchase flow on a simulated Android build. The switches in
 * MarketingController.isOn choose the billing channel, the phone stub prints each Java call it
 * receives as a "Phone: ..." line, and success callbacks grant rewards into GameBean. Results from
 * the phone arrive as SendMessage calls on the SDKControl object. Assertions on output go through
 * TakePrinted, so they only see text printed since the last take.
 */
using System;
using UnityEngine;
using Xunit;
using UiState = ProcessController.UiState;

public class PurchaseTests : GameTest
{
    /// <summary>
    /// Phone callbacks are delivered by method name to the game object named SDKControl.
    /// </summary>
    static GameObject Phone { get { return GameObject.Find("SDKControl"); } }

    [Fact]
    public void OnAndroidStartAsksThePhoneForSwitchesAndUid()
    {
        // Only switch index 7 is set. The game name and index set before Build are expected to be
        // replaced at start, with 0 and a name other than "other".
        AndroidJavaObject.switches = "0,0,0,0,0,0,0,1";
        SDKControl.gameName = "other";
        SDKControl.gameNameIndex = 3;
        Build(RuntimePlatform.Android);
        Assert.False(SDKControl._Instance.sdk_jinli_payView.activeSelf);
        Assert.Equal(1, MarketingController.Instance.isOn[7]);
        Assert.Equal("0/False", SDKControl.gameNameIndex + "/" + (SDKControl.gameName == "other"));
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, GameSystemController.Instance.uid);
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, SDKControl.uid);
    }

    [Fact]
    public void ElsewhereStartTakesIdsFromTheDeviceAndTheMainController()
    {
        SDKControl.uid = "111";
        Build(start: false);
        main.channelUid = "wx1";
        main.gameVer = "3.1";
        Step(1);
        Assert.Equal(SystemInfo.deviceUniqueIdentifier + "/wx1/3.1", SDKControl.uid + "/" + SDKControl.cid + "/" + SDKControl.ver);
        Assert.Null(GameSystemController.Instance.uid);
    }

    [Fact]
    public void BillingGoesToTheChannelThatTheSwitchesName()
    {
        Build(RuntimePlatform.Android);
        // Each switch index pairs with the call at the same position in calls. The final 0 turns
        // every switch off and expects the baidu call, the same call as switch 9.
        int[] switches = { 7, 8, 9, 10, 11, 12, 13, 20, 22, 23, 0 };
        string[] calls = { "doBilling_zm 4 OnBillingZhangmeng", "doBilling_letu 4 OnbillingLetu", "doBilling_baidu 4 OnBillingBaidu",
            "doBilling_Pulbic 4 OnBillingLianTong", "doBilling_yifu 1 4 OnbillingYifu2", "doBilling_yifu 2 4 OnbillingYifu3",
            "doBilling_yifu 3 4 OnbillingYifu4", "doBilling_mm 4 OnBillingMM False", "doBilling_LT 4 OnBillingLianTong False",
            "doBilling_Migu 4 OnBillingLianTong", "doBilling_baidu 4 OnBillingBaidu" };
        int[] isOn = MarketingController.Instance.isOn;
        for (int i = 0; i < switches.Length; i++)
        {
            Array.Clear(isOn);
            // For the entry 0 this writes 0, so every switch stays cleared.
            isOn[switches[i]] = switches[i] == 0 ? 0 : 1;
            SDKControl.onBilling(4);
            string printed = TakePrinted();
            // Every channel is expected to log the same TalkingData event before the phone call.
            Assert.Contains("TalkingData OnEvent Jifei type=0 index=4", printed);
            Assert.Contains("Phone: " + calls[i] + "\n", printed);
        }
        // With this channel id and switch 10 on, billing shows the jinli pay view instead of
        // calling the phone. Choosing option 2 with dobillingJinli hides the view and passes 2 as
        // the last argument of doBilling_Pulbic.
        SDKControl.cid = "wx80010281";
        isOn[10] = 1;
        SDKControl.onBilling(5);
        Assert.True(SDKControl._Instance.sdk_jinli_payView.activeSelf);
        SDKControl._Instance.dobillingJinli(2);
        Assert.False(SDKControl._Instance.sdk_jinli_payView.activeSelf);
        Assert.Contains("Phone: doBilling_Pulbic 5 OnBillingLianTong 2", TakePrinted());
    }

    [Fact]
    public void PaidPurchaseGrantsSavesAndEntersTheBossLevel()
    {
        Build(RuntimePlatform.Android);
        MarketingController.Instance.isOn[7] = 1;
        // paid makes the phone stub report success. Item 5 then grants 1200 diamonds and saves the
        // bean under PlayerPrefs "localbean". Because the game is in LevelInfo with isEnterBossLv2
        // set, it also clears the flag and moves to Gaming.
        AndroidJavaObject.paid = true;
        GameBean.isEnterBossLv2 = 1;
        ProcessController.curUiState = UiState.LevelInfo;
        int diamond = GameBean.player_diamond;
        SDKControl.onBilling(5);
        Assert.Equal(diamond + 1200, GameBean.player_diamond);
        Assert.Equal("成功购买1200个钻石", Shop.Instance.succText.text);
        Assert.Contains("\"player_diamond\":" + GameBean.player_diamond, PlayerPrefs.GetString("localbean"));
        Assert.Equal(0, GameBean.isEnterBossLv2);
        Assert.Equal(UiState.Gaming, ProcessController.curUiState);
    }

    [Fact]
    public void PhoneCallbacksReachTheRewardOfTheirItem()
    {
        Build(RuntimePlatform.Android);
        int gold = GameBean.player_gold, diamond = GameBean.player_diamond;
        // The Baidu callback and the CM callback "5|1" together add 1600 diamonds. Each of the
        // eight channel callbacks with "7" adds 4000 gold, for 32000 in all.
        Phone.SendMessage("OnBillingBaidu", "11351");
        Phone.SendMessage("OnBillingCM", "5|1");
        Assert.Equal(diamond + 1600, GameBean.player_diamond);
        foreach (string callback in new[] { "OnBillingMM", "OnBillingLianTong", "OnBillingZhangmeng", "OnbillingLetu", "OnbillingYifu1", "OnbillingYifu2", "OnbillingYifu3", "OnbillingYifu4" })
            Phone.SendMessage(callback, "7");
        Assert.Equal(gold + 8 * 4000, GameBean.player_gold);
        ProcessController.curUiState = UiState.Gaming;
        // The CM result "8|0" grants nothing and leaves the combat shop closed. In Gaming, "8|2"
        // sends onSynFee jidifail 7 to the phone and opens the combat prop shop, and gold stays
        // unchanged.
        Phone.SendMessage("OnBillingCM", "8|0");
        Assert.False(CombatShop.Instance.propShop.activeSelf);
        Phone.SendMessage("OnBillingCM", "8|2");
        Assert.Contains("Phone: onSynFee jidifail 7", TakePrinted());
        Assert.True(CombatShop.Instance.propShop.activeSelf);
        Assert.Equal(gold + 8 * 4000, GameBean.player_gold);
    }

    [Fact]
    public void EachItemGrantsWhatItSells()
    {
        Build(RuntimePlatform.Android);
        SDKControl sdk = SDKControl._Instance;
        // A level of -1 marks a bear the player does not own. Item 1 buys bear 3: it sets that
        // level to 0, shows bear 3 in the lobby and, from LevelMap, plays the map player's
        // jump_out animation.
        GameBean.player_Lv = new[] { 0, -1, -1, -1 };
        ProcessController.curUiState = UiState.LevelMap;
        sdk.successCallBack(1);
        Assert.Equal("jump_out", menuMapController.s_menuMapContrl.mapPlayer.AnimationName);
        Assert.Equal(0, GameBean.player_Lv[3]);
        Assert.True(LobbyUIController.s_lobbyUIController.players[3].activeSelf);
        Assert.False(LobbyUIController.s_lobbyUIController.players[0].activeSelf);
        Assert.Equal("购买钢铁熊成功", Shop.Instance.succText.text);
        Assert.False(MarketingController.Instance.bearPanel.activeSelf);
        // From Failed, item 0 selects bear 1 and returns to Lobby. Item 3 selects bear 2, sets the
        // maximum power to 30 and adds 10000 gold.
        ProcessController.curUiState = UiState.Failed;
        sdk.successCallBack(0);
        Assert.Equal(1, GameBean.player_selectPlayerID);
        Assert.Equal(0, GameBean.player_Lv[1]);
        Assert.Equal(UiState.Lobby, ProcessController.curUiState);
        int gold = GameBean.player_gold, diamond = GameBean.player_diamond, item3 = GameBean.itemNum[3];
        sdk.successCallBack(3);
        Assert.Equal("2/0/30", GameBean.player_selectPlayerID + "/" + GameBean.player_Lv[2] + "/" + GameBean.player_powerMax);
        Assert.Equal(gold + 10000, GameBean.player_gold);
        sdk.successCallBack(2);
        sdk.successCallBack(9);
        // Items 2 and 9 add 2000 and 25000 gold, and the gold panel closes.
        Assert.Equal(gold + 10000 + 2000 + 25000, GameBean.player_gold);
        Assert.False(MarketingController.Instance.goldPanel.activeSelf);
        sdk.successCallBack(10);
        // Items 3 and 10 together add 11 to itemNum[3].
        Assert.Equal(item3 + 1 + 10, GameBean.itemNum[3]);
        Assert.False(Shop.Instance.daojulibaoPanel.activeSelf);
        int mission = GameBean.dayMissionProcess[1];
        sdk.successCallBack(11);
        sdk.successCallBack(12);
        // Diamonds are counted from before item 3, so the expected 3150 covers every grant from
        // there on. Items 11 and 12 also set the starter and monthly pack flags to 1 and add 31000
        // to daily mission 1.
        Assert.Equal(diamond + 100 + 20 + 30 + 3000, GameBean.player_diamond);
        Assert.Equal(mission + 1000 + 30000, GameBean.dayMissionProcess[1]);
        Assert.Equal("1/1", GameBean.payXinshoulibao + "/" + GameBean.payYuekalibao);
        Assert.False(SelectLevelController.instince.b_yueka.activeSelf);
        Assert.Contains("钻石x3000", main.PromptOptionInfomationControllerMemory.promptText.text);
    }

    [Fact]
    public void UnpaidPurchaseFailsByScreen()
    {
        // Without paid the purchase fails. The boss flag still clears, the state moves to Gaming
        // and the purchase panels stay closed. The first failure leaves the combat prop shop
        // closed and the second one opens it.
        Build(RuntimePlatform.Android);
        ProcessController.curUiState = UiState.LevelInfo;
        GameBean.isEnterBossLv2 = 1;
        SDKControl.onBilling(3);
        Assert.Equal(0, GameBean.isEnterBossLv2);
        Assert.Equal(UiState.Gaming, ProcessController.curUiState);
        Assert.False(MarketingController.Instance.bearPanel.activeSelf || Shop.Instance.propPanel.activeSelf || Shop.Instance.bear3Panel.activeSelf);
        Assert.False(CombatShop.Instance.propShop.activeSelf);
        SDKControl.onBilling(3);
        Assert.True(CombatShop.Instance.propShop.activeSelf);
    }

    [Fact]
    public void PricesShowWithRmbAndMoniFollowsTheSwitchOfTheItemsGroup()
    {
        Build(RuntimePlatform.Android);
        // Items 0 and 3 show prices in 元, while negative items give an empty string. Turning
        // isShowRmbInShop off empties item 0's price.
        Assert.Equal("10元/20元//", SDKControl.priceDescription(0) + "/" + SDKControl.priceDescription(3) + "/" + SDKControl.priceDescription(-1) + "/" + SDKControl.priceDescription(-3));
        main.isShowRmbInShop = false;
        Assert.Equal(string.Empty, SDKControl.priceDescription(0));
        int[] isOn = MarketingController.Instance.isOn;
        // With all three moni flags at 0, switch 29 makes item 3 true but not item 2. Turning on
        // switches 30 and 28 makes items 10 and 7 true. Setting payMoni_res turns item 7 off again
        // until switch 35 is on.
        GameBean.payMoni_player = GameBean.payMoni_item = GameBean.payMoni_res = 0;
        isOn[29] = 1;
        Assert.True(SDKControl.getMoniState(3));
        Assert.False(SDKControl.getMoniState(2));
        isOn[30] = isOn[28] = 1;
        Assert.True(SDKControl.getMoniState(10) && SDKControl.getMoniState(7));
        GameBean.payMoni_res = 1;
        Assert.False(SDKControl.getMoniState(7));
        isOn[35] = 1;
        Assert.True(SDKControl.getMoniState(7));
    }

    [Fact]
    public void PhoneInfoSetsChannelCarrierAndGuangdian()
    {
        Build(RuntimePlatform.Android);
        // getCid splits on "~" into channel, version, name with a ":" index, and a more-game flag,
        // and it starts TalkingData with the channel. The shorter second message leaves the name
        // as it was.
        Phone.SendMessage("getCid", "wx5~3.0~熊:2~1");
        Assert.Equal("wx5/3.0/熊/2/True", SDKControl.cid + "/" + SDKControl.ver + "/" + SDKControl.gameName + "/" + SDKControl.gameNameIndex + "/" + SDKControl.isMoreGame);
        Assert.Contains("TalkingData OnStart JallenixGame wx5", TakePrinted());
        Phone.SendMessage("getCid", "wx6~4.0");
        Assert.Equal("wx6/4.0/熊", SDKControl.cid + "/" + SDKControl.ver + "/" + SDKControl.gameName);
        Phone.SendMessage("setCarrier", "3");
        Phone.SendMessage("setSbGuangdian", "false");
        Assert.Equal("3/False", SDKControl.carrier + "/" + SDKControl.isOpenSbGuangdian);
    }

    [Fact]
    public void BackKeyLeavesUnlessTheProcessStateIsFive()
    {
        Build(RuntimePlatform.Android);
        // Escape is ignored in process state 5 and quits the app in state 0.
        main.ProcessControllerMemory.ProcessStateMemory = 5;
        Engine.PressKey(KeyCode.Escape);
        Step(1);
        Assert.False(Engine.hasQuit);
        main.ProcessControllerMemory.ProcessStateMemory = 0;
        Engine.PressKey(KeyCode.Escape);
        Step(1);
        Assert.True(Engine.hasQuit);
    }
}
