// Stand-in for the game's HTTP server, on a loopback port: /<game>/user/<api>.do answers the api name and the json
// it received; getFile.do sends the file named by the id from the files folder; getCs.do sends the switch values.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

public static class GameServer
{
    public static HttpListener Start(int port, string filesFolder, string switches)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        listener.BeginGetContext(OnRequest, new object[] { listener, filesFolder, switches });
        return listener;
    }

    public static void Main(string[] args)
    {
        Start(int.Parse(args[0]), args[1], args.Length > 2 ? args[2] : string.Empty);
        Console.WriteLine("Game server on http://127.0.0.1:" + args[0]);
        System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
    }

    static void OnRequest(IAsyncResult result)
    {
        object[] state = (object[])result.AsyncState;
        HttpListener listener = (HttpListener)state[0];
        HttpListenerContext context;
        try
        {
            context = listener.EndGetContext(result);
        }
        catch (Exception)
        {
            return;
        }
        listener.BeginGetContext(OnRequest, state);
        try
        {
            Answer(context, (string)state[1], (string)state[2]);
        }
        catch (Exception)
        {
            context.Response.StatusCode = 400;
            context.Response.Close();
        }
    }

    static void Answer(HttpListenerContext context, string filesFolder, string switches)
    {
        string json = Uri.UnescapeDataString(context.Request.Url.Query.TrimStart('?'));
        if (context.Request.HttpMethod == "POST")
        {
            MemoryStream posted = new MemoryStream();
            context.Request.InputStream.CopyTo(posted);
            try { json = new UTF8Encoding(false, true).GetString(posted.ToArray()); }
            catch (DecoderFallbackException) { json = CodePagesEncodingProvider.Instance.GetEncoding("gb2312").GetString(posted.ToArray()); }
        }
        if (json.StartsWith("json="))
            json = json.Substring(5);
        Match api = Regex.Match(context.Request.Url.AbsolutePath, "^/([^/]+)/user/([^/]+)\\.do$");
        byte[] body;
        if (!api.Success)
        {
            context.Response.StatusCode = 404;
            body = new byte[0];
        }
        else if (api.Groups[2].Value == "getFile")
        {
            string id = JsonDocument.Parse(json).RootElement.GetProperty("id").ToString();
            body = File.ReadAllBytes(Path.Combine(filesFolder, Path.GetFileName(id)));
        }
        else if (api.Groups[2].Value == "getCs")
            body = Encoding.UTF8.GetBytes(switches);
        else
            body = JsonSerializer.SerializeToUtf8Bytes(new { game = api.Groups[1].Value, api = api.Groups[2].Value, json = json });
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }
}
