/*
 * Downloads one file over HTTP straight to disk and reports the outcome to
 * UpdateResourceBackground for a given AutoUpdateVo. AsyDownLoad takes the file name from the URL,
 * opens the target file and a "_#" marker file through WebReqState, and starts an asynchronous
 * request. ResponseCallback writes the body in 1024-byte chunks and closes every stream. When the
 * byte count matches Content-Length, it deletes the marker and calls loadItemOverHandler. Every
 * failure closes the files and calls loadItemErrorHandler.
 */
using System;
using System.Net;
using System.IO;
using UnityEngine;
using AssemblyCSharp;

internal class WebReqState {
    public const int BufferSize = 1024;
    public byte[] Buffer;
    public FileStream fs;
    public FileStream tmp;
    public Stream OrginalStream;
    public HttpWebResponse WebResponse;
    
    /// <summary>
    /// Both branches open the target with FileMode.Create, which truncates an existing file. The
    /// marker is created only when it does not exist yet; tmp then stays open until the download
    /// ends, and is null otherwise.
    /// </summary>
    public WebReqState(string path)
    {
        Buffer = new byte[BufferSize];
        if (File.Exists(path+"_#"))
        {
            fs = new FileStream(path, FileMode.Create);
        }
        else
        {
            fs = new FileStream(path, FileMode.Create);
            tmp = new FileStream(path + "_#", FileMode.Create);
        }
    }
   
   
}

public class HttpHelper{

	/// <summary>
	/// When true, log messages and error stack traces also go to NGUIDebug.
	/// </summary>
	public static bool isPrint = false;

    public AutoUpdateVo autoVO;

    private string assetName;

	private WebReqState reqState;

    private string path = null;

    private IAsyncResult result = null;

    public HttpHelper(string path, AutoUpdateVo vo)
    {
        this.path = path;
        autoVO = vo;
    }

	public void AsyDownLoad(string url){

		// Example: for a/b/c.dat the name is c.dat and the file goes to path/c.dat. A URL without
		// a slash uses the whole string, because LastIndexOf returns -1.
		assetName = url.Substring(url.LastIndexOf("/") + 1);
        reqState = new WebReqState(path + "/" + assetName);
		
		log(url);

        try
        {

            HttpWebRequest request = WebRequest.Create(url + UrlManager.getNewTime()) as HttpWebRequest;
            request.BeginGetResponse(new AsyncCallback(ResponseCallback), request);

        }catch(Exception ex){

            error(ex);
        }
	}
	
	void ResponseCallback(IAsyncResult ar)
	{
        HttpWebRequest request = (ar.AsyncState as HttpWebRequest);
        if (request == null) return;

        HttpWebResponse response = null;
        try
        {
            response = request.EndGetResponse(ar) as HttpWebResponse;
        }
        catch (Exception e)
        {
            error(e);
            return;
        }

        if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.PartialContent)
        {
            response.Close();
            error(new Exception("HttpStatusCode Error " + (int)response.StatusCode));
        }
        else
        {
            Stream responseStream = null;
            long tSize = response.ContentLength;
            long count = 0;
            try
            {
                responseStream = response.GetResponseStream();
                // The file was just truncated by FileMode.Create, so seeking to its end starts
                // writing at offset 0.
                reqState.fs.Seek(reqState.fs.Length, SeekOrigin.Begin);

                int size = responseStream.Read(reqState.Buffer, 0, WebReqState.BufferSize);

                log("start");
                while (size > 0)
                {
                    count += size;
                    reqState.fs.Write(reqState.Buffer, 0, size);
                    reqState.fs.Flush();

                    size = responseStream.Read(reqState.Buffer, 0, WebReqState.BufferSize);
                }
            }
            catch (Exception e)
            {
                // On a read or write failure, the network streams are closed here and error closes
                // the files.
                if (responseStream != null) responseStream.Close();
                response.Close();
                error(e);
                return;
            }

            response.Close();
            responseStream.Close();
            reqState.fs.Close();
            if (reqState.tmp != null) reqState.tmp.Close();

            log("end");
            // Only a body whose length matches Content-Length removes the marker. Otherwise the
            // marker stays on disk next to the partial file.
            if (count == tSize)
            {
                File.Delete(reqState.fs.Name + "_#");
                UpdateResourceBackground.loadItemOverHandler(autoVO);
            }
            else
            {
                error(new Exception("interrupt load"));
            }
        }

	}

	void log(string m)
	{
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            Debug.Log(m);
        }
        if (isPrint) NGUIDebug.Log(m);
	}

	/// <summary>
	/// Closes the target and marker files and passes autoVO to loadItemErrorHandler. It is also
	/// reached when creating or starting the request throws.
	/// </summary>
	void error(Exception ex)
	{
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            Debug.LogException(ex);
        }
        
        if (isPrint) NGUIDebug.Log(ex.StackTrace);
        reqState.fs.Close();
        if (reqState.tmp != null) reqState.tmp.Close();
        UpdateResourceBackground.loadItemErrorHandler(autoVO);
	}

}
