/*
 * Holds the game's server endpoint table as static strings shared by every request helper. Awake
 * fills the table from serverUrl, and setURL rebuilds most of it from any base address, so each
 * URL reflects whichever base was passed last. FHttp calls setURL before most requests, switching
 * between serverUrl and serverUrlNew. Paths are built by substituting an action name into a
 * "%s.do" template. In the Windows editor, Awake also fires the switch request and the notice
 * request at once.
 */
using UnityEngine;

public class Contant : MonoBehaviour
{
    public static string gameName = "JallenixGame";

    public static string gameZBS = "zbRank";
    
    public static string serverUrl = "http://203.0.113.10:8080";//线上老榜勿用
   public static string serverUrlLocal = "http://192.168.1.111:8085";//本地地址
    public static string serverUrlNew = "http://203.0.113.11:8080";//新数据榜线上
    public static int C_ADDMACHINE;//注册用户层
    /// <summary>
    /// Awake is the only place URL_getUpFiles and URL_getFile are set, since setURL does not touch
    /// them.
    /// </summary>
    private void Awake(){
        URL_DOWNURL = serverUrl + "/" + gameName + "/user";
        // Each endpoint below replaces %s with its action name; for example, addMachine gives
        // <base>/<gameName>/user/addMachine.do.
        URL_BASE = serverUrl + "/" + gameName + "/user/%s.do";
        URL_REG = URL_BASE.Replace("%s", "addMachine");
        URL_BASEDATA = URL_BASE.Replace("%s", "syncUser");
        URL_ONOFF = URL_BASE.Replace("%s", "getCs");
        URL_MAILLIST = URL_BASE.Replace("%s", "mailList");
        URL_CDK = URL_BASE.Replace("%s", "getCdKey");
        URL_getUpFiles = URL_BASE.Replace("%s", "getUpFiles");
        URL_getFile = URL_BASE.Replace("%s", "getFile");

		URL_BASEDATA = serverUrl + "/" + gameName + "/user/syncUser.do";
        URL_getNotice = URL_BASE.Replace("%s", "getNotice");
        URL_getMyTop = URL_BASE.Replace("%s", "myRank");
        URL_getWorldTop = URL_BASE.Replace("%s", "topRank");
		URL_getNewName = URL_BASE.Replace ("%s", "getNewName");

		
        URL_getWinner = URL_BASE.Replace("%s", "getWinner");
        URL_getPhoneNum = URL_BASE.Replace("%s", "getPhoneNum");

        URL_getNewScore = URL_BASE.Replace("%s", "upSorce");
        URL_getQB = URL_BASE.Replace("%s", "getQB");
        URL_getQQNum = URL_BASE.Replace("%s", "getQQNum");

        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            GameSystemController.Instance.getCs();
            FHttp.http_getNotice();
        }

    }

    /// <summary>
    /// Rebuilds endpoints from url. The account endpoints and getQB/getQQNum use the gameName path,
    /// while the notice, rank, name, prize, phone and score endpoints use the gameZBS path with
    /// their u_ action names. Here URL_DOWNURL leaves out the game name, unlike the value Awake
    /// builds.
    /// </summary>
    public static void setURL(string url) {
        URL_BASE = url + "/" + gameName + "/user/%s.do";
        URL_ZBS = url + "/" + gameZBS + "/user/%s.do";
        URL_DOWNURL = url + "/user/getFile.do";

        URL_REG = URL_BASE.Replace("%s", "addMachine");
        URL_BASEDATA = URL_BASE.Replace("%s", "syncUser");
        URL_ONOFF = URL_BASE.Replace("%s", "getCs");
        URL_MAILLIST = URL_BASE.Replace("%s", "mailList");
        URL_CDK = URL_BASE.Replace("%s", "getCdKey");

        URL_getNotice = URL_ZBS.Replace("%s", "u_getActivity");
        URL_getMyTop = URL_ZBS.Replace("%s", "u_myRank");
        URL_getWorldTop = URL_ZBS.Replace("%s", "u_topRank");
        URL_getNewName = URL_ZBS.Replace("%s", "getNewName");
        URL_getWinner = URL_ZBS.Replace("%s", "u_checkMyJiang");
        URL_getPhoneNum = URL_ZBS.Replace("%s", "u_upTel");
        URL_getNewScore = URL_ZBS.Replace("%s", "u_upSorce");
        URL_getQB = URL_BASE.Replace("%s", "getQB");

        URL_getQQNum = URL_BASE.Replace("%s", "getQQNum");
    }

    public static int C_SYNCDATA = 1;//同步数据
    public static int C_GETUPFILES = 2;//获取更新文件
    public static int C_ONOFF = 3;//获取开关

    public static string URL_ZBS;

	public static string URL_DOWNURL;
	public static string URL_BASE;

	public static string URL_REG;
    public static string URL_BASEDATA;
    public static string URL_ONOFF;
    public static string URL_MAILLIST;
    public static string URL_CDK;

    public static string URL_getUpFiles;
    public static string URL_getFile;

    public static string URL_getNotice;
    public static string URL_getMyTop;
    public static string URL_getWorldTop;
    public static string URL_getNewName;
    
    public static string URL_getWinner;
    public static string URL_getPhoneNum;
    

    public static string URL_getNewScore;
    public static string URL_getQB;
    public static string URL_getQQNum;
}
