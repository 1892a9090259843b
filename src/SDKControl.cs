/*
 * Starts in-app purchases by purchase index, picks one of several Android billing bridges from the
 * flags in MarketingController.Instance.isOn, and applies the purchased reward when a result comes
 * back. Each bridge call gets the current Unity activity and runs a Java method on the Android UI
 * thread. It passes along the name of a callback method defined in this class (OnBillingBaidu,
 * OnbillingYifu2, getCss and so on). Static fields hold the channel id, version, uid, game name
 * and price tables that other classes read. All success callbacks funnel into successCallBack,
 * which maps indexes 0–12 to rewards and then saves local data.
 */
using System;
using UnityEngine;

public class SDKControl : MonoBehaviour
{
	/// <summary>
	/// The Java side receives these names as strings through ToString() in onSynFee, so renaming a
	/// member changes the value that is sent.
	/// </summary>
	public enum strFeetype
	{
		yifuDX1,
		yifuDX2,
		yifuDX3,
		yifuYD,
		yijie,
		letu,
		zhangmeng,
		baidu,
		baiduok,
		baidufail,
		jidi,
		jidiok,
		jidifail,
		yifuDX1ok,
		yifuDX2ok,
		yifuDX3ok,
		yifuYDok,
		yijieok,
		letuok,
		zhangmengok,
		mm,
		liantong
	}

	/// <summary>
	/// Assigned in both the constructor and Start; the static onBilling (editor path) and
	/// openJinliPay dereference it, so the component must exist before any purchase starts.
	/// </summary>
	public static SDKControl _Instance;

	/// <summary>
	/// Defaults, replaced in Start on non-Android platforms or by getCid, getUid and setCarrier
	/// when the Android side calls back.
	/// </summary>
	public static string cid = "wx80000000";
	public static string ver = "2.0";
	public static string uid = "111";
	public static string groupId = "0";
	public static string gameName = "倒霉熊奇幻大冒险";
	public static int gameNameIndex = 0;
	public static bool isMoreGame = false;
	public static int carrier = 2;

	public static bool isOpenSbGuangdian = true;

	/// <summary>
	/// Indexed by the same purchase index as the price tables and successCallBack; it has 12
	/// entries, for indexes 0 through 11.
	/// </summary>
	public static string[] payName = new string[]
	{
		"解锁蜘蛛熊",
		"解锁钢铁熊",
		"领取全部奖励",
		"VIP",
		"400钻石",
		"1000钻石送200钻石",
		"2000钻石送500钻石",
		"4000金币",
		"10000金币送2000金币",
		"20000金币送5000金币",
		"道具礼包",
		"至尊会员"
	};

	/// <summary>
	/// Each price table is parallel to payName, holds 12 string values, and is read only through
	/// curprice.
	/// </summary>
	public static string[] price_baidu = new string[]
	{
		"10",
		"20",
		"20",
		"20",
		"4",
		"10",
		"20",
		"4",
		"10",
		"20",
		"10",
		"10"
	};

	public static string[] price_yifu = new string[]
	{
		"12",
		"30",
		"30",
		"30",
		"8",
		"16",
		"30",
		"8",
		"16",
		"30",
		"30",
		"10"
	};

	public static string[] price_yifu3 = new string[]
	{
		"6",
		"10",
		"10",
		"10",
		"4",
		"6",
		"10",
		"4",
		"6",
		"10",
		"6",
		"10"
	};

	public static string[] price_letu = new string[]
	{
		"6",
		"12",
		"12",
		"12",
		"4",
		"8",
		"12",
		"4",
		"8",
		"12",
		"10",
		"10"
	};

	public static string[] price_zhangmeng = new string[]
	{
		"6",
		"15",
		"15",
		"15",
		"4",
		"8",
		"15",
		"4",
		"8",
		"15",
		"10",
		"10"
	};

	/// <summary>
	/// Hidden in Start, shown by openJinliPay, and hidden again by dobillingJinli once a pay type
	/// is chosen.
	/// </summary>
	public GameObject sdk_jinli_payView;

	/// <summary>
	/// Refers to the same array object as price_baidu, not a copy, so changing an element through
	/// either name changes both.
	/// </summary>
	public static string[] curprice = SDKControl.price_baidu;

	/// <summary>
	/// The position of an id in this array is the purchase index that getBaiduBillingID returns for
	/// it.
	/// </summary>
	private string[] JF_ID_Baidu = new string[]
	{
		"11345",
		"11346",
		"11348",
		"11349",
		"11350",
		"11351",
		"11352",
		"11353",
		"11354",
		"11355",
		"11357"
	};

	/// <summary>
	/// Holds the pending purchase index between openJinliPay and dobillingJinli.
	/// </summary>
	private static int payIndex;

	private static string objName = string.Empty;

	/// <summary>
	/// Gets the shop price label for a purchase index: -2, -3 and -4 always give an empty string,
	/// and every id gives empty when isShowRmbInShop is false. -1 is also empty. Any other id must
	/// be a valid index into curprice; for example id 4 with curprice = price_baidu gives "4"
	/// followed by the suffix.
	/// </summary>
	public static string priceDescription(int id)
	{
		if (id == -2)
		{
			return string.Empty;
		}
		if (id == -3)
		{
			return string.Empty;
		}
		if (id == -4)
		{
			return string.Empty;
		}
		if (BearMainController.s_bearMainController.isShowRmbInShop)
		{
			if (id == -1)
			{
				return string.Empty;
			}
			return SDKControl.curprice[id] + "元";
		}
		return string.Empty;
	}

	/// <summary>
	/// Setting the instance here makes it available as soon as Unity constructs the component,
	/// before Start runs.
	/// </summary>
	public SDKControl()
	{
		SDKControl._Instance = this;
	}

	/// <summary>
	/// On non-Android platforms, uid, cid and ver come from the device and BearMainController,
	/// which must already be set. The pay view is hidden before initSDK runs.
	/// </summary>
	private void Start()
	{
		SDKControl._Instance = this;
		SDKControl.objName = gameObject.name;
		if (Application.platform != RuntimePlatform.Android)
		{
			SDKControl.uid = SystemInfo.deviceUniqueIdentifier;
			SDKControl.cid = BearMainController.s_bearMainController.channelUid;
			SDKControl.ver = BearMainController.s_bearMainController.gameVer;
		}
		this.sdk_jinli_payView.SetActive(false);
		this.initSDK();
	}

	private void Update()
	{
		// The Android back key opens the exit dialog, except while ProcessStateMemory is 5.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape) && BearMainController.s_bearMainController.ProcessControllerMemory.ProcessStateMemory != 5)
		{
			BaiduAndroid.Instance.ExitWithUI();
		}
	}

	/// <summary>
	/// Only on Android: posts two runnables that ask the activity for configuration and a user id.
	/// The names "getCss" and "getUid" match the methods below that receive the answers.
	/// </summary>
	private void initSDK()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
			androidJavaObject.Call("runOnUiThread", new object[]
			{
				new AndroidJavaRunnable(delegate
				{
					androidJavaObject.Call("getCS", new object[]
					{
						"getCss"
					});
				})
			});
			androidJavaObject.Call("runOnUiThread", new object[]
			{
				new AndroidJavaRunnable(delegate
				{
					androidJavaObject.Call("getUID", new object[]
					{
						"getUid"
					});
				})
			});
		}
	}

	/// <summary>
	/// In the Windows editor the reward is granted at once, with no payment. Otherwise the first
	/// isOn entry among 7, 8, 9, 10, 11, 12, 13, 20, 22 and 23 that equals 1 picks the bridge, and
	/// the final else falls back to the BaiduAndroid route. For example, with isOn[11] as the first
	/// 1, the call is doBilling_yf(1, index, "OnbillingYifu2").
	/// </summary>
	public static void onBilling(int index)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			SDKControl._Instance.successCallBack(index);
		}
		else
		{
			Debug.Log("计费点ID=" + index);
			TalkingDataControl.onEvent_Jifei(0, index);
			if (MarketingController.Instance.isOn[7] == 1)
			{
				ZmAndroid.Instance.doBilling(index, "OnBillingZhangmeng");
			}
			else if (MarketingController.Instance.isOn[8] == 1)
			{
				LetuAndroid.Instance.doBilling(index, "OnbillingLetu");
			}
			else if (MarketingController.Instance.isOn[9] == 1)
			{
				BaiduAndroid.Instance.doBilling(index, "OnBillingBaidu");
			}
			else if (MarketingController.Instance.isOn[10] == 1)
			{
				// For one specific channel id, this opens an in-game pay-type chooser instead of
				// billing directly; the flow resumes in dobillingJinli.
				if (SDKControl.cid == "wx80010281")
				{
					SDKControl.openJinliPay(index);
				}
				else
				{
					SDKControl.doBilling_public(index, "OnBillingLianTong");
				}
			}
			else if (MarketingController.Instance.isOn[11] == 1)
			{
				SDKControl.doBilling_yf(1, index, "OnbillingYifu2");
			}
			else if (MarketingController.Instance.isOn[12] == 1)
			{
				SDKControl.doBilling_yf(2, index, "OnbillingYifu3");
			}
			else if (MarketingController.Instance.isOn[13] == 1)
			{
				SDKControl.doBilling_yf(3, index, "OnbillingYifu4");
			}
			else if (MarketingController.Instance.isOn[20] == 1)
			{
				// The mm and liantong routes also pass the getMoniState flag for this index.
				SDKControl.doBilling_mm(index, "OnBillingMM", SDKControl.getMoniState(index));
			}
			else if (MarketingController.Instance.isOn[22] == 1)
			{
				SDKControl.doBilling_liantong(index, "OnBillingLianTong", SDKControl.getMoniState(index));
			}
			else if (MarketingController.Instance.isOn[23] == 1)
			{
				SDKControl.doBilling_Migu(index, "OnBillingLianTong");
			}
			else
			{
				BaiduAndroid.Instance.doBilling(index, "OnBillingBaidu");
			}
		}
	}

	/// <summary>
	/// Sends the fee event name and index to the activity's onSynFee method on the UI thread; it
	/// uses AndroidJavaClass, so it is only meaningful on Android.
	/// </summary>
	private static void onSynFee(SDKControl.strFeetype feetype, int feeid)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("runOnUiThread", new object[]
		{
			new AndroidJavaRunnable(delegate
			{
				androidJavaObject.Call("onSynFee", new object[]
				{
					feetype.ToString(),
					feeid
				});
			})
		});
	}

	/// <summary>
	/// Expects "code|status", where code is 1-based. For example, "5|1" calls successCallBack(4).
	/// Status 2 reports jidifail and then fails, status 3 only fails, and status 0 does nothing. A
	/// string without "|" throws at array[1].
	/// </summary>
	private void OnBillingCM(string result)
	{
		Debug.Log("OnBillingCM=" + result);
		string[] array = result.Split(new char[]
		{
			'|'
		});
		switch (array[1])
		{
		case "0":
			break;
		case "1":
			this.successCallBack(int.Parse(array[0]) - 1);
			break;
		case "2":
			SDKControl.onSynFee(SDKControl.strFeetype.jidifail, int.Parse(array[0]) - 1);
			this.failCallBack(string.Empty + (int.Parse(array[0]) - 1));
			break;
		case "3":
			this.failCallBack(string.Empty + (int.Parse(array[0]) - 1));
			break;
		}
	}

	/// <summary>
	/// The result is an id from JF_ID_Baidu, not an index. An unknown id maps to index 0.
	/// </summary>
	private void OnBillingBaidu(string result)
	{
		Debug.Log("OnBillingBaidu=" + result);
		SDKControl.onSynFee(SDKControl.strFeetype.baiduok, this.getBaiduBillingID(result));
		this.successCallBack(this.getBaiduBillingID(result));
	}

	/// <summary>
	/// This callback and the ones below expect a 0-based purchase index as a decimal string;
	/// int.Parse throws on anything else.
	/// </summary>
	private void OnBillingMM(string result)
	{
		Debug.Log("OnBillingMM=" + result);
		SDKControl.onSynFee(SDKControl.strFeetype.mm, int.Parse(result));
		this.successCallBack(int.Parse(result));
	}

	/// <summary>
	/// Public, and also named as the callback for the public, Migu and Jinli routes, so all of
	/// those report the liantong fee type.
	/// </summary>
	public void OnBillingLianTong(string result)
	{
		Debug.Log("OnBillingLianTong=" + result);
		SDKControl.onSynFee(SDKControl.strFeetype.liantong, int.Parse(result));
		this.successCallBack(int.Parse(result));
	}

	private void OnBillingZhangmeng(string result)
	{
		Debug.Log("OnBillingZhangmeng=" + result);
		SDKControl.onSynFee(SDKControl.strFeetype.zhangmengok, int.Parse(result));
		this.successCallBack(int.Parse(result));
	}

	private void OnbillingLetu(string result)
	{
		Debug.Log("OnbillingLetu=" + result);
		SDKControl.onSynFee(SDKControl.strFeetype.letuok, int.Parse(result));
		this.successCallBack(int.Parse(result));
	}

	private void OnbillingYifu1(string result)
	{
		Debug.Log("OnbillingYifu1=" + result);
		SDKControl.onSynFee(SDKControl.strFeetype.yifuDX1ok, int.Parse(result));
		this.successCallBack(int.Parse(result));
	}

	private void OnbillingYifu2(string result)
	{
		Debug.Log("OnbillingYifu2=" + result);
		SDKControl.onSynFee(SDKControl.strFeetype.yifuDX2ok, int.Parse(result));
		this.successCallBack(int.Parse(result));
	}

	private void OnbillingYifu3(string result)
	{
		Debug.Log("OnbillingYifu3=" + result);
		SDKControl.onSynFee(SDKControl.strFeetype.yifuDX3ok, int.Parse(result));
		this.successCallBack(int.Parse(result));
	}

	private void OnbillingYifu4(string result)
	{
		Debug.Log("OnbillingYifu4=" + result);
		SDKControl.onSynFee(SDKControl.strFeetype.yifuYDok, int.Parse(result));
		this.successCallBack(int.Parse(result));
	}

	/// <summary>
	/// Logs the index, re-enables clicks on 3D objects, grants the reward for the index, and then
	/// always saves local data. Indexes outside 0–12 get only these shared steps.
	/// </summary>
	public void successCallBack(int results)
	{
		TalkingDataControl.onPaySuccess();
		BearMainController.s_bearMainController.loggerr += string.Format("\n支付成功回调为{0}", results);
		GuideController.Instance.isCanClick3DObj = true;
		switch (results)
		{
		// Index 0 selects player id 1 and index 1 selects player id 3. When ProcessStateMemory is
		// 3, the unlock goes through UnlockPlayerWithVIP; otherwise the player's level entry is
		// set to 0 directly.
		case 0:
		case 1:
		{
			int playerId = 0;
			if (results == 0)
			{
				playerId = 1;
			}
			else
			{
				playerId = 3;
			}
			GameBean.player_selectPlayerID = playerId;
			if (ProcessController.Instance.ProcessStateMemory == 3)
			{
				LobbyUIController.s_lobbyUIController.m_dataBeanMenuUI.UnlockPlayerWithVIP(playerId);
			}
			else if (results == 0)
			{
				GameBean.player_Lv[1] = 0;
				TalkingDataControl.onEvent_RenWuZhuangTai(4, "熊2", GameBean.player_Lv[1]);
			}
			else
			{
				GameBean.player_Lv[3] = 0;
				TalkingDataControl.onEvent_RenWuZhuangTai(4, "熊4", GameBean.player_Lv[3]);
			}
			if (ProcessController.curUiState == ProcessController.UiState.Lobby || ProcessController.curUiState == ProcessController.UiState.LevelMap)
			{
				menuMapController.s_menuMapContrl.playerJumpOut();
			}
			// When the purchase happened on the failed screen, the game returns to the lobby with
			// gamingBackId reset to 0.
			if (ProcessController.curUiState == ProcessController.UiState.Failed)
			{
				LoadingUiController.Instance.gamingBackId = 0;
				GameingUIController.Instance.BackLobbyButtonClick();
			}
			else if (ProcessController.curUiState == ProcessController.UiState.LevelInfo)
			{
				LobbyUIController.s_lobbyUIController.SetPlayer();
			}
			else if (ProcessController.curUiState == ProcessController.UiState.LevelMap)
			{
				LobbyUIController.s_lobbyUIController.SetPlayer();
			}
			if (results == 0)
			{
				Shop.Instance.openShowSucc("购买蜘蛛熊成功");
			}
			else
			{
				Shop.Instance.openShowSucc("购买钢铁熊成功");
			}
			MarketingController.Instance.CloseBear();
			// Setting this to 1 makes getMoniState return false for later player purchases unless
			// isOn[35] is 1.
			GameBean.payMoni_player = 1;
			break;
		}
		case 2:
			LuckyDrawUiController.Instance.getAllAward();
			GameBean.payMoni_item = 1;
			break;
		// Index 3 unlocks player id 2. On the failed screen, the selection reverts to
		// tuijiePlayerId before returning to the lobby. VIP power and the VIP reward are applied
		// in every UI state.
		case 3:
		{
			if (ProcessController.curUiState == ProcessController.UiState.Lobby || ProcessController.curUiState == ProcessController.UiState.LevelInfo || ProcessController.curUiState == ProcessController.UiState.LevelMap)
			{
				LobbyUIController.s_lobbyUIController.m_dataBeanMenuUI.UnlockPlayerWithVIP(2);
				GameBean.player_selectPlayerID = 2;
				LobbyUIController.s_lobbyUIController.SetPlayer();
			}
			else
			{
				GameBean.player_Lv[2] = 0;
				TalkingDataControl.onEvent_RenWuZhuangTai(4, "熊3", GameBean.player_Lv[2]);
				Shop.Instance.CloseBear3Panel();
			}
			if (ProcessController.curUiState == ProcessController.UiState.Failed)
			{
				LoadingUiController.Instance.gamingBackId = 0;
				GameBean.player_selectPlayerID = GameBean.tuijiePlayerId;
				GameingUIController.Instance.BackLobbyButtonClick();
			}
			this.buyVipAddPower();
			Shop.Instance.GetVipRward();
			Shop.Instance.CloseBear3Panel();
			GameBean.payMoni_player = 1;
			break;
		}
		// Indexes 4–6 map to rows 0–2 of DATA_ShopDiamond, and 7–9 map to rows 0–2 of
		// Data_ShopGold2. For example, index 8 becomes gold row 1. The third tier of each also
		// closes its panel.
		case 4:
			this.buyDiamondSucceed(results - 4);
			break;
		case 5:
			this.buyDiamondSucceed(results - 4);
			break;
		case 6:
			this.buyDiamondSucceed(results - 4);
			MarketingController.Instance.CloseDiamondPanel();
			break;
		case 7:
			this.buyGoldSucceed(results - 7);
			break;
		case 8:
			this.buyGoldSucceed(results - 7);
			break;
		case 9:
			this.buyGoldSucceed(results - 7);
			MarketingController.Instance.CloseGoldPanel();
			break;
		case 10:
			BearMainController.s_bearMainController.loggerr += "\n购买道具礼包";
			this.buyItembox();
			Shop.Instance.propPanel.SetActive(false);
			Shop.Instance.closeDaojulibao();
			GameBean.payMoni_item = 1;
			break;
		case 11:
		{
			// Fixed bundle: showReward gets type 0 paired with the gold amount and type 1 with the
			// diamond amount, and the same amounts feed achievements and the daily mission.
			int gold = 1000;
			int diamond = 30;
			int[] types = new int[2];
			int[] nums = new int[2];
			types[0] = 0;
			types[1] = 1;
			nums[0] = gold;
			nums[1] = diamond;
			GameDataController.s_gameDataController.showReward(types, nums, true);
			Shop.Instance.openShowSucc("成功购买新手礼包！");
			GameDataController.s_gameDataController.AddChengjiu(1, gold);
			GameDataController.s_gameDataController.AddDayMission(1, gold);
			GameDataController.s_gameDataController.AddChengjiu(2, diamond);
			GameBean.payXinshoulibao = 1;
			Shop.Instance.closeXinshou();
			break;
		}
		// Index 12 hides the button, grants four reward types, and records the purchase time.
		case 12:
		{
			SelectLevelController.instince.b_yueka.SetActive(false);
			Shop.Instance.openShowSucc("至尊会员特权！");
			Shop.Instance.closeYuekaPlane();
			int[] types = new int[]
			{
				0,
				1,
				3,
				5
			};
			int[] nums = new int[]
			{
				30000,
				3000,
				60,
				60
			};
			GameDataController.s_gameDataController.showReward(types, nums, true);
			GameDataController.s_gameDataController.AddChengjiu(1, nums[0]);
			GameDataController.s_gameDataController.AddDayMission(1, nums[0]);
			GameDataController.s_gameDataController.AddChengjiu(2, nums[1]);
			GameDataController.s_gameDataController.AddDayMission(2, nums[1]);
			GameDataController.s_gameDataController.AddChengjiu(6, nums[2]);
			GameDataController.s_gameDataController.AddChengjiu(6, nums[3]);
			GameBean.payYuekalibao = 1;
			// DateTime.ToString() uses the current culture's format, so any code that parses this
			// back must use the same culture.
			GameBean.getYueka_Time = DateTime.Now.ToString();
			break;
		}
		}
		// Saving runs after every index, so the reward persists even if the boss-level entry below
		// changes state.
		BearMainController.s_bearMainController.GameDataControllerMemory.localDataController.SaveLocalBean();
		BearMainController.s_bearMainController.loggerr += "\n successCallBack  准备调用entry  isEnterBossLv2 " + GameBean.isEnterBossLv2;
		if (GameBean.isEnterBossLv2 == 1)
		{
			BearMainController.s_bearMainController.loggerr += "\n  successCallback 调用 entry";
			MarketingController.Instance.EntryBossLvAfterBuyVip(true);
		}
	}

	/// <summary>
	/// In LevelInfo, the panels close and boss entry is resolved as false only when isOn[16] is 0.
	/// In Gaming, the prop shop opens. Lobby and LevelMap do nothing.
	/// </summary>
	public void failCallBack(string results)
	{
		if (ProcessController.curUiState == ProcessController.UiState.LevelInfo)
		{
			BearMainController.s_bearMainController.loggerr += "\n  支付失败，取消调用  failCallBack()";
			if (MarketingController.Instance.isOn[16] == 0)
			{
				BearMainController.s_bearMainController.loggerr += string.Empty;
				MarketingController.Instance.EntryBossLvAfterBuyVip(false);
				Shop.Instance.propPanel.SetActive(false);
				MarketingController.Instance.bearPanel.SetActive(false);
				Shop.Instance.CloseBear3Panel();
			}
		}
		else if (ProcessController.curUiState != ProcessController.UiState.Lobby && ProcessController.curUiState != ProcessController.UiState.LevelMap)
		{
			if (ProcessController.curUiState == ProcessController.UiState.Gaming)
			{
				CombatShop.Instance.OpenPropShop();
			}
		}
	}

	/// <summary>
	/// Turns a 0-based index into a 1-based code padded with leading zeros: 0 gives "001", 8 gives
	/// "009" and 9 gives "010". From 99 up it gets four digits ("0100").
	/// </summary>
	private static string getBillingIndex(int i)
	{
		if (i < 9)
		{
			return "00" + ++i;
		}
		return "0" + ++i;
	}

	/// <summary>
	/// Linear scan that returns the first matching position. No match returns 0, which cannot be
	/// told apart from a match on the first entry.
	/// </summary>
	private int getBaiduBillingID(string index)
	{
		int num = 0;
		for (int i = 0; i < this.JF_ID_Baidu.Length; i++)
		{
			if (index == this.JF_ID_Baidu[i])
			{
				num = i;
				break;
			}
		}
		return num;
	}

	/// <summary>
	/// Credits buyNum plus giveNum straight to the diamond balance and marks resources as paid for
	/// getMoniState.
	/// </summary>
	public void buyDiamondSucceed(int selectID)
	{
		int num = GameData.DATA_ShopDiamond[selectID].buyNum + GameData.DATA_ShopDiamond[selectID].giveNum;
		GameBean.player_diamond += num;
		Shop.Instance.openShowSucc("成功购买" + num + "个钻石");
		GameDataController.s_gameDataController.AddChengjiu(1, num);
		GameBean.payMoni_res = 1;
	}

	/// <summary>
	/// Same as buyDiamondSucceed for gold, and it also counts toward the daily mission.
	/// </summary>
	public void buyGoldSucceed(int selectID)
	{
		int num = GameData.Data_ShopGold2[selectID].buyNum + GameData.Data_ShopGold2[selectID].giveNum;
		GameBean.player_gold += num;
		Shop.Instance.openShowSucc("成功购买" + num + "个金币");
		GameDataController.s_gameDataController.AddChengjiu(1, num);
		GameDataController.s_gameDataController.AddDayMission(1, num);
		GameBean.payMoni_res = 1;
	}

	/// <summary>
	/// Raises the power cap to 30 and fills power up to it. Power already at or above 30 is left
	/// unchanged.
	/// </summary>
	private void buyVipAddPower()
	{
		GameBean.player_powerMax = 30;
		if (GameBean.player_power < GameBean.player_powerMax)
		{
			GameBean.player_power = GameBean.player_powerMax;
		}
	}

	/// <summary>
	/// Grants 10 each of reward types 3 and 5 through showReward.
	/// </summary>
	private void buyItembox()
	{
		int[] types = new int[2];
		int[] nums = new int[2];
		types[0] = 3;
		types[1] = 5;
		nums[0] = 10;
		nums[1] = 10;
		GameDataController.s_gameDataController.showReward(types, nums, true);
		Shop.Instance.openShowSucc("成功购买道具礼包！");
	}

	/// <summary>
	/// Init must run before isOn[38] is read here, and onBilling and getMoniState also read isOn.
	/// When isOn[38] is 0, the game name reverts to the default.
	/// </summary>
	private void getCss(string msg)
	{
		Debug.Log("getCS==============" + msg + "    " + DateTime.Now);
		MarketingController.Instance.Init(msg);
		if (MarketingController.Instance.isOn[38] == 0)
		{
			SDKControl.gameNameIndex = 0;
			SDKControl.gameName = "倒霉熊奇幻大冒险";
		}
	}

	/// <summary>
	/// Stores the id both on GameSystemController and in the static uid that other code reads.
	/// </summary>
	public void getUid(string uid)
	{
		GameSystemController.Instance.uid = uid;
		SDKControl.uid = uid;
		BearMainController.s_bearMainController.loggerr += "\n 安卓上的" + uid;
	}

	/// <summary>
	/// int.Parse throws if the Android side sends a non-numeric value.
	/// </summary>
	public void setCarrier(string str)
	{
		SDKControl.carrier = int.Parse(str);
	}

	/// <summary>
	/// Like every bridge below, this fetches the activity on each call and posts the Java call to
	/// the UI thread. It returns before the Java method runs, and results arrive later through the
	/// named callback.
	/// </summary>
	private static void doBilling_yf(int type, int billingIndex, string runtimeScript)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("runOnUiThread", new object[]
		{
			new AndroidJavaRunnable(delegate
			{
				androidJavaObject.Call("doBilling_yifu", new object[]
				{
					type,
					billingIndex,
					runtimeScript
				});
			})
		});
	}

	private static void doBilling_public(int billingIndex, string runtimeScript)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("runOnUiThread", new object[]
		{
			new AndroidJavaRunnable(delegate
			{
				androidJavaObject.Call("doBilling_Pulbic", new object[]
				{
					billingIndex,
					runtimeScript
				});
			})
		});
	}

	/// <summary>
	/// Uses the same Java method name as doBilling_public but adds a third int, so the Java side
	/// must provide a method with that three-argument signature.
	/// </summary>
	public static void doBilling_public2(int billingIndex, string runtimeScript, int payType)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("runOnUiThread", new object[]
		{
			new AndroidJavaRunnable(delegate
			{
				androidJavaObject.Call("doBilling_Pulbic", new object[]
				{
					billingIndex,
					runtimeScript,
					payType
				});
			})
		});
	}

	/// <summary>
	/// isMOni comes from getMoniState and is passed to the Java side unchanged.
	/// </summary>
	private static void doBilling_mm(int BillingIndex, string runtimeScript, bool isMOni)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("runOnUiThread", new object[]
		{
			new AndroidJavaRunnable(delegate
			{
				androidJavaObject.Call("doBilling_mm", new object[]
				{
					BillingIndex,
					runtimeScript,
					isMOni
				});
			})
		});
	}

	private static void doBilling_liantong(int BillingIndex, string runtimeScript, bool isMOni)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("runOnUiThread", new object[]
		{
			new AndroidJavaRunnable(delegate
			{
				androidJavaObject.Call("doBilling_LT", new object[]
				{
					BillingIndex,
					runtimeScript,
					isMOni
				});
			})
		});
	}

	private static void doBilling_Migu(int BillingIndex, string runtimeScript)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("runOnUiThread", new object[]
		{
			new AndroidJavaRunnable(delegate
			{
				androidJavaObject.Call("doBilling_Migu", new object[]
				{
					BillingIndex,
					runtimeScript
				});
			})
		});
	}

	/// <summary>
	/// isOn[35] = 1 forces true for every index. Otherwise, player indexes (0, 1, 3), item indexes
	/// (2, 10) and resource indexes (4–9) give true only while their payMoni flag is still 0 and
	/// their isOn switch (29, 30, 28) is 1. For example, index 5 with payMoni_res 0 and isOn[28] 1
	/// gives true, and after a diamond purchase sets payMoni_res to 1 it gives false. Indexes 11,
	/// 12 and others give false.
	/// </summary>
	public static bool getMoniState(int index)
	{
		if (MarketingController.Instance.isOn[35] == 1)
		{
			return true;
		}
		switch (index)
		{
		case 0:
		case 1:
		case 3:
			if (GameBean.payMoni_player == 0 && MarketingController.Instance.isOn[29] == 1)
			{
				return true;
			}
			break;
		case 2:
		case 10:
			if (GameBean.payMoni_item == 0 && MarketingController.Instance.isOn[30] == 1)
			{
				return true;
			}
			break;
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
			if (GameBean.payMoni_res == 0 && MarketingController.Instance.isOn[28] == 1)
			{
				return true;
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// Parses "cid~ver~name:index~more", where every part after the first is optional. For example,
	/// "abc~2.1~Name:2~1" sets cid abc, ver 2.1, gameName Name, gameNameIndex 2 and isMoreGame
	/// true; only exactly "1" turns isMoreGame on. TalkingData is initialised with the resulting
	/// cid.
	/// </summary>
	public void getCid(string cid)
	{
		Debug.Log("getCid==============" + cid + "    " + DateTime.Now);
		string[] parts = cid.Split('~');
		SDKControl.cid = parts[0];
		if (parts.Length > 1)
		{
			SDKControl.ver = parts[1];
		}
		if (parts.Length > 2)
		{
			string[] nameParts = parts[2].Split(':');
			SDKControl.gameName = nameParts[0];
			if (nameParts.Length > 1)
			{
				SDKControl.gameNameIndex = int.Parse(nameParts[1]);
			}
		}
		if (parts.Length > 3)
		{
			SDKControl.isMoreGame = parts[3].Equals("1");
		}
		TalkingDataControl.initTD(SDKControl.cid);
	}

	/// <summary>
	/// Relies on _Instance being set, because this method is static.
	/// </summary>
	private static void openJinliPay(int index)
	{
		Debug.Log("金立支付index=" + index);
		SDKControl.payIndex = index;
		SDKControl._Instance.sdk_jinli_payView.SetActive(true);
	}

	/// <summary>
	/// Called by the chooser with the selected pay type, and bills the index stored by
	/// openJinliPay.
	/// </summary>
	public void dobillingJinli(int type)
	{
		this.sdk_jinli_payView.SetActive(false);
		SDKControl.doBilling_public2(SDKControl.payIndex, "OnBillingLianTong", type);
	}

	/// <summary>
	/// bool.Parse accepts only "true" or "false" in any letter case, and throws otherwise.
	/// </summary>
	public void setSbGuangdian(string iss)
	{
		SDKControl.isOpenSbGuangdian = bool.Parse(iss);
	}
}
