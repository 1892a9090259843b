/*
 * getCs sends SDKControl.cid and ver, gameUid and the carrier through FHttp.GetOnOffValue, and
 * passes the reply to MarketingController.Init.
 */
using UnityEngine;

//系统设置
public class GameSystemController : MonoBehaviour {

    public static GameSystemController Instance;

    public int HttpTimeOut = 10000;
    public string gameUid;
    public string carrier { get { return SDKControl.carrier.ToString(); } }
    public string uid;

    void Awake() {
        Instance = this;
    }

    public void getCs() {
        MarketingController.Instance.Init(FHttp.GetOnOffValue(SDKControl.cid, SDKControl.ver, gameUid, carrier));
    }
}
