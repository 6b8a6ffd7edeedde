/*
 * Decides at startup whether a new app package must be downloaded before the resource update. It
 * compares three versions: the number stored in a local text file, the version inside the package,
 * and the server version from AutoUpdateUtil. ResourceVersionCompare starts a chain of loads: the
 * local file, then the in-package file, then compareVersion. compareVersion either downloads and
 * installs the package or records the highest version and passes control to AutoUpdate. While a
 * download runs, Update shows its progress every frame.
 */
using UnityEngine;
using System.Collections;
using System;
using AssemblyCSharp;
using System.IO;

public class UpdateApk : MonoBehaviour {


	string serverVersionPath = "";
	string localeVersionFilePath = "";			//本地版本号的 文件URl
	string localeVersionFile = "";
	string packageUrl = "";						//packge版本号 的URL
	string apkPath = "";						//下载APK的路径
	long sdCard_ProgramVersion = -1;			//本地文件下的版本号
	long inlay_Program_version = 0;				//包内的版本号

	public UISlider progressBar;
	public UILabel proLabel;
	public UILabel currentLoadingLabel;
	int fileLoadLength = 0;
	int  currentLoadIndex = 0;
	public AutoUpdate autoUpdate;
	WWW wwwApk;

	float barValue = 0.0f;
	// Use this for initialization
	void Start () {
		autoUpdateDll home =  this.GetComponent<autoUpdateDll>();
		progressBar = home.progressBar; 
		proLabel = home.proLabel; 
		currentLoadingLabel = home.currentLoadingLabel; 
		progressBar.sliderValue = barValue;
		AutoUpdateUtil.createDirectory (UrlManager.ResourcesRootPath(""));
		serverVersionPath = AutoUpdateUtil.getServerVersionPath() + UrlManager.getNewTime();
		localeVersionFile = UrlManager.ResourcesRootPath("") + "/sdCardProgramVersion.txt";
		localeVersionFilePath = UrlManager.GetPath(localeVersionFile);
		// On the Windows web player, packageUrl stays empty.
		if(Application.platform != RuntimePlatform.WindowsWebPlayer){
			packageUrl = UrlManager.GetInlayFilePath("unPackageVersion.txt");
		}
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor){
			AssemblyCSharp.AutoUpdateUtil.APK_NAME = AssemblyCSharp.AutoUpdateUtil.APK_NAME + "_" + SDKPlatform.GetPackageName() + ".ipa";
		}
		else
		{
			AssemblyCSharp.AutoUpdateUtil.APK_NAME = AssemblyCSharp.AutoUpdateUtil.APK_NAME + "_" + SDKPlatform.GetPackageName() + ".apk";

		}
		// Registers this instance so that AutoUpdateUtil and the Wi-Fi dialog can call it back.
		AssemblyCSharp.AutoUpdateUtil.updateApk = this;
		//autoupdate 中下载的地址
		apkPath = UrlManager.GetServerFilePath ("/_Package/" + (SDKPlatform.IsPackageAll ? "Big/" : "Small/") + AssemblyCSharp.AutoUpdateUtil.APK_NAME);
		SDKInterface.Print (apkPath);
		// With serverRes set, no version check runs, and login opens after one second.
		if (UrlManager.serverRes) {
			Invoke("jumpToLogin", 1.0f);
		} else {
			createSdCardProgramVersion();
			AutoUpdateUtil.createLocaleUpdateFile();
		}
	}

	void jumpToLogin()
	{
		AutoUpdateUtil.gotoLogin();
	}

	/// <summary>
	/// Creates the version file holding "0" on first install. A 0 counts as unknown, so the
	/// in-package version is used instead.
	/// </summary>
	void createSdCardProgramVersion(){
		//如果还木有 建立读取版本号的 txt  当本地第一次安装也会建立
		if(!File.Exists(localeVersionFile)){
			FileStream fs = new FileStream(localeVersionFile,FileMode.Create);
			StreamWriter sw = new StreamWriter(fs);
			sw.Write("0");
			sw.Close();
			fs.Close();
		}
	}


	//serverlLocal 版本对比
	public void ResourceVersionCompare()
	{


		createSdCardProgramVersion();
		LoadManager.getInstance().LoadTxt(localeVersionFilePath, loadLocalVersionComplete,null,onLoadLocalVersionError,null,2);
		AutoUpdateUtil.Log(Lang.getValue("107471"));

	}
	
	/// <summary>
	/// Ensures the file exists, then requests the same file again, with no retry limit.
	/// </summary>
	public void onLoadLocalVersionError(LoadRequest error)
	{
		createSdCardProgramVersion();
		AutoUpdateUtil.Log(Lang.getValue("107472") + error.requestURl);

		LoadManager.getInstance().LoadTxt(localeVersionFilePath, loadLocalVersionComplete,null,onLoadLocalVersionError,null,2);
	}
	
	private void  loadLocalVersionComplete(LoadParam param) 
	{
		string[] array = param.text.Split('\n');
		if(array.Length > 0)
		{
			// Only the first line is read. If it does not parse, TryParse leaves the value at 0.
			long.TryParse(array[0], out sdCard_ProgramVersion);
		}

		LoadManager.getInstance().removeResource(param.url);
		loadInlayProgramVersion();
	}

	void loadInlayProgramVersion()
	{
		LoadManager.getInstance().LoadTxt(packageUrl, loadInlayProgramVersionComplete,null,onLoadInlayProgramVersionError,null,2);
	}

	public void onLoadInlayProgramVersionError(LoadRequest error)
	{
		AutoUpdateUtil.Log(Lang.getValue("107472") + error.requestURl);
		LoadManager.getInstance().LoadTxt(packageUrl, loadInlayProgramVersionComplete,null,onLoadInlayProgramVersionError,null,2);
	}

	/// <summary>
	/// Expects the version on the third line, written as key=value. For example, "ver=12" gives 12,
	/// and long.Parse is applied to the text after '='. With fewer than three lines, the in-package
	/// version is taken to equal the stored one.
	/// </summary>
	private void  loadInlayProgramVersionComplete(LoadParam param) 
	{
		string[] array = param.text.Split('\n');
		string channelstr = "";
		if(array.Length > 2)
		{
			channelstr = array [2];
			int length = channelstr.IndexOf ("=");
		
			if(length >= 0){
				inlay_Program_version = long.Parse (channelstr.Substring (length + 1));
			}
			if(sdCard_ProgramVersion <= 0)
			{
				sdCard_ProgramVersion = inlay_Program_version;
			}


		}
		else
		{
			inlay_Program_version = sdCard_ProgramVersion;
		}

		LoadManager.getInstance().removeResource(param.url);
		compareVersion();
	}

	void compareVersion()
	{
		// If no usable version was found, the version compiled into the app is used.
		if(sdCard_ProgramVersion <= 0)
		{
			sdCard_ProgramVersion = AssemblyCSharp.Version.PROGRAM_VERSION;
		}
		//versionProgramServer 为服务器的 包版本信息
		if(sdCard_ProgramVersion >= 0 && AutoUpdateUtil.versionProgramServer >= 0)
		{
			// A download is needed when the stored version is at most the server's and the package
			// inside the app is older. For example: stored 5, server 6, inlay 5 leads to a
			// download. Stored 6, server 6, inlay 5 means the download was already recorded, so
			// the saved file is installed if present. Stored 7, server 6 skips the package step. A
			// negative server version stops the chain here.
			if(sdCard_ProgramVersion != 0 && sdCard_ProgramVersion <= AutoUpdateUtil.versionProgramServer && inlay_Program_version < AutoUpdateUtil.versionProgramServer)
			{
				if(sdCard_ProgramVersion == AutoUpdateUtil.versionProgramServer)
				{
					string path = UrlManager.ResourcesRootPath("") + "/" + AutoUpdateUtil.APK_NAME;
					if(File.Exists(path))
					{
						installApk();
					}
					else
					{
						checkWifi();
					}
				}
				else
				{
					if(SDKPlatform.IsAppStore)
					{
						UpdateFromAppStore();
						return ;
					}

					checkWifi();
				}
			}
			else
			{
				// The package is current, so the highest version is recorded and the resource
				// update starts after 0.2 seconds.
				saveVersionToFile(true);
				Invoke("gotoUpdateServerResource",0.2f);
			}
		}
	}


	//下载apk时的wifi管理
	void checkWifi()
	{
		// Off Wi-Fi, a two-button dialog asks first: confirming downloads the package, and
		// cancelling quits the app.
		if(!SDKInfo.isWifi())
		{
			string message = Lang.getValue("10004");
			string title = Lang.getValue("10005");
			string leftLabel = Lang.getValue("10006");
			TipDialog.Show(message, AutoUpdateUtil.updateApk.onConfirm, onCancel, title, leftLabel, TipDialog.STYLE.TWO_BUTTON, 0);
		}
		else
		{
			onConfirm();
		}
	}
	public void onConfirm()
	{
		StartCoroutine(loadApk(apkPath));
	}

	public void UpdateFromAppStore()
	{

	}
	static void onCancel()
	{
		Application.Quit();
	}
	void loadError(LoadRequest error)
	{
		LoadingScreen.getInstance().setPrgress(Lang.getValue("105016"),100,true);
	}
	
	void loadProCallBack(float param, int totalSize)
	{
		// progress runs from 0 to 1. For example, 0.374 is shown as 37.
		LoadingScreen.getInstance().setPrgress((((int)(param*100)).ToString() + Lang.getValue("105017")), ((int)(param*100)), true);
	}
	
	void loadApkComplete(LoadParam param)
	{
		string path = UrlManager.ResourcesRootPath("") + "/" + AutoUpdateUtil.APK_NAME;
		// An empty or missing body is reported with the target path, and nothing is saved or
		// installed.
		if(param.byteArr != null && param.byteArr.Length > 0)
		{
			AutoUpdateUtil.saveFileToLocale(path,param.byteArr,"");
			saveVersionToFile(true);
			Invoke("installApk",0.2f);
		}
		else
		{
			LoadingScreen.getInstance().setPrgress(Lang.getValue("105018") + path +"[-]", 100, true);
		}
	
		
		LoadManager.getInstance().removeResource(param.url);
	}

	//存储版本号
	void saveVersionToFile(bool isSaveVersion)
	{
		if(isSaveVersion && File.Exists(localeVersionFile)){
			FileStream fs = new FileStream(localeVersionFile,FileMode.Truncate);
			StreamWriter sw = new StreamWriter(fs);
			
			// Stores the largest of the server, in-package and stored versions. For example,
			// server 6, inlay 5, stored 4 writes 6. FileMode.Truncate requires the file to exist,
			// so the File.Exists check is needed.
			long prTemp = AutoUpdateUtil.versionProgramServer >= inlay_Program_version ? AutoUpdateUtil.versionProgramServer : inlay_Program_version; 
			long program_version = prTemp >= sdCard_ProgramVersion ? prTemp : sdCard_ProgramVersion; 
			sw.Write(program_version);
			
			sw.Close();
			fs.Close();
		}
	}

	void gotoUpdateServerResource()
	{

		// Finds AutoUpdate lazily, on the GameObject that holds autoUpdateDll.
		if(autoUpdate == null){
			autoUpdateDll home =  this.GetComponent<autoUpdateDll>();
			autoUpdate = home.gameObject.GetComponent<AutoUpdate>();
		}
		autoUpdate.ResourceVersionCompare();
		
	}
	
	void createDirectoryByFileName(string path)
	{
		// Drops the last path segment, so "a/b/c.apk" becomes "a/b". The path must contain '/'.
		path = path.Substring(0, path.LastIndexOf("/"));
		AutoUpdateUtil.createDirectory(path);
	}
	
	void installApk()
	{
		Application.Quit();
		string path = UrlManager.ResourcesRootPath("") + "/" + AutoUpdateUtil.APK_NAME;
		Application.OpenURL(path);
	}
	

	
	/// <summary>
	/// wwwApk stays non-null only while the request is pending. This lets Update report progress,
	/// and it is cleared on both success and failure.
	/// </summary>
	IEnumerator loadApk(string serverUrl)
	{
		wwwApk = new WWW(serverUrl+UrlManager.getNewTime());
		yield return wwwApk;
		if(wwwApk.isDone && wwwApk.error == null)
		{
			LoadParam param = new LoadParam();
			param.byteArr = wwwApk.bytes;
			param.url = serverUrl;
			loadApkComplete(param);
			wwwApk = null;
		}
		else
		{
			wwwApk = null;
			loadError(null);
		}
	}

	//异步显示 对应的进度条
	void Update(){
		if(wwwApk !=null)
		{
			loadProCallBack(wwwApk.progress,0);
		}
		
	}
}
