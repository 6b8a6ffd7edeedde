/*
 * Picks a server directory for the current channel, decides whether the code bundles must be
 * downloaded, then loads four assemblies from asset bundles before handing off to SDKLogo. Start
 * fetches res_path.txt, and GetResPath combines that text with the channel ID from
 * ReceiveChannelID. On the Windows editor and Android, Next then starts the version chain:
 * packaged version, server version, stored local version, a download of all four bundles when the
 * server is newer, and a load of each bundle in the same fixed order. Coroutines and Update share
 * the WWW fields, loadFileTime and the retry counters. A non-null WWW field marks a request in
 * flight, and Update times it out against the same budgets the coroutines spend on errors.
 */
using System;
using UnityEngine;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

//游戏开始  
/// <summary>  
/// 启动时先加载 res_path 确定渠道对应的服务器目录
/// 版本号比较：包内 unPackageVersion.txt、服务器 version_android.txt、本地 persistentDataPath + "/codeVersion.txt"
/// 服务器版本较高时下载 dll 到本地，然后加载 dll
/// </summary>  
public class CodeUpdate : MonoBehaviour {  
	/// <summary>
	/// The channel ID may arrive before or after res_path.txt, so loadResPath and ReceiveChannelID
	/// each check whether the other has already happened.
	/// </summary>
	void Start () 
	{
		DebugManager.EnableLog = false;
		AssemblyCSharp.TimeUtil.init();
		SDKPlatform.Init ();
		StartCoroutine(loadResPath());
	}
	/// <summary>
	/// Seconds a request may run before Update abandons and retries it, measured from the shared
	/// loadFileTime that each loader resets when it makes its request.
	/// </summary>
	public const float INLAY_VERSION_TIMEOUT = 6.0f;//加载超时限制时间
	public const float SERVER_VERSION_TIMEOUT = 6.0f;//加载超时限制时间
	public const float LOCAL_VERSION_TIMEOUT = 6.0f;//加载超时限制时间
	public const float DLL_TIMEOUT = 60.0f;//加载超时限制时间
	public const float LOCAL_DLL_TIMEOUT = 5.0f;//加载超时限制时间
	
	/// <summary>
	/// The four code bundles, in the order they are both downloaded and loaded; each holds a
	/// TextAsset, named like the file without ".unity3d", whose bytes are an assembly.
	/// </summary>
	private const string PROTOUF_NET = "protobuf-net.unity3d";//Dll更新文件
	private const string PROTOBUF_SERIA = "ProtobufSerializer.unity3d";//Dll更新文件
	private const string MESSAGE_PROTOBUF = "message_protobuf.unity3d";//Dll更新文件
	private const string WORK = "work.unity3d";//Dll更新文件
	
	private const string RES_PATH = "/res_path.txt";
	private string dll_local_url = "";
	private string serverVersionPath = "";
	/// <summary>
	/// Versions compared as longs: server from version_android.txt, local from codeVersion.txt,
	/// inlay from the packaged unPackageVersion.txt; 0 means not read.
	/// </summary>
	private long dllServerVersion = 0;  
	private long dllLocalVersion = 0;
	private long dllLocalInlayVersion = 0;
	private string localVersionFile = ""; 
	private string packageUrl = "";
	/// <summary>
	/// Retry budgets shared by the coroutine error paths and Update's timeouts; reStart resets them
	/// to these values. LocalServer covers the server version file and loadLacalMaxCount the local
	/// version file.
	/// </summary>
	private int loadInlayVersionMaxCount = 10;
	
	private float loadFileTime = 0.0f;//加载文件的时间
	private int loadLocalDllMaxcount = 5;
	private int LocalServer = 10;
	private int loadLacalMaxCount = 5;
	private int loadDllMaxCount = 5;
	/// <summary>
	/// Count of bundles already downloaded, from 0 to 4; Update turns it into a percentage and
	/// treats 4 as finished.
	/// </summary>
	private int loadServerFileIndex = 0;
	/// <summary>
	/// The file whose request is in flight, so that Update can restart the same file after a
	/// timeout.
	/// </summary>
	private string currentFileName = "";
	
	/// <summary>
	/// True only while the download chain runs; it gates Update's progress display and its 60
	/// second timeout.
	/// </summary>
	private bool loadDllBegin = false;
	private int currentValue = 0;
	
	private string resPathData;
	/// <summary>
	/// Carriage returns are stripped so that GetResPath can split on '\n' alone. Next runs whether
	/// or not the channel ID is known yet. Any error restarts this coroutine with no retry limit.
	/// </summary>
	IEnumerator loadResPath()
	{
		string url = UrlManager.GetServerFilePath(RES_PATH)+UrlManager.getNewTime();
		int i;
		i = url.LastIndexOf("/");	
		if (i >= 0) {
			var s = url.Substring (i, url.Length - i);
			UnityEngine.Debug.Log ("Resources:" + s.Substring (s.IndexOf ("."))); 
		} else {
			UnityEngine.Debug.Log("开始加载RES_PATH:" + url);
		}
		WWW www = new WWW (url);
		yield return www;
		if (www.isDone && www.error == null) {  
			resPathData = www.text;	
			resPathData = resPathData.Replace("\r","");
			UnityEngine.Debug.Log("resPathData:" + resPathData);
			UnityEngine.Debug.Log("SDKPlatform.ChannelID:" + SDKPlatform.ChannelID);
			if (SDKPlatform.ChannelID != null)//说明流程已经走到receiveSDK
				GetResPath();
			Next();
		}else {
			UnityEngine.Debug.Log("加载RES_PATH出错:" + www.error);
			StopCoroutine("loadResPath");
			StartCoroutine(loadResPath());
		}
	}
	
	/// <summary>
	/// Expects "channel id" separated by a space: the first word becomes ServerConfig.channel, and
	/// the second becomes the channel ID and, parsed as an int, ServerConfig.market. Fewer than two
	/// words or a non-numeric ID throws.
	/// </summary>
	public void ReceiveChannelID(string channelInfo)
	{
		string[] strChannel = channelInfo.Split(' ');
		SDKPlatform.ChannelID = strChannel[1];
		ServerConfig.channel = strChannel[0];
		ServerConfig.market = Int32.Parse(SDKPlatform.ChannelID);
		SDKInterface.Print("channelInfo: "+ ServerConfig.channel+","+ ServerConfig.market);
		
		if(resPathData!=null)
		{
			GetResPath();
			Next();
		}
	}
	
	/// <summary>
	/// Each line is "channel,dir" or "channel,dir,version"; lines with any other field count are
	/// ignored. A two-field line applies only while serverRootPath is empty, so the first match
	/// wins. A three-field line applies whenever its version equals SHOW_VERSION and overrides
	/// earlier matches. A directory of "0" never applies. Example: ChannelID "12" with lines "12,a"
	/// then "12,b" gives "/a".
	/// </summary>
	private void GetResPath() {
		string[] rubbish = resPathData.Split('\n');
		for(int i=0;i<rubbish.Length;i++)
		{
			if(rubbish[i]==null)continue;
			string[] param = rubbish[i].Split(',');
			switch(param.Length)
			{
			case 2:
			case 3://渠道号,目录[,版本号]
				if(SDKPlatform.ChannelID == param[0] && (param.Length==2?String.IsNullOrEmpty(UrlManager.serverRootPath):(param[2]==AssemblyCSharp.Version.SHOW_VERSION)) && param[1]!="0")
				{
					UrlManager.serverRootPath = "/" + param[1];
				}
				break;
			}
		}
	}
	
	void Next()
	{
			UnityEngine.Debug.Log("UrlManager.serverRootPath==>"+UrlManager.serverRootPath);
		// With serverRes set, and on platforms other than the Windows editor and Android, version
		// checks and code loading are skipped and SDKLogo takes over at once.
		if(UrlManager.serverRes)
			gotoAutoUpdate();
		else  {
			if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.Android)
			{
				dll_local_url = UrlManager.ResourcesRootPath("") + "/";
				localVersionFile = UrlManager.ResourcesRootPath("")+"/codeVersion.txt";
				packageUrl = UrlManager.GetInlayFilePath("unPackageVersion.txt");
				LoadingScreen.getInstance().show(2,100);
				LoadingScreen.getInstance().setPrgress(Lang.getValue("105012"),0,true);
				// The folder is created up front so that the later writes of codeVersion.txt and
				// the bundles have somewhere to go.
				if(!Directory.Exists(UrlManager.ResourcesRootPath("")))
					Directory.CreateDirectory(UrlManager.ResourcesRootPath(""));
				Invoke("delayLoad",1);
			}
			else
			{
				gotoAutoUpdate();
			}
		}
	}
	
	//延迟加载
	void delayLoad()
	{
		StartCoroutine(loadInlayVersion());
	}
	
	void loadServerVersion()
	{
		serverVersionPath = UrlManager.GetServerFilePath("/version_android.txt");
		StartCoroutine(loadServerVersionScript());
	}
	IEnumerator loadInlayVersion()
	{
		loadFileTime = Time.realtimeSinceStartup;
		
		WWW filewww = new WWW(packageUrl);
		// Publishing the request lets Update abandon it after INLAY_VERSION_TIMEOUT.
		loadInlayVersionWww = filewww;
		yield return filewww;
		
		if(filewww.isDone && filewww.error == null)
		{
			string[] versionArr = filewww.text.Split(new char[]{'\n'});
			loadInlayVersionWww = null;
			string version = "";
			// The version sits on the second line as "key=value", and everything after the first
			// '=' is parsed. A one-line file skips straight to loading the bundles; a second line
			// without '=' starts nothing further.
			if(versionArr.Length>1){
			version = versionArr[1];
			int i = version.IndexOf("=");
				if(i>=0)
				{
					dllLocalInlayVersion = long.Parse(version.Substring(i+1));//比对版本号
					loadServerVersion();
				}
			}else{
				gotoNextScene();
			}
		}
		else 
		{
			loadInlayVersionWww = null;
			// Ten attempts in all, shared with Update's timeouts; after that, the bundles load
			// without any version data.
			loadInlayVersionMaxCount--;
			if(loadInlayVersionMaxCount<=0)
			{
				gotoNextScene();
			}
			else
			{
				StartCoroutine(loadInlayVersion());
			}
		}
	}
	
	void gotoAutoUpdate()
	{
		// Ends this component's work: the loading screen goes away and SDKLogo is attached to the
		// same object.
		LoadingScreen.getInstance().dispose();	
		gameObject.AddComponent<SDKLogo>();	
	}
	
	void gotoNextScene()
	{
		StartCoroutine(loadLocalDll(PROTOUF_NET));
	}
	
	WWW loadInlayVersionWww;
	WWW localDllWww;
	IEnumerator loadLocalDll(string fileName)
	{
		// Downloaded bundles are used only when the stored version is newer than the packaged one
		// and all four files exist; otherwise the package's lyResources folder is used. Example:
		// inlay 5 and local 7 with WORK missing gives the packaged copy.
		if(dllLocalVersion > dllLocalInlayVersion)
		{
			dll_local_url = UrlManager.ResourcesRootPath("") + "/";
			if(File.Exists(dll_local_url+PROTOUF_NET) &&
			   File.Exists(dll_local_url+PROTOBUF_SERIA) &&
			   File.Exists(dll_local_url+MESSAGE_PROTOBUF) &&
			   File.Exists(dll_local_url+WORK))
			{
				dll_local_url = "file://" + UrlManager.ResourcesRootPath("") + "/";
			}
			else
			{
				dll_local_url = UrlManager.GetInlayFilePath("lyResources/");
			}
		}
		else
		{
			dll_local_url = UrlManager.GetInlayFilePath("lyResources/");
		}
		loadFileTime = Time.realtimeSinceStartup;
		currentFileName = fileName;
		localDllWww = new WWW(dll_local_url + fileName);
		yield return localDllWww;
		if(localDllWww.isDone && localDllWww.error == null)
		{
			// The assembly bytes come from the TextAsset named like the file without ".unity3d".
			TextAsset t = localDllWww.assetBundle.Load(fileName.Replace(".unity3d",""), typeof(TextAsset)) as TextAsset;
			if(fileName==PROTOUF_NET)
			{
				SceneData.protoBuff1 = Assembly.Load(t.bytes); 
				
				// Each success refills the retry budget, resets the timer and releases the bundle
				// before the next file starts.
				loadLocalDllMaxcount = 5;
				StopCoroutine("loadLocalDll");
				loadFileTime = Time.realtimeSinceStartup;
				localDllWww.assetBundle.Unload(false);
				localDllWww.Dispose();
				// This must come before StartCoroutine, because the next loadLocalDll runs up to
				// its yield at once and stores its new request here. Clearing the field afterwards
				// would hide that request from Update's timeout.
				localDllWww = null; 				
				StartCoroutine(loadLocalDll(PROTOBUF_SERIA));
				LoadingScreen.getInstance().setPrgress(string.Format(Lang.getValue("105013"),25),25,true);
			}
			else if(fileName == PROTOBUF_SERIA)
			{
				SceneData.protoBuff2 = Assembly.Load(t.bytes);
				
				loadLocalDllMaxcount = 5;
				StopCoroutine("loadLocalDll");
				loadFileTime = Time.realtimeSinceStartup;
				localDllWww.assetBundle.Unload(false);
				localDllWww.Dispose();
				localDllWww = null;
				
				StartCoroutine(loadLocalDll(MESSAGE_PROTOBUF));
				LoadingScreen.getInstance().setPrgress(string.Format(Lang.getValue("105013"),50),50,true);
			}
			else if(fileName == MESSAGE_PROTOBUF)
			{
				SceneData.protoBuff3 = Assembly.Load(t.bytes);
				
				loadLocalDllMaxcount = 5;
				StopCoroutine("loadLocalDll");
				loadFileTime = Time.realtimeSinceStartup;
				localDllWww.assetBundle.Unload(false);
				localDllWww.Dispose();
				localDllWww = null;
				
				StartCoroutine(loadLocalDll(WORK));
				LoadingScreen.getInstance().setPrgress(string.Format(Lang.getValue("105013"),75),75,true);
			}
			else if(fileName == WORK)
			{
				SceneData.assembly = Assembly.Load(t.bytes);
				localDllWww.assetBundle.Unload(false);
				localDllWww.Dispose();
				localDllWww = null;
				LoadingScreen.getInstance().setPrgress(string.Format(Lang.getValue("105013"),100),100,true);
				// The last bundle is the main assembly; SDKLogo is attached half a second after
				// the bar shows 100.
				Invoke("gotoAutoUpdate",0.5f);
			}
			
		}
		else
		{
			localDllWww = null;
			loadLocalDllMaxcount--;
			// Five failures on one file restart the whole chain through reStart instead of giving
			// up.
			if(loadLocalDllMaxcount<=0)
			{
				reStart();
			}
			else
			{
				StopCoroutine("loadLocalDll");
				StartCoroutine(loadLocalDll(fileName));
			}			
		}
	}
	
	/// <summary>
	/// Refills every retry budget and reruns the chain from the packaged version file one second
	/// later; stored versions are kept until they are read again.
	/// </summary>
	void reStart()
	{
		dll_local_url = UrlManager.ResourcesRootPath("") + "/";
		loadLocalDllMaxcount = 5;
		loadInlayVersionMaxCount = 10;
		LocalServer = 10;
		loadDllMaxCount = 5;
		loadLacalMaxCount = 5;
		Invoke("delayLoad",1);
	}
	
	IEnumerator loadServerVersionScript()
	{
		loadFileTime = Time.realtimeSinceStartup;
		WWW filewww = new WWW(serverVersionPath+UrlManager.getNewTime());
		loadServerVersionWww = filewww;
		yield return filewww;
		
		if(filewww.isDone && filewww.error == null)
		{
			string[] versionArr = filewww.text.Split(new char[]{'\n'});
			loadServerVersionWww = null;
			string version;
			// The version sits on the third line as "name=version=other", and the second field is
			// parsed, so "codePackage=2013120600009=3" gives 2013120600009. Every outcome
			// continues to loadLocalDllVersion; a missing line leaves dllServerVersion at 0, which
			// a non-negative version never falls below, so nothing is downloaded.
			if(versionArr.Length>2)
			{
				version = versionArr[2];
				//codePackage=2013120600009=3
				string[] arr = version.Split(new char[]{'='});
				if(arr.Length>=2){
					dllServerVersion = long.Parse(arr[1]);//比对版本号
					
					loadLocalDllVersion();
				}else{
					loadLocalDllVersion();
				}
			}else{
				loadLocalDllVersion();
			}
		}
		else 
		{
			loadServerVersionWww = null;
			LocalServer--;
			if(LocalServer<=0)
			{
				loadLocalDllVersion();
			}
			else
			{
				StopCoroutine("loadServerVersionScript");
				StartCoroutine(loadServerVersionScript());
			}
		}
	}
	
	WWW loadServerVersionWww;
	WWW dllLocalVersionWww;
	WWW dllwww;
	/// <summary>
	/// Without codeVersion.txt the packaged version is compared with the server's directly. A newer
	/// server starts the downloads; otherwise the server version is recorded and the bundles load.
	/// </summary>
	void loadLocalDllVersion()
	{
		if(File.Exists(localVersionFile))
		{
			StartCoroutine(loadDllScript());
		}
		else
		{
			if(dllLocalInlayVersion < dllServerVersion){
				loadDllBegin = true;
				StartCoroutine(loadServerDllToLocalScript(PROTOUF_NET));	
			}else{
				saveVersion();
				//直接进游戏
				gotoNextScene();
			}
		}
	}
	
	void saveVersion()
	{
		FileStream fs;
		// Both branches open with FileMode.Create, which truncates the file, so it ends up holding
		// only dllServerVersion as decimal text, which may be 0.
		if(!File.Exists(localVersionFile))//如果文件不存在
		{
			//创建文件 
			fs=new FileStream(localVersionFile,FileMode.Create); 
		}else
		{
			//创建读写文件流 
			fs=new FileStream(localVersionFile,FileMode.Create,FileAccess.Write); 
		} 
		StreamWriter sw=new StreamWriter(fs);//创建文件操作流 
		//写入文件内容 
		sw.Write(dllServerVersion + "");
		sw.Close();
		fs.Close();
	}
	
	IEnumerator loadDllScript()
	{
		loadFileTime = Time.realtimeSinceStartup;
		WWW filewww = new WWW("file://"+localVersionFile);
		dllLocalVersionWww = filewww;
		yield return filewww;
		
		if(filewww.isDone && filewww.error == null)
		{
			// The whole text is parsed as one long, and text that is not a plain number makes
			// long.Parse throw.
			dllLocalVersion = long.Parse(filewww.text);//比对版本号
			
			dllLocalVersionWww = null;
			checkVersion();
		}
		else 
		{
			dllLocalVersionWww = null;
			loadLacalMaxCount --;
			// Once the attempts run out, loading goes ahead with dllLocalVersion unread.
			if(loadLacalMaxCount<=0)
			{
				gotoNextScene();
			}
			else
			{					
				StopCoroutine("loadDllScript");
				StartCoroutine(loadDllScript());
			}
		}
	}
	
	void checkVersion()
	{
		if(dllLocalVersion < dllServerVersion)
		{
			loadDllBegin = true;
			StartCoroutine(loadServerDllToLocalScript(PROTOUF_NET));
		}
		else
		{
			// The version is written only when the server value was read, so a failed fetch (0)
			// keeps the stored number. Example: local 7 and server 0 keep 7. A local value above a
			// non-zero server value is overwritten with the lower number.
			if(dllServerVersion > 0)
				saveVersion();
			//直接进游戏
			gotoNextScene();
		}
	}
	
	IEnumerator loadServerDllToLocalScript(string fileName)
	{
		loadFileTime = Time.realtimeSinceStartup;
		currentFileName = fileName;
		WWW currentDllWww = new WWW(UrlManager.GetServerFilePath("/" + fileName)+UrlManager.getNewTime());
		// dllwww always holds the newest download request, because Update replaces it on timeout;
		// an older coroutine that resumes afterwards exits at the next check.
		dllwww = currentDllWww;
		yield return currentDllWww;
		if(dllwww != currentDllWww) yield break;
		// An empty body counts as a failure; any existing copy is deleted before the new bytes are
		// written.
		if(dllwww.isDone && dllwww.error == null && dllwww.bytes.Length>0)
		{
			dll_local_url = UrlManager.ResourcesRootPath("") + "/";
			if(File.Exists(dll_local_url+fileName))
			{
				File.Delete(dll_local_url+fileName);
			}
			dll_local_url = dll_local_url.Replace("file://","");
			File.WriteAllBytes(dll_local_url+fileName,dllwww.bytes);
			dllwww.Dispose();
			// Cleared before the next file starts, because that coroutine stores its request in
			// dllwww before yielding.
			dllwww = null;
			if(fileName==PROTOUF_NET)
			{
				loadDllMaxCount = 5;
				StopCoroutine("loadServerDllToLocalScript");
				loadFileTime = Time.realtimeSinceStartup;
				loadServerFileIndex = 1;
				StartCoroutine(loadServerDllToLocalScript(PROTOBUF_SERIA));
			}
			else if(fileName == PROTOBUF_SERIA)
			{
				loadDllMaxCount = 5;
				StopCoroutine("loadServerDllToLocalScript");
				loadFileTime = Time.realtimeSinceStartup;
				loadServerFileIndex = 2;
				StartCoroutine(loadServerDllToLocalScript(MESSAGE_PROTOBUF));
			}
			else if(fileName == MESSAGE_PROTOBUF)
			{
				loadDllMaxCount = 5;
				StopCoroutine("loadServerDllToLocalScript");
				loadFileTime = Time.realtimeSinceStartup;
				loadServerFileIndex = 3;
				StartCoroutine(loadServerDllToLocalScript(WORK));
			}
			else if(fileName == WORK)
			{	
				// Reaching 4 ends the chain; Update notices this, saves the version and starts
				// loading.
				loadServerFileIndex = 4;
			}			
		}
		else
		{
			loadDllMaxCount--;
			if(loadDllMaxCount<=0)
			{
				gotoNextScene();
			}
			else
			{
				StopCoroutine("loadServerDllToLocalScript");
				StartCoroutine(loadServerDllToLocalScript(fileName));
			}
		}
	}
	
	void Update()
	{
		if(loadDllBegin)
		{
			// Example: two files done gives 2 / 4.0 * 100 = 50.
			currentValue = (int)(loadServerFileIndex/4.0*100);
			if(currentValue>=100)
			currentValue = 100;
			LoadingScreen.getInstance().setPrgress(string.Format(Lang.getValue("105014"),currentValue),currentValue,true);			
			if(loadServerFileIndex >= 4){
				loadDllBegin = false;
				// The version is saved and copied into dllLocalVersion before loading, so that
				// loadLocalDll can choose the downloaded files when they are newer than the
				// packaged ones.
				saveVersion();
				dllLocalVersion = dllServerVersion;
				gotoNextScene();
				return;
			}
			
			// A file that runs over 60 seconds spends one of the five attempts the coroutine also
			// uses.
			if(Time.realtimeSinceStartup - loadFileTime > DLL_TIMEOUT && loadServerFileIndex<4)
			{
				loadDllMaxCount --;
				if(loadDllMaxCount<=0)
				{
					loadDllBegin = false;
					gotoNextScene();
				}
				else
				{
					dllwww.Dispose();
					dllwww = null;
					StopCoroutine("loadServerDllToLocalScript");
					StartCoroutine(loadServerDllToLocalScript(currentFileName));
				}
			}
			
		}
		// 清单文件
		if(loadInlayVersionWww != null)
		{
			if(Time.realtimeSinceStartup - loadFileTime > INLAY_VERSION_TIMEOUT)
			{
				loadInlayVersionMaxCount --;
				if(loadInlayVersionMaxCount<=0)
				{
					loadInlayVersionWww = null;
					gotoNextScene();
				}
				else
				{
					loadInlayVersionWww.Dispose();
					loadInlayVersionWww = null;
					StopCoroutine("loadInlayVersion");
					StartCoroutine(loadInlayVersion());	
				}
			}
		}
		// 服务器上的版本文件
		if(loadServerVersionWww != null)
		{
			if(Time.realtimeSinceStartup - loadFileTime > SERVER_VERSION_TIMEOUT)
			{
				LocalServer--;
				if(LocalServer<=0)
				{
					loadServerVersionWww = null;
					loadLocalDllVersion();		
				}
				else
				{
					loadServerVersionWww.Dispose();
					loadServerVersionWww = null;
					StopCoroutine("loadServerVersionScript");
					StartCoroutine(loadServerVersionScript());
				}
			}
		}
		// 本地的版本文件
		if(dllLocalVersionWww != null)
		{
			if(Time.realtimeSinceStartup - loadFileTime > LOCAL_VERSION_TIMEOUT)
			{
				loadLacalMaxCount -- ;
				if(loadLacalMaxCount<=0)
				{
					dllLocalVersionWww = null;
					gotoNextScene();
				}
				else
				{
					dllLocalVersionWww.Dispose();
					dllLocalVersionWww = null;
					StopCoroutine("loadDllScript");
					StartCoroutine(loadDllScript());
				}
			}
		}
		// 本地的dll文件
		if(localDllWww != null)
		{
			// A local bundle timeout disposes the request, then retries the same file or, after
			// five attempts, restarts the whole chain.
			if(Time.realtimeSinceStartup - loadFileTime > LOCAL_DLL_TIMEOUT)
			{
				loadLocalDllMaxcount--;
				localDllWww.Dispose();
				localDllWww = null;
				if(loadLocalDllMaxcount<=0)
				{
					reStart();
				}
				else
				{
					StopCoroutine("loadLocalDll");
					StartCoroutine(loadLocalDll(currentFileName));
				}
			}
		}
	}	
}  
