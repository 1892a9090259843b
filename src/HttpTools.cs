/*
 * Wraps HttpWebRequest in blocking helpers, each sending one request and returning the response
 * body as a string. Exceptions inside the try blocks are caught and turned into
 * {"error":"connectToServer","error_description":message}. Callers therefore receive text either
 * way and must look for the error key. Timeouts come from
 * GameSystemController.Instance.HttpTimeOut, read at request time. HttpGet and getFile concatenate
 * the query text onto the URL unchanged, so callers pass it already starting with ?.
 */
using UnityEngine;
using System;
using System.Net;
using LitJson;
using System.IO;
using System.Text;
using System.Net.NetworkInformation;

public class HttpTools
{
    /// <summary>
    /// Cookies live per instance, and only HttpPost attaches this container, so cookies carry over
    /// only between HttpPost calls on the same HttpTools object.
    /// </summary>
    CookieContainer cookie = new CookieContainer();

    /// <summary>  POST METHOD 
    /// </summary>  
    public string HttpPost(string Url, string postDataStr)
    {

        string retString = string.Empty;
        HttpWebRequest request = null;
        Stream requestStream = null;
        StreamWriter streamWriter = null;
        HttpWebResponse response = null;
        Stream responseStream = null;
        StreamReader streamReader = null;
        try
        {
            request = WebRequest.Create(Url) as HttpWebRequest;
            request.KeepAlive = false;
            request.Method = "POST";
            request.Timeout = 100000;
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength is the UTF-8 byte count. This matches the writer below only because
            // that writer is created without a byte-order mark; a BOM would add three bytes the
            // header does not count.
            request.ContentLength = Encoding.UTF8.GetByteCount(postDataStr);
            request.CookieContainer = cookie;
            // This replaces the 100000 ms set above, so the effective timeout is HttpTimeOut.
            request.Timeout = GameSystemController.Instance.HttpTimeOut;
            //设置提交表单的GET or POST
            requestStream = request.GetRequestStream();//获得RequestStream
            streamWriter = new StreamWriter(requestStream, new UTF8Encoding(false));
            streamWriter.Write(postDataStr);
            // Closing the writer flushes the body and closes the request stream, so the full
            // declared length has been sent before GetResponse is called.
            streamWriter.Close();
            response = request.GetResponse() as HttpWebResponse;
            response.Cookies = cookie.GetCookies(response.ResponseUri);
            responseStream = response.GetResponseStream();
            streamReader = new StreamReader(responseStream, Encoding.GetEncoding("utf-8"));
            retString = streamReader.ReadToEnd();
        }
        catch(Exception ex)
        {
            // Although this returns from inside catch, the finally block still runs and closes
            // whatever reader, stream and response were opened.
            return "{\"error\":\"connectToServer\",\"error_description\":\"" + ex.Message + "\"}";
        }
        finally
        {
            if (streamReader != null)
                streamReader.Close();
            if (responseStream != null)
                responseStream.Close();
            if (response != null)
                response.Close();
            if (response != null)
                response = null;
                if (request != null) 
                  request = null;
            if (requestStream != null) {
                requestStream = null;
            }
            if (streamWriter != null) {
                streamWriter = null;
            }
        }
        return retString;
    }

	public string HttpGet(string Url,string postDataStr)
	{
		string retString = string.Empty;
		HttpWebRequest request = null;
		HttpWebResponse response = null;
		Stream responseStream = null;
		StreamReader streamReader = null;
		try
		{
			 // postDataStr is appended as is, e.g. Url + "?json={...}"; nothing here URL-escapes
			 // it.
			 string newurl = Url + postDataStr;

			request = WebRequest.Create(newurl) as HttpWebRequest;
			request.KeepAlive = false;
			request.Method = "GET";
			request.ContentType = "text/html;charset=UTF-8";
			request.Timeout = GameSystemController.Instance.HttpTimeOut;
			retString = string.Empty;
			response = request.GetResponse() as HttpWebResponse;
			responseStream = response.GetResponseStream();
			streamReader = new StreamReader(responseStream, Encoding.GetEncoding("utf-8"));
			retString = streamReader.ReadToEnd();
		} 
		catch(Exception ex)
		{
			return "{\"error\":\"connectToServer\",\"error_description\":\"" + ex.Message + "\"}";
		}
		finally
		{
			if (streamReader != null)
				streamReader.Close();
			if (responseStream != null)
				responseStream.Close();
			if (response != null)
				response.Close();
			response = null;
			request = null;
		}
		return retString;
	}

	/// <summary>  HTTP HTTP HTTP HTTP 
    /// </summary> 
    public string httpPush(string url, string pushStr)
    {
        HttpWebRequest httpRequest = null;
        Stream reqStream = null;
        HttpWebResponse httpResponse = null;
        StreamReader streamReader = null;
        try
        {
            // Forces a garbage collection and raises the process-wide ServicePointManager
            // connection limit to 200 before each push. The limit change stays in effect for every
            // later request in the app.
            System.GC.Collect();
            ServicePointManager.DefaultConnectionLimit = 200;
            byte[] pushData = Encoding.UTF8.GetBytes(pushStr);
            httpRequest = WebRequest.Create(url) as HttpWebRequest;
            httpRequest.KeepAlive = false;
            httpRequest.Method = "POST";
            httpRequest.ContentType = "text/html;charset=UTF-8";
            httpRequest.Timeout = GameSystemController.Instance.HttpTimeOut;
            httpRequest.ContentLength = pushData.Length;
            // This second assignment replaces the text/html type, so the body goes out as a form
            // post.
            httpRequest.ContentType = "application/x-www-form-urlencoded";
            httpRequest.Credentials = CredentialCache.DefaultCredentials;
            reqStream = httpRequest.GetRequestStream();
            reqStream.Write(pushData, 0, pushData.Length);
            reqStream.Close();
            httpResponse = (HttpWebResponse)httpRequest.GetResponse();
            streamReader = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8);
            string resultStr =  streamReader.ReadToEnd();
            streamReader.Close();
            return resultStr;
        }
        catch (Exception ex)
        {
            // Besides returning the error JSON, a push failure is appended to the main
            // controller's loggerr text.
            BearMainController.s_bearMainController.loggerr += "\n 链接服务器异常： " + ex.Message;      
            return "{\"error\":\"connectToServer\",\"error_description\":\"" + ex.Message + "\"}";
        }
        finally {

            httpRequest = null;
            reqStream = null;
            if (httpResponse != null) {
                httpResponse.Close();
            }
            httpResponse = null;
            streamReader = null;
        }
    }

    /// <summary>
    /// Downloads the response into fileName under the local download directory, copying 2048 bytes
    /// at a time until Read returns 0. It returns "ok" on success or the error JSON.
    /// </summary>
    public string getFile(string url, string postDataStr, string fileName)
    {
        HttpWebRequest httpRequest = null;
        HttpWebResponse httpResponse = null;
        Stream reqStream = null;
        Stream respStream = null;
        try
        {
            httpRequest = WebRequest.Create(url + postDataStr) as HttpWebRequest;
            httpRequest.KeepAlive = false;
            httpRequest.Timeout = GameSystemController.Instance.HttpTimeOut;
            httpResponse = httpRequest.GetResponse() as HttpWebResponse;
            respStream = httpResponse.GetResponseStream();
            string path = string.Empty;
            path = GameDataController.s_gameDataController.localDataController.downLoadDatapath;

            // Both paths are normalized with GetFullPath, so a name containing .. or an absolute
            // path resolves outside the download directory, fails the prefix check and ends in the
            // catch as an error string. The trailing / on basePath stops a sibling folder that
            // shares the prefix from matching.
            string basePath = Path.GetFullPath(path + "/");
            string filePath = Path.GetFullPath(path + "/" + fileName);
            if (!filePath.StartsWith(basePath, StringComparison.Ordinal))
            {
                throw new IOException("Invalid file name: " + fileName);
            }

            // FileMode.Create replaces any existing file with the same name.
            reqStream = new FileStream(filePath, FileMode.Create);
            byte[] bufferBytes = new byte[2048];
            int i = respStream.Read(bufferBytes, 0, bufferBytes.Length);
            while (i > 0)
            {
                reqStream.Write(bufferBytes, 0, i);
                i = respStream.Read(bufferBytes, 0, bufferBytes.Length);
            }
            reqStream.Close();
            respStream.Close();
            httpResponse.Close();

            httpResponse = null;
            httpRequest = null;
        }
        catch (Exception ex)
        {
            if (reqStream != null)
                reqStream.Close();
            if (respStream != null)
                respStream.Close();
            if (httpResponse != null)
                httpResponse.Close();
            return "{\"error\":\"connectToServer\",\"error_description\":\"" + ex.Message + "\"}";
        }
        return "ok";
    }

    /// <summary>
    /// Posts a body encoded as gb2312, with ContentLength counted in the same encoding, and reads
    /// the reply as UTF-8. The start and end of the upload are logged both to the Unity console and
    /// to the main controller's loggerr.
    /// </summary>
    public string HttpPost22(string Url, string postDataStr)
    {
        Debug.LogError("开始上传存档");
        BearMainController.s_bearMainController.loggerr += "开始上传存档";

        try
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = Encoding.GetEncoding("gb2312").GetByteCount(postDataStr);
            Stream myRequestStream = request.GetRequestStream();
            StreamWriter myStreamWriter = new StreamWriter(myRequestStream, Encoding.GetEncoding("gb2312"));
            myStreamWriter.Write(postDataStr);
            myStreamWriter.Close();
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream myResponseStream = response.GetResponseStream();
            StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
            string retString = myStreamReader.ReadToEnd();
            myStreamReader.Close();
            myResponseStream.Close();
            return retString;
        }
        catch (Exception e) {
            Debug.LogError(e.Message);
            return "{\"error\":\"connectToServer\",\"error_description\":\"" + e.Message + "\"}";
        }
        finally
        {
            BearMainController.s_bearMainController.loggerr += "上传存档结束";
            Debug.LogError("上传存档结束");
        }
    }
}
