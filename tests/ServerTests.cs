/*
 * Checks the HTTP side against the local GameServer. Contant builds endpoint URLs from a base,
 * FHttp and HttpTools post to them, and Sent reads the server's echo to get the game, api and JSON
 * payload each call produced. Several tests first point serverUrlNew at port 1 and make one rank
 * call, and still expect their later calls to reach the local server.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using LitJson;
using UnityEngine;
using Xunit;

public class ServerTests : GameTest
{
    [Fact]
    public void AwakeBuildsAddressesFromTheServerAndSetUrlMovesThem()
    {
        Build();
        // Build makes the addresses from ServerUrl, and setURL rebuilds them on a new host, under
        // JallenixGame for user APIs and under zbRank for rankings.
        Assert.Equal(ServerUrl + "/JallenixGame/user/addMachine.do", Contant.URL_REG);
        Assert.Equal(ServerUrl + "/JallenixGame/user/getFile.do", Contant.URL_getFile);
        Contant.setURL("http://host");
        Assert.Equal("http://host/JallenixGame/user/syncUser.do", Contant.URL_BASEDATA);
        Assert.Equal("http://host/zbRank/user/u_topRank.do", Contant.URL_getWorldTop);
        Assert.Equal("http://host/JallenixGame/user/getQQNum.do", Contant.URL_getQQNum);
    }

    [Fact]
    public void InTheEditorAwakeFetchesTheSwitches()
    {
        // In the editor, without a start frame, the "1,2,3" switches the server was started with
        // already fill isOn, and the remaining entries stay 0.
        Build(RuntimePlatform.WindowsEditor, false);
        Assert.Equal(new[] { 1, 2, 3, 0 }, MarketingController.Instance.isOn[..4]);
    }

    [Fact]
    public void AddMachineRegistersTheDevice()
    {
        Build();
        Contant.serverUrlNew = "http://127.0.0.1:1";
        FHttp.http_getMyTop();
        // The answer is the server's echo, so the posted fields can be read back. The model comes
        // from SystemInfo and not from the m argument.
        JsonData sent = Sent(FHttp.addMachine("g1", "c1", "v1", "icc", "imei", "imsi", "cm", "os", "m", "mac", "ip", "aid", "brand", "u1"), "JallenixGame", "addMachine");
        Assert.Equal("icc", (string)sent["iccid"]);
        Assert.Equal(SystemInfo.deviceModel, (string)sent["model"]);
        Assert.Equal("u1", (string)sent["uid"]);
    }

    [Fact]
    public void PushLocalBeanPostsTheSaveWithTagAsJson()
    {
        Build();
        // The tag string arrives as nested JSON, not as a string, while the quoted nickname keeps
        // its quotes.
        JsonData sent = Sent(FHttp.pushLocalBean("100", "3", "5", "\"熊\"", "g", "u", "c", "{\"lv\":[1,2]}", "r"), "JallenixGame", "syncUser");
        Assert.Equal("\"熊\"", (string)sent["nickname"]);
        Assert.Equal(2, (int)sent["tag"]["lv"][1]);
        Assert.Equal("c", (string)sent["channel"]);
    }

    [Fact]
    public void MailGiftCodeAndUpdateListAskTheirApis()
    {
        Build();
        Contant.serverUrlNew = "http://127.0.0.1:1";
        FHttp.http_getMyTop();
        Assert.Equal("m1,m2", (string)Sent(FHttp.mailList("g", "u", "m1,m2"), "JallenixGame", "mailList")["mails"]);
        // A quote inside the key must survive the JSON encoding.
        Assert.Equal("K\"EY", (string)Sent(FHttp.getCDKey("g", "K\"EY", "u"), "JallenixGame", "getCdKey")["key"]);
        Assert.Equal("1.0", (string)Sent(FHttp.httpGetVersionWithPost("c", "2.0", "g", "1.0"), "JallenixGame", "getUpFiles")["oldVer"]);
    }

    [Fact]
    public void SwitchesFromTheServerGoIntoMarketing()
    {
        Build();
        Contant.serverUrlNew = "http://127.0.0.1:1";
        FHttp.http_getMyTop();
        // GetOnOffValue returns the server's switch text, and getCs copies it into isOn.
        Assert.Equal("1,2,3", FHttp.GetOnOffValue("c", "v", "g", "m"));
        GameSystemController.Instance.getCs();
        Assert.Equal(new[] { 1, 2, 3 }, MarketingController.Instance.isOn[..3]);
    }

    [Fact]
    public void DownloadedFileKeepsItsBytesAndStaysInItsFolder()
    {
        Build();
        // File 5 in FilesFolder must arrive byte for byte in downLoadDatapath, including the byte
        // 200 above the ASCII range. A name containing ".." must not create a file outside that
        // folder.
        File.WriteAllBytes(Path.Combine(FilesFolder, "5"), new byte[] { 0, 200, 7 });
        FHttp.httpGetFile(5, "save.dat");
        string folder = main.GameDataControllerMemory.localDataController.downLoadDatapath;
        Assert.Equal(new byte[] { 0, 200, 7 }, File.ReadAllBytes(Path.Combine(folder, "save.dat")));
        FHttp.httpGetFile(5, "../x");
        Assert.False(File.Exists(Path.Combine(folder, "../x")));
        // This listener announces a Content-Length of 9, sends 2 body bytes and then closes.
        // getFile must return an error JSON, and opening part.dat with FileShare.None proves the
        // writer released the file.
        TcpListener broken = new TcpListener(IPAddress.Loopback, 0);
        broken.Start();
        Task.Run(() => { using TcpClient client = broken.AcceptTcpClient(); client.GetStream().Read(new byte[4096]); client.GetStream().Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 9\r\n\r\nab")); });
        Assert.StartsWith("{\"error\"", new HttpTools().getFile("http://127.0.0.1:" + ((IPEndPoint)broken.LocalEndpoint).Port + "/", "", "part.dat"));
        new FileStream(Path.Combine(folder, "part.dat"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        broken.Stop();
    }

    [Fact]
    public void ActivityAndRankingGoToTheRankGameWithTheCommonFields()
    {
        Build();
        UIActivity.Instance.playerID = 2;
        GameBean.nickName = "nick";
        GameObject.Find("SDKControl").SendMessage("setCarrier", "3");
        // Each rank call pairs with its api name. All of them must carry the device uid, gameUid
        // 1, channel wx80000000 and the carrier 3 set just before.
        string[] answers = { FHttp.http_getNotice(), FHttp.http_getMyTop(), FHttp.http_getWorldTop(), FHttp.http_getNewName("n"), FHttp.http_getWinner(), FHttp.http_getPhoneNum("138"), FHttp.http_getNewScore("99", "0") };
        string[] apis = { "u_getActivity", "u_myRank", "u_topRank", "getNewName", "u_checkMyJiang", "u_upTel", "u_upSorce" };
        for (int i = 0; i < apis.Length; i++)
        {
            JsonData sent = Sent(answers[i], "zbRank", apis[i]);
            Assert.Equal(SDKControl.uid + "/1/wx80000000/3", sent["uid"] + "/" + sent["gameUid"] + "/" + sent["cid"] + "/" + sent["merchant"]);
        }
        Assert.Equal("n", (string)Sent(answers[3], "zbRank", "getNewName")["newName"]);
        Assert.Equal("138", (string)Sent(answers[5], "zbRank", "u_upTel")["tel"]);
        JsonData score = Sent(answers[6], "zbRank", "u_upSorce");
        Assert.Equal("99/2/nick", score["score"] + "/" + score["feijiID"] + "/" + score["nick"]);
    }

    [Fact]
    public void ItemRulesAndQQGoToTheGameWithTheCommonFields()
    {
        Build();
        Assert.Equal("1", (string)Sent(FHttp.http_getQB(), "JallenixGame", "getQB")["gid"]);
        JsonData sent = Sent(FHttp.getQQNum("12345"), "JallenixGame", "getQQNum");
        Assert.Equal("12345/" + SDKControl.uid, sent["qqNum"] + "/" + sent["uid"]);
    }

    [Fact]
    public void HttpToolsPostFormsAndAnswerAnErrorWithoutAServer()
    {
        Build();
        HttpTools tools = new HttpTools();
        // Form bodies from HttpPost and HttpPost22 reach the server, and a non-ASCII value comes
        // back unchanged. Against a closed port, both post and get answer with a connectToServer
        // error JSON instead of throwing.
        Assert.Equal(1, (int)Sent(tools.HttpPost(ServerUrl + "/JallenixGame/user/a.do", "json={\"a\":1}"), "JallenixGame", "a")["a"]);
        Assert.Equal("熊", (string)Sent(tools.HttpPost22(ServerUrl + "/JallenixGame/user/b.do", "json={\"b\":\"熊\"}"), "JallenixGame", "b")["b"]);
        Assert.StartsWith("{\"error\":\"connectToServer\"", tools.HttpPost("http://127.0.0.1:1/x", "json={}"));
        Assert.StartsWith("{\"error\":\"connectToServer\"", tools.HttpGet("http://127.0.0.1:1/x", "?json={}"));
    }
}
