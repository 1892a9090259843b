/*
 * Builds request payloads for each server call and sends them through a fresh HttpTools, returning
 * the raw response text or the error JSON that HttpTools produces. The account calls assemble JSON
 * by hand in the shared static json string through put and put2. The rank and activity calls
 * instead build a LitJson JsonData preloaded by setInitMyJsonDataZBS or setInitMyJsonData. Most
 * calls first run Contant.setURL with serverUrl or serverUrlNew, so the endpoint used depends on
 * that call. Every call blocks until the server answers or the timeout expires.
 */
using UnityEngine;
using System.Security.Cryptography;
using LitJson;


public class FHttp : MonoBehaviour
{
    /// <summary>
    /// Scratch buffer for the hand-built JSON body. Each builder clears it first and reads it after
    /// the last put, so one build must finish before another starts.
    /// </summary>
    static string json;
    //注册设备
    public static string addMachine(string gameUid, string channelUid, string gameVer, string iccid, string imei, string imsi, string carrier, string osVersion, string model, string mac, string ip, string androidid, string brand, string uid)
    {
        // The first thirteen fields end with a comma and uid closes the list, so wrapping the
        // buffer in braces yields a complete object.
        json = string.Empty;
        put("gameUid", gameUid, true);
        put("channelUid", channelUid, true);
        put("gameVer", gameVer, true);
        put("iccid", iccid, true);
        put("imei", imei, true);
        put("imsi", imsi, true);
        put("carrier", carrier, true);
        put("osVersion", osVersion, true);
        // The model field is filled from SystemInfo.deviceModel, not from the model argument.
        put("model", SystemInfo.deviceModel, true);
        put("mac", mac, true);
        put("ip", ip, true);
        put("androidid", androidid, true);
        put("brand", brand, true);
        put("uid", uid, false);
        HttpTools httptools = new HttpTools();
        Contant.setURL(Contant.serverUrl);
        // The JSON is placed into the query string as is, after ?json=, giving for example
        // ...addMachine.do?json={"gameUid":"g1",...}.
        string result = httptools.HttpGet(Contant.URL_REG, "?json={" + json + "}");
        return result;
    }

    //上传数据
    public static string pushLocalBean(string gold, string lv, string diamond, string nickname,string gameUid, string uid,string channelId,string tag,string ram)
    {
        json = string.Empty;
        put("gold", gold, true);
        put("lv", lv, true);
        put("diamond", diamond, true);
        put("nickname", nickname, true);
        put("gameUid", gameUid, true);
        put("uid", uid, true);
        put("channel", channelId, true);
        // tag goes in through put2 as raw text, so the caller must pass valid JSON text such as a
        // number or a quoted string.
        put2("tag", tag);
        put("ram", ram, false);
        HttpTools httptools = new HttpTools();
		// This posts a form body json={...} to syncUser.do, built directly from serverUrl, and
		// does not call setURL.
		string result = httptools.httpPush(Contant.serverUrl+ "/" + Contant.gameName + "/user/syncUser.do", "json" + "=" + "{" + json + "}");
        return result;
    }
    //领取邮件奖励
    public static string mailList(string gameUid, string uid ,string mails)
    {
        json = string.Empty;
        put("gameUid", gameUid, true);
        put("uid", uid, true);
        put("mails", mails, false);
        HttpTools httptools = new HttpTools();
		Contant.setURL(Contant.serverUrl);
		string result = httptools.HttpGet(Contant.URL_MAILLIST, "?json="+"{"+json+"}");
        return result;
    }
    //使用CDK
    public static string getCDKey(string gameUid,string key,string uid)
    {
        json = string.Empty;
        put("gameUid", gameUid, true);
        put("uid", uid, true);
        put("key", key, false);
        HttpTools httptools = new HttpTools();
		Contant.setURL(Contant.serverUrl);
		string result = httptools.HttpGet(Contant.URL_CDK, "?json="+"{"+json+"}");
        return result;
    }

    public static string HttpTest()
    {
        return "XXX";
    }

    //获取删除文件，更新文件
    public static string httpGetVersionWithPost(string channel, string gameVer, string gameUid,string oldVer)
    {
        json = string.Empty;
        put("channel", channel, true);
        put("gameVer", gameVer, true);
        put("gameUid", gameUid, true);
        put("oldVer", oldVer, false);
        HttpTools httptools = new HttpTools();
        string res = string.Empty;
		// There is no setURL call here, so URL_getUpFiles keeps the value Awake built.
		res = httptools.HttpGet(Contant.URL_getUpFiles, "?json={"+json+"}");
        return res;
    }

    //获取关闭开启
    public static string GetOnOffValue(string channel, string gameVer, string gameUid,string merchant)
    {
        json = string.Empty;
        // gameUid is sent twice, under both the uid key and the gameUid key.
        put("uid", gameUid, true);
        put("channel", channel, true);
        put("gameVer", gameVer, true);
        put("gameUid", gameUid, true);
        put("merchant", merchant, false);
        HttpTools httptools = new HttpTools();
        string res = string.Empty;
		Contant.setURL(Contant.serverUrl);
		res =  httptools.HttpGet(Contant.URL_ONOFF, "?json={" + json + "}");
        return res;
    }

    public static string httpGetFile(int fileID,string fileName)
    {
        json = string.Empty;
        HttpTools httptools = new HttpTools();
		Contant.setURL(Contant.serverUrl);
        // URL_getFile is also set only by Awake, and the file id is written as a bare JSON number.
        // The string HttpTools.getFile returns is not passed on; this method returns "ok" whatever
        // getFile reports.
        httptools.getFile(Contant.URL_getFile, "?json={\"id\":" + fileID + "}",fileName);
        return "ok";
    }

    public static string http_getNotice()
    {

        // The ranking calls share one shape: fill the common ZBS fields, add any call-specific
        // fields, switch to serverUrlNew, then GET with the serialized object, e.g.
        // ?json={"uid":...,"gameUid":...,...}.
        JsonData json=new JsonData();
        setInitMyJsonDataZBS(json);
        
        string res = string.Empty;
        HttpTools httptools = new HttpTools();
        Contant.setURL(Contant.serverUrlNew);
        res = httptools.HttpGet(Contant.URL_getNotice, "?json="+ json.ToJson());
        return res;
    }

    public static string http_getMyTop()
    {

        JsonData json = new JsonData();
        setInitMyJsonDataZBS(json);

        string res = string.Empty;
        HttpTools httptools = new HttpTools();
        Contant.setURL(Contant.serverUrlNew);
        res = httptools.HttpGet(Contant.URL_getMyTop, "?json=" + json.ToJson());
        return res;
    }

    public static string http_getWorldTop()
    {

        JsonData json = new JsonData();
        setInitMyJsonDataZBS(json);

        string res = string.Empty;
        HttpTools httptools = new HttpTools();
        Contant.setURL(Contant.serverUrlNew);
        res = httptools.HttpGet(Contant.URL_getWorldTop, "?json=" + json.ToJson());
        return res;
    }


    public static string http_getNewName(string newName)
    {

        JsonData json = new JsonData();
        setInitMyJsonDataZBS(json);

        json["newName"] = newName;

        string res = string.Empty;
        HttpTools httptools = new HttpTools();
        Contant.setURL(Contant.serverUrlNew);
        res = httptools.HttpGet(Contant.URL_getNewName, "?json=" + json.ToJson());
        return res;
    }

    public static string http_getWinner()
    {
        JsonData json = new JsonData();
        setInitMyJsonDataZBS(json);

        string res = string.Empty;
        HttpTools httptools = new HttpTools();
        Contant.setURL(Contant.serverUrlNew);
        res = httptools.HttpGet(Contant.URL_getWinner, "?json=" + json.ToJson());
        return res;
    }

    public static string http_getPhoneNum(string phone)
    {

        JsonData json = new JsonData();
        setInitMyJsonDataZBS(json);

        json["tel"] = phone;

        string res = string.Empty;
        HttpTools httptools = new HttpTools();
        Contant.setURL(Contant.serverUrlNew);
        res = httptools.HttpGet(Contant.URL_getPhoneNum, "?json=" + json.ToJson());
        return res;
    }

    public static string http_getNewScore(string score,string cheat)
    {

        JsonData json = new JsonData();
        setInitMyJsonDataZBS(json);

        // Besides score and cheat, the upload adds the activity group id,
        // UIActivity.Instance.playerID as feijiID, a fixed vipLv of 0 and the current nickname.
        json["score"] = score;
        json["cheat"] = cheat;
        json["activityId"] = SDKControl.groupId;
        json["feijiID"] = UIActivity.Instance.playerID;
        json["vipLv"] = 0;
        json["nick"] = GameBean.nickName;

        string res = string.Empty;
        HttpTools httptools = new HttpTools();
        Contant.setURL(Contant.serverUrlNew);
        res = httptools.HttpGet(Contant.URL_getNewScore, "?json=" + json.ToJson());
        return res;
    }

    //道具增加规则
    public static string http_getQB()
    {

        // This call and getQQNum use the gid field layout and the serverUrl base.
        JsonData json = new JsonData();
        setInitMyJsonData(json);

        string res = string.Empty;
        HttpTools httptools = new HttpTools();
        Contant.setURL(Contant.serverUrl);
        res = httptools.HttpGet(Contant.URL_getQB, "?json=" + json.ToJson());
        return res;
    }

    //提交qq
    public static string getQQNum(string qqNum)
    {

        JsonData json = new JsonData();
        setInitMyJsonData(json);
        json["qqNum"] = qqNum;

        string res = string.Empty;
        HttpTools httptools = new HttpTools();
        Contant.setURL(Contant.serverUrl);
        res = httptools.HttpGet(Contant.URL_getQQNum, "?json=" + json.ToJson());
        return res;
    }
    /// <summary>
    /// common jsonData
    /// </summary> 
    public static void setInitMyJsonData(JsonData json)
    {
        json.Clear();
        json["uid"] = SDKControl.uid;
        json["gid"] = GameSystemController.Instance.gameUid;
        
        json["cid"] = SDKControl.cid;
        json["apkVer"] = SDKControl.ver;
        json["merchant"] = GameSystemController.Instance.carrier;

        json["groupId"] = SDKControl.groupId;
    }

    /// <summary>
    /// Sets the same fields as setInitMyJsonData, except that the game id goes under the key
    /// gameUid instead of gid.
    /// </summary>
    public static void setInitMyJsonDataZBS(JsonData json)
    {
        json.Clear();
        json["uid"] = SDKControl.uid;
        json["gameUid"] = GameSystemController.Instance.gameUid;

        json["cid"] = SDKControl.cid;
        json["apkVer"] = SDKControl.ver;
        json["merchant"] = GameSystemController.Instance.carrier;

        json["groupId"] = SDKControl.groupId;
    }

    /// <summary>
    /// Appends "type":value, with the value JSON-encoded by LitJson so that quotes and backslashes
    /// in st are escaped; isPoint adds the trailing comma. For example, put("a","x",true) then
    /// put("b","y",false) gives "a":"x","b":"y". The returned string is the whole buffer so far.
    /// </summary>
    public static string put(string type ,string st,bool isPoint){
        if (isPoint) {
            json += "\"" + type + "\"" + ":" + new JsonData(st).ToJson() + ",";
        } else {
            json += "\"" + type + "\"" + ":" + new JsonData(st).ToJson();
        }
        return json;
    }

    /// <summary>
    /// Appends st verbatim without quoting and always adds a comma, so put2 cannot supply the last
    /// field.
    /// </summary>
    public static string put2(string type ,string st){
            json += "\"" + type + "\"" + ":" + st + ",";
        
        return json;
    }

   
}
