/*
 * Downloads one FTP URL into an in-memory buffer and reports the result through delegates.
 * AsyDownLoad appends UrlManager.getNewTime() and starts an asynchronous request. ResponseCallback
 * accepts three FTP statuses, refills the MemoryStream from the start in 1024-byte chunks, and
 * calls onComplete when the byte count matches the response's ContentLength. Any failure is logged
 * on the Windows player, and onError is then handed to FrameTimerManager. reload reissues the last
 * URL.
 */
using System;
using System.Net;
using System.IO;
using UnityEngine;
using System.Text;


public class FtpHelper
{
    public delegate void CompleteDelegate(MemoryStream stream);

    public CompleteDelegate onComplete;

    public delegate void ErrorDelegate();

    public ErrorDelegate onError;

    public string param;

    private string url;

	private FtpWebResponse response;
	private Stream responseStream;

	public int loadedSize = 0;

    private MemoryStream stream = new MemoryStream();

    public void AsyDownLoad(string url,CompleteDelegate onComplete,ErrorDelegate onError) {

        this.onComplete = onComplete;
        this.onError = onError;
        AsyDownLoad(url);
    }

	public void AsyDownLoad(string url){

        try
		{
            this.url = url;

            log(url);

            FtpWebRequest request = WebRequest.Create(url+UrlManager.getNewTime()) as FtpWebRequest;
            // Copies the buffer's current length into the request. The download itself always
            // refills the buffer from offset 0.
            request.ContentLength = stream.Length;
            request.BeginGetResponse(new AsyncCallback(ResponseCallback), request);

        }catch(Exception ex){

            error(ex);
        }
	}
	
	void ResponseCallback(IAsyncResult ar)
	{
        FtpWebRequest request = (ar.AsyncState as FtpWebRequest);
        if (request == null) {
            return;
        }

        try
        {
            response = request.EndGetResponse(ar) as FtpWebResponse;
        }
        catch (Exception e)
        {
            error(e);
            return;
        }

        
        // Accepted codes are 200 (command OK), 150 (opening data connection) and 125 (data
        // connection already open). Any other code closes the response and is reported with its
        // number.
        if (response.StatusCode != FtpStatusCode.CommandOK && response.StatusCode != FtpStatusCode.OpeningData && response.StatusCode != FtpStatusCode.DataAlreadyOpen)
        {
            response.Close();
            error(new Exception("HttpStatusCode Error " + (int)response.StatusCode));
        }
        else
        {

            try 
            { 
				responseStream = response.GetResponseStream();
                // Unlike HttpHelper2, every response clears the buffer and loadedSize, so no
                // partial resume takes place.
                stream.SetLength(0);
                loadedSize = 0;
                stream.Seek(stream.Length, SeekOrigin.Begin);

				byte[] Buffer = new byte[1024];

				long tSize = response.ContentLength;
				long count = 0;
				int size = responseStream.Read(Buffer, 0, 1024);
				
				log("start"); 
				
				while (size > 0) { 
					count += size;
					loadedSize+=size;
					stream.Write(Buffer, 0, size);
					stream.Flush();
					
					size = responseStream.Read(Buffer, 0, 1024); 
				} 
				
				log("end");
                closeStream(); 
				// Success needs the bytes read to match response.ContentLength. Any other count is
				// reported as an interrupted load.
				if(count == tSize){
					stream.Close();
                    onComplete(stream);
                    stream.Dispose();
				} else{ 
					error(new Exception("interrupt load")); 
				} 
			} 
			catch(Exception e)
			{ 
				error(e); 
			}
		}
        

	}

    public byte[] getByte()
    {
        return stream.ToArray();
    }

    public string getText()
    {
        return Encoding.Default.GetString(getByte());
    }

    void log(string m)
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            Debug.Log(m);
        }
    }

    /// <summary>
    /// The exception is logged only in the Windows player. onError is still deferred through
    /// FrameTimerManager whenever it is set.
    /// </summary>
    void error(Exception ex)
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            Debug.LogException(ex);
        }
        if (onError != null) FrameTimerManager.getInstance().add(1,1, error);
    }
    void error()
    {
        onError();
    }

    public void reload()
    {
        AsyDownLoad(url);
    }

    public void closeStream()
    {
        response.Close();
        responseStream.Close();
    }

}
