/*
 * Runs the startup resource hot-update. Start loads the update UI atlas, then
 * ResourceVersionCompare reads the local version.txt and compares it with
 * AutoUpdateUtil.versionResourceServer. When the local version is older, the file list comes from
 * one of two places: a gzip manifest downloaded from the server, or, when temp.txt exists and
 * holds the same version, that resume record. analyzeData diffs each manifest line against the
 * local and inlay file dictionaries and queues changed files in mapArr. BeginLoadFile downloads
 * the queue one file at a time through HttpHelper2, and each completion calls it again while
 * temp.txt is rewritten as progress is made; at the end the version is written only if nothing is
 * left pending, and control passes to login.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AssemblyCSharp;

public class AutoUpdate : MonoBehaviour
{
    /// <summary>
    /// Seconds, compared in Update against Time.realtimeSinceStartup minus loadServerFileTime.
    /// </summary>
    private const float SERVER_FILE_TIMEOUT = 11;
	public UISlider progressBar;//ui进度控制条
	public UILabel proLabel ,currentLoadingLabel;//进度 地址
	private float barValue = 0;//进度值 

	/// <summary>
	/// Each entry is a Hashtable with keys serverUrl, localUrl and vo, appended by analyzeData in
	/// manifest order and consumed by index in BeginLoadFile.
	/// </summary>
	private ArrayList mapArr;//所有需要更新的文件 本地路径和服务器端路径地址集合
    /// <summary>
    /// Keyed by server URL, with the cleaned manifest line as value; entries are removed as
    /// downloads finish, and what remains is what updateTempFile writes into temp.txt for a later
    /// resume.
    /// </summary>
    private Dictionary<string, string> tempUpdateArr;
	private string localeVersionPath = "",localeVersionFile = "",localeTempUpdateFile = "";//本地version文件，本地临时文件
	/// <summary>
	/// Set, together with the two counters below, when the first line of temp.txt has three
	/// underscore-separated parts (version_current_total); the counters offset the progress bar in
	/// LoadMapImage.
	/// </summary>
	private bool isUpdateAnew = false;
	private int lastCurrentIndexAnew = 0;
	private int lastTotalIndexAnew = 0;
	/// <summary>
	/// Set to mapArr.Count at the end of analyzeData; BeginLoadFile stops taking entries once
	/// currentLoadIndex reaches it.
	/// </summary>
	private int fileLoadLength;//加载文件未完成总数
	/// <summary>
	/// Incremented before a download starts, so while a file is completing it is one past that
	/// file's index and equals 1 for the first file.
	/// </summary>
	private int currentLoadIndex;//当前加载索引
	/// <summary>
	/// Byte counts summed from manifest sizes and divided by 1,000,000 for the MB text.
	/// </summary>
	private float totalFileSize = 0,currentFileSize = 0;//要加载的总文件大小，当前加载的文件大小
	private string totalStr;//总大小 MB
	private string localeAllPath = "",updatePath = "";
	/// <summary>
	/// Set by ResourceVersionCompare when the atlas is not loaded yet; loadAtlas clears it and
	/// starts the comparison.
	/// </summary>
	private bool waitToLoadAndComplare = false;
	/// <summary>
	/// Manifest lines held back by analyzeData until model loading is ready; analyzeDataNow replays
	/// them.
	/// </summary>
	private ArrayList configArr;
	private int includeCount = 0;//分包块已经包含的文件
	/// <summary>
	/// Completions since temp.txt was last rewritten; at 20 it resets and the file is rewritten.
	/// </summary>
	private int currentTempUpdateIndex = 0;//调取多少个文件就要保存自己的配置信息
	/// <summary>
	/// Per-file retry counter, reset in loadServerFile and checked in onLoadError.
	/// </summary>
	int reloadCount = 0;
	/// <summary>
	/// Remaining manifest download attempts; allConfigError decrements it and shows the retry
	/// dialog at zero, continueLoadServerFile resets it to 40.
	/// </summary>
	private int loadServerAllFileCount = 30;
    HttpHelper2 httpHelper;
	bool isLoadServerBegin = false;
    UnityEngine.WWW loadServerWww;//加载服务器的文件
    float loadServerFileTime = 0;//加载文件的时间，超时主动报错
    /// <summary>
    /// Set when the error dialog is due before the atlas exists; judgeShowAlert shows it once
    /// loadAtlas succeeds.
    /// </summary>
    bool isWaitForAlert = false;//是否等待更新文件图片的加载
    /// <summary>
    /// The mapArr entry being downloaded now; onLoadComplete and refresh read its keys.
    /// </summary>
    Hashtable current;

	// Use this for initialization
	void Start ()
	{
        Application.targetFrameRate = 30;
        // The UI references come from an autoUpdateDll component on the same GameObject, which
        // must be present.
        autoUpdateDll ad = GetComponent<autoUpdateDll> ();
		progressBar = ad.progressBar;
		proLabel = ad.proLabel;
		currentLoadingLabel = ad.currentLoadingLabel;
		//更新资源的提示背景图是否准备显示
        AutoUpdateUtil.isIgnoreUpdateBgResource = SDKPlatform.IsPackageAll;

		Style.init();


		//加载进度条
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.backgroundLoadingPriority = ThreadPriority.High;
		AutoUpdateUtil.isUpdating = true;

		AudioManager.removeAllSound(true);

		progressBar.sliderValue = barValue;
		// Reuses the loading screen if it is already open, otherwise opens it.
		if(LoadingScreen.isShow)
		{
			LoadingScreen.getInstance().changeScene(2,0);
		}
		else
		{
			LoadingScreen.getInstance().show(0,100);
		}
		
		//创建第一次本地资源文件夹
		AutoUpdateUtil.createDirectory(UrlManager.ResourcesRootPath(""));
		
		mapArr = new ArrayList();
        tempUpdateArr = new Dictionary<string, string>();
        // version.txt holds the installed resource version on its first line; temp.txt holds the
        // resume record written by updateTempFile.
        localeVersionFile = UrlManager.ResourcesRootPath("") + "/version.txt";//本地的资源版本
		localeVersionPath = UrlManager.GetPath(localeVersionFile);//这边是本地的version.txt
		localeTempUpdateFile = UrlManager.ResourcesRootPath("") + "/temp.txt";//本地临时更新记录
        localeAllPath = UrlManager.GetPath(AutoUpdateUtil.localeAllFile);
		// Registered statically so the static dialog callbacks and other classes can reach this
		// instance.
		AutoUpdateUtil.autoUpdate = this;

	    // With local resources, version.txt is made to exist with 0, so any server version above 0
	    // triggers an update.
	    if(!UrlManager.serverRes) createVersionFile();

		StartCoroutine(loadAtlas("autoUpdate"));//加载图片资源 
		// refresh runs once a second, starting after one second, to show progress including partly
		// downloaded bytes.
		InvokeRepeating("refresh",1,1);
	}
	IEnumerator loadAtlas(string name)
	{
		string atlasName = UrlManager.ResourcesRootPath("") + "/uiatlas/" + UrlManager.getTypeByPlatForm(name);
        if (UrlManager.serverRes)
        {
            atlasName = UrlManager.GetServerFilePath("/uiatlas/" + UrlManager.getTypeByPlatForm(name));
        }
        else
        {

            if (!File.Exists(atlasName))
            {
                atlasName = UrlManager.GetInlayFilePath("lyResources/uiatlas/" + UrlManager.getTypeByPlatForm(name));
            }
            else if (File.Exists(atlasName))
            {
                atlasName = "file://" + atlasName;
            }
        }

        UnityEngine.WWW www = new UnityEngine.WWW (atlasName);
		www.threadPriority = ThreadPriority.High;
		yield return www;
		// On success the atlas is published, then whatever waited on it is released: a pending
		// alert, a deferred comparison and the SD-copy alert. On failure the coroutine starts
		// itself again with no limit or delay.
		if (www.error == null && www.isDone)
		{
			MyUISettings.atlasAutoUpdate = www.assetBundle.Load(name, typeof(UIAtlas)) as UIAtlas;
			MyUISettings.atlasAutoUpdateAB = www.assetBundle;
			judgeShowAlert();//显示
			if(MyUISettings.atlasAutoUpdate != null && waitToLoadAndComplare)
			{
				waitToLoadAndComplare = false;
				beginToComplare();
			}

            if (MyUISettings.atlasAutoUpdate != null && AutoUpdateUtil.updateResourceToSd != null)
            {
                AutoUpdateUtil.updateResourceToSd.judgeShowAlert();
            }
		}
		else
		{
			StartCoroutine(loadAtlas(name));//失败再加载
		}
	}

	void loadNewIcon()//加载新的Icon
	{
		StopCoroutine("loadAtlas");
	}
	
	void beginToUpdate()
	{
		// temp.txt exists only while an interrupted update is pending, so its presence means
		// resume: read the local file list first, then temp.txt through the "loadTempFile" branch;
		// otherwise fetch the full manifest.
		if(File.Exists(localeTempUpdateFile))//这是台新的机器,没有这个文件
		{
            LoadManager.getInstance().LoadTxt(localeAllPath, onLoadLocaleAllFilesComplete, "loadTempFile",loadLocalUpdateFileError);//加载本地配置 loadParam.customParam   
		}
		else
		{
			updateAllFromServer();
		}
	}

	void loadLocalUpdateFileError(LoadRequest error)
	{
        // Retries the same load with no limit.
        LoadManager.getInstance().LoadTxt(localeAllPath, onLoadLocaleAllFilesComplete, "loadTempFile", loadLocalUpdateFileError);//加载本地配置 loadParam.customParam   
	}
	/**
	 * 从服务器下载服务器资源配置文件
	 */
	void updateAllFromServer()
	{
		// iOS and the macOS editor use the iOS manifest; every other platform uses the Android
		// one.
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            updatePath = UrlManager.GetServerFilePath("/all_ios.data");
        }
        else
        {
            updatePath = UrlManager.GetServerFilePath("/all_android.data");
        }
        httpHelper = new HttpHelper2();
        httpHelper.AsyDownLoad(updatePath + UrlManager.getNewTime(), allConfigComplete, allConfigError);
    }
	
	/// <summary>
	/// The first line is "version" or "version_current_total", for example "7_15_40" sets
	/// isUpdateAnew with 15 and 40. The rest are manifest lines. They are used only if the version
	/// equals the server's; otherwise the full manifest is downloaded.
	/// </summary>
	void loadLocalTempFileComplete(LoadParam param)//加载本地文件完成
	{
		string str = param.text;
		string[] arr = str.Split (new char[]{'\n'});
		
		if (arr.Length > 0) {
			long versionLocal = 0;
			string[] arr1 = arr[0].ToString ().Split (new char[]{'_'});
			
			if (arr1.Length == 3) {
				isUpdateAnew = true;
				int.TryParse (arr1 [1], out lastCurrentIndexAnew);
				int.TryParse (arr1 [2], out lastTotalIndexAnew);
			}
			
			try {
				long.TryParse (arr1 [0], out versionLocal);
			} catch (Exception) {
				
			}
			ArrayList list = new ArrayList (arr);
			// Drops the header so analyzeData sees only file lines.
			list.RemoveAt (0);
			
			if (versionLocal == AutoUpdateUtil.versionResourceServer) {
				analyzeData (list);
			} else {
				updateAllFromServer ();
			}
		}
		LoadManager.getInstance().removeResource(param.url);
	}

	void createVersionFile()//创建本地的版本控制文件
	{
		// Writes "0" only when the file is missing; an existing version is left untouched.
		if (!File.Exists (localeVersionFile)) {
			FileStream fs = new FileStream(localeVersionFile, FileMode.Create);
			StreamWriter sw = new StreamWriter(fs);
			sw.Write("0");//新的机器默认版本为0
			sw.Close();
			fs.Close();
		}
	}
	/**
	 * 开始资源版本比较
	 */
	public void ResourceVersionCompare()
    {
        UpdateResourceBackground.pauseToUpdate ();
		
		createVersionFile();//先判断本地是否存在文件
        // Comparison waits for the atlas, which the error dialogs need; otherwise it is deferred
        // via waitToLoadAndComplare.
        if (MyUISettings.atlasAutoUpdate != null)
        {
            beginToComplare();
        }
        else
        {
            waitToLoadAndComplare = true;
        }
		
		AutoUpdateUtil.Log (Lang.getValue ("107469"));
	}
	void beginToComplare()
	{
        
        LoadManager.getInstance().LoadTxt (localeVersionPath, loadLocalVersionComplete, null, loadLocalVersionError);//加载本地版本号文件
    }


	void loadLocalVersionError(LoadRequest error)//加载本地version文件的错误
	{
		createVersionFile();
		LoadManager.getInstance().LoadTxt (localeVersionPath, loadLocalVersionComplete, null, loadLocalVersionError);//加载本地版本号文件
	}
	void loadLocalVersionComplete(LoadParam param)
	{
		// Only the first line is read; a non-numeric line leaves the version at 0.
		string[] arr = param.text.Split (new char[]{'\n'});//param.text.Length == 0 时,会报错

		if (arr.Length >0) {
			long versionLocalValue = 0;
			long.TryParse (arr [0], out versionLocalValue);
			AutoUpdateUtil.versionLocal = versionLocalValue;//更新版本号
		}
		LoadManager.getInstance().removeResource(param.url);
		compareVersion ();
	}
	/**
	 * 比较版本号
	 */
	void compareVersion()
	{
        // A negative version on either side stops here with nothing done. Example: local 5, server
        // 7 goes to beginToUpdate; local 7, server 7 loads the local list as "notUpdate" and
        // enters the game without rewriting version.txt.
        if (AutoUpdateUtil.versionResourceServer >= 0 && AutoUpdateUtil.versionLocal >= 0)
        {
            if (AutoUpdateUtil.versionLocal < AutoUpdateUtil.versionResourceServer)
            {
                beginToUpdate();
            }
            else
            {
                LoadManager.getInstance().LoadTxt(localeAllPath, onLoadLocaleAllFilesComplete, "notUpdate", loadNotUpdateError);//加载本地配置 loadParam.customParam   
            }
        }

	}
	void loadNotUpdateError(LoadRequest error)
	{
        LoadManager.getInstance().removeResource(error.requestURl);
        LoadManager.getInstance().LoadTxt(localeAllPath, onLoadLocaleAllFilesComplete, "notUpdate", loadNotUpdateError);//加载本地配置 loadParam.customParam   
    }
    /// <summary>
    /// The local file list is parsed first in every branch so allFilesDic is filled before any
    /// diff. customParam then picks the next step: "notUpdate" enters the game, "loadTempFile"
    /// reads temp.txt, and anything else diffs the server manifest held in
    /// AutoUpdateUtil.updateConfig.
    /// </summary>
    void onLoadLocaleAllFilesComplete(LoadParam param)//加载资源本地的配置文件
	{
        Debug.Log("AutoUpdate.onLoadLocaleAllFilesComplete");
        if (param.text.Length > 0)
        {
            AutoUpdateUtil.getAllLocaleFiles (param.text);//获取所有文件列表
            loadNewIcon ();
		}
		LoadManager.getInstance().removeResource(param.url);
		if (param.customParam == "notUpdate")
        {
            saveVerionToFile (false);
		} 
		else if(param.customParam == "loadTempFile")
        {
			LoadManager.getInstance().LoadTxt(UrlManager.GetPath(localeTempUpdateFile), loadLocalTempFileComplete,null,loadTempFileError);//加载本地文件
		}
		else
        {
			if(AutoUpdateUtil.updateConfig.Trim().Length > 0)
            {
                string[] arr = AutoUpdateUtil.updateConfig.Split (new char[]{'\n'});
				ArrayList list = new ArrayList (arr);
				analyzeData (list);
			}
		}
	}

	void loadTempFileError(LoadRequest error)
	{
		LoadManager.getInstance().removeResource(error.requestURl);
		LoadManager.getInstance().LoadTxt(UrlManager.GetPath(localeTempUpdateFile), loadLocalTempFileComplete,null,loadTempFileError);//加载本地文件
	}
	public void analyzeDataNow()
	{
        if(configArr != null)
        {
            analyzeData(configArr);
        }
	}
    /// <summary>
    /// Lines look like "path,md5,size,..." and need more than three comma fields, or they get an
    /// empty md5 and are skipped. A file is queued if it is absent locally and either absent from
    /// the inlay set or different there, or present locally with a different md5; files already in
    /// modelUpdateDic only raise includeCount.
    /// </summary>
    void analyzeData(ArrayList config)//对比数据信息
    {
        // Without model loading initialised and outside a full package, the lines are stored for
        // analyzeDataNow and nothing is queued yet.
        if (!AutoUpdateUtil.isInitModelLoad && !SDKPlatform.IsPackageAll)
        {
            UpdateResourceBackground.loadSignErorHandler(null);
            configArr = config;
            return;
        }
        // A full package clears modelUpdateDic so no file is excluded by it.
        if (SDKPlatform.IsPackageAll)
        {
            AutoUpdateUtil.modelUpdateDic.Clear();
        }

        Hashtable list;

        string src;
		string remote;
		string tempStr = "";
		string md5Str = "";
		int fileSize = -1;
		bool isUpdate = false;
		string[] datas;
		int size = 0;
		AutoUpdateVo snake = null;
		string updateInfo = "";
		foreach (string data in config)
        {			
			if (data.Length > 0)
            {
				// Normalising slashes and line endings keeps the stored line identical when it is
				// written back into temp.txt.
				tempStr = data.Replace("\\", "/");
                tempStr = tempStr.Replace("\r", "");
                tempStr = tempStr.Replace("\n", "");
                src = tempStr;
				list= new Hashtable();//添加或更新文件组
				datas = tempStr.Split(new Char[]{','});
				if (datas.Length > 3) {
	
					src = datas[0];
					md5Str = datas[1];
					if (datas [2].ToString () != "") {
						// A non-numeric size makes Convert.ToInt32 throw, which ends the whole
						// pass.
						size = Convert.ToInt32 (datas [2]);
					}else{
						continue;
					}
				} else {
					md5Str = "";
				}

				isUpdate = false;
                // Lines with no md5 or a zero size are ignored.
                if(md5Str == "" || size == 0)
                {
                    continue;
                }
                //新的文件标记step1：本包和热更新包里都没有的
                if(!AutoUpdateUtil.allFilesDic.ContainsKey(src))
                {
                    if (!AutoUpdateUtil.allFilesInlayDic.ContainsKey (src))
					{
						isUpdate = true;
					}
					else
					{
                        if (AutoUpdateUtil.allFilesInlayDic[src].md5 != md5Str)
                        {
                            isUpdate = true;
                        }
                    }
					
                    if (isUpdate)//不存在新加的key
                    {
                        snake = new AutoUpdateVo();
                        snake.file = src;
                        snake.md5 = md5Str;
                        snake.size = size;
                        snake.version = AutoUpdateUtil.versionResourceServer;
						
                    }
				}
                else //本包里都有的 step2 md5不同
                {
					if(AutoUpdateUtil.allFilesDic[src].md5 != md5Str)
					{
						snake = new AutoUpdateVo ();
						snake.file = src;
						snake.md5 = md5Str;
						snake.size = size;
						snake.version = AutoUpdateUtil.versionResourceServer;
						isUpdate =true;
					}
				}
                //本次更新包里，分包里存在的 且md5相同的 不走下面的更新逻辑                
                if (isUpdate && AutoUpdateUtil.modelUpdateDic.ContainsKey(snake.file))
                {
                    includeCount++;
                    isUpdate = false;
                }

                if (!isUpdate)
				{
					continue;
				}
				
                // Example: sizes 1,500,000 and 2,500,000 give totalFileSize 4,000,000 and totalStr
                // "4.00".
                totalFileSize += size;
                remote = (UrlManager.ResourcesRootPath("") + src).Trim();
                src = UrlManager.GetServerFilePath(src).Trim();

				// The destination folder is created now so the later save can write into it.
				createDirectoryByFileName(remote);

				list.Add("serverUrl",src);
				list.Add("localUrl",remote);
				list.Add("vo",snake);
				mapArr.Add(list);
                // Dictionary.Add throws on a repeated server path, so a duplicated manifest line
                // stops the pass.
                tempUpdateArr.Add(src, tempStr);//以服务器了路径为key
                updateInfo += "," + snake.file;
            }
        }
		
		totalStr = (totalFileSize/1000000).ToString("N2");

		fileLoadLength = mapArr.Count;//要加载的总文件数量，用于进度条
        Debug.Log(updateInfo);
        Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>  更新数量:  " + fileLoadLength +"     分包里的数量：  "+ includeCount);
		
		createTempUpdateFile();
	}

    /**
     * 创建temp更新文件,随时记录下载的进度
     */
    void createTempUpdateFile()
    {
		// Ensures temp.txt exists so updateTempFile, which only writes existing files, can record
		// progress; BeginLoadFile runs even with an empty queue and then goes straight to saving.
		if (!File.Exists (localeTempUpdateFile)) {
			FileStream fs = new FileStream(localeTempUpdateFile, FileMode.Create);
			StreamWriter sw = new StreamWriter(fs);
			sw.Write("0"); //创建一个空的文件
			sw.Close();
			fs.Close();
		}
		
		if (fileLoadLength > 0) {//首先创建临时文件
			if(TipDialog.IsOpen()&&TipDialog.type == 1)
			{
				TipDialog.destory();
			}
			
		}
        BeginLoadFile();

    }

	/// <summary>
	/// Static dialog callbacks; confirming resumes through the registered instance.
	/// </summary>
	static void onConfirmContinue()
	{
		AutoUpdateUtil.autoUpdate.BeginLoadFile();
	}
    
	static void onCancelContinue()// 取消更新
	{
		Application.Quit();
	}
    /// <summary>
    /// 更新临时文件
    /// </summary>
    void updateTempFile()
    {
        // Header is server version, currentLoadIndex and fileLoadLength, for example "7_3_10",
        // followed by every still-pending manifest line; the local file list is saved afterwards.
        if (File.Exists(localeTempUpdateFile))
        {
            FileStream fs = new FileStream(localeTempUpdateFile, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            sw.Write(AutoUpdateUtil.versionResourceServer.ToString() + "_" + currentLoadIndex.ToString() + "_" + fileLoadLength.ToString());
            sw.WriteLine();
            foreach (KeyValuePair<string, string> kvp in tempUpdateArr)
            {
                sw.Write(kvp.Value);
                sw.WriteLine();
            }

            sw.Close();
            fs.Close();
            AutoUpdateUtil.saveAllFilesToLocale();
        }
    }
	
	void deleteTempFile()//下载完了之后就直接删除临时文件
	{
		if (File.Exists (localeTempUpdateFile))
        {
			File.Delete (localeTempUpdateFile);
		}
	}
	
	/// <summary>
	/// Takes the next queued entry into current and starts it, or, when the queue is done, records
	/// pending lines and finishes. onLoadComplete and exhausted retries call this again, forming
	/// the download chain.
	/// </summary>
	public void BeginLoadFile ()
	{
        if (fileLoadLength > 0 && currentLoadIndex < fileLoadLength)   
        {
            current = mapArr[currentLoadIndex++] as Hashtable;
            loadServerFile(current["serverUrl"].ToString(), current["localUrl"].ToString(), current["vo"] as AutoUpdateVo);
		} 
		else
		{
			if (tempUpdateArr.Count > 0)
			{
				updateTempFile();
			}
			// A file skipped after failed retries stays in tempUpdateArr, so the version is not
			// written and the next run resumes from temp.txt.
			saveVerionToFile(tempUpdateArr.Count == 0);
        }

    }

	void saveVerionToFile(bool isSaveVersion)//保存版本号到本地，进入游戏
	{
        // FileMode.Truncate needs an existing file, hence the Exists check; success also removes
        // temp.txt and saves the file list.
        if (isSaveVersion && File.Exists(localeVersionFile))
        {
			FileStream fs = new FileStream(localeVersionFile, FileMode.Truncate);
			StreamWriter sw = new StreamWriter(fs);
			
			sw.Write (AutoUpdateUtil.versionResourceServer.ToString());
			sw.Close();
            fs.Close();
            deleteTempFile();

            AutoUpdateUtil.saveAllFilesToLocale();
		}
		enterMainScene ();
	}

    /// <summary>
    /// Overwrites version.txt with the given value only when the file already exists.
    /// </summary>
    public void saveInlayResourceVerionToFile(string version)
    {
        if (File.Exists(localeVersionFile))
        {
            FileStream fs = new FileStream(localeVersionFile, File.Exists(localeVersionFile) ? FileMode.Truncate : FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            sw.Write(version.ToString());
            sw.Close();
            fs.Close();
        }
    }

    void enterMainScene()
	{
        // Clears the model exclusions, starts background resource refresh and moves to login.
        AutoUpdateUtil.modelUpdateDic.Clear();
        UpdateResourceBackground.refreshResourceInBg ();
		AutoUpdateUtil.gotoLogin();
	}

	/// <summary>
	/// The frame timer and loader are ticked here, once per fixed step.
	/// </summary>
	void FixedUpdate()
	{
		FrameTimerManager.frameHandle();
		LoadManager.getInstance().OnFrame();
	}



    void createDirectoryByFileName(string path)//通过文件完整路径创建目录
    {
        // Example: "root/a/b.png" gives "root/a"; a path without '/' makes Substring throw.
        path = path.Substring(0,path.LastIndexOf("/"));
        AutoUpdateUtil.createDirectory(path);
    }



    /**
    * src 需要加载的网络路径
    * 操作步骤
    * 创建本地的文件
    * 如果file为文件
    * 保存文件
    * 如果file为文件夹
    * 创建本地文件夹
    */
    IEnumerator LoadMapImage(string serverUrl, string localUrl, AutoUpdateVo vo)
	{

		yield return StartCoroutine(SaveServerFilesToLocale(serverUrl,localUrl,true,vo));//保存

		//进度
		currentLoadingLabel.text = Lang.getValue ("105007") + serverUrl;
		if (isUpdateAnew) {
			// Example for a resume: 5 done now plus 15 earlier out of 40 gives 0.5; otherwise 5 of
			// 10 gives 0.5 too.
			barValue = ((float)currentLoadIndex + lastCurrentIndexAnew) / lastTotalIndexAnew;
		} else {
			barValue = (float)currentLoadIndex / fileLoadLength;
		}

		//总文件大小进度
		currentFileSize = barValue * totalFileSize;

		// Percent is rounded up and capped at 100 for the text only.
		int loadedFileRatio = (int)Mathf.Ceil (barValue * 100);
		float cility = Mathf.Ceil (barValue * 100);
		if (cility >= 100)
			cility = 100;
		string progressText = LanUtil.StringProfile (new string[]{Lang.getValue ("105008"), cility + "", "%）", (currentFileSize / 1000000).ToString ("N2"), "/", totalStr, "MB"});

		LoadingScreen.getInstance().setPrgress(progressText,loadedFileRatio,false);
	    BeginLoadFile();
    }

    void loadServerFile(string serverUrl, string localUrl, AutoUpdateVo vo = null)
    {
        // A fresh helper per file, so refresh reads this file's loadedSize.
        reloadCount = 0;
        httpHelper = new HttpHelper2();
        httpHelper.AsyDownLoad(serverUrl, onLoadComplete, onLoadError);
    }

    void onLoadComplete(System.IO.Stream st)
    {
        // Saves the bytes to current's local path, registers its vo and drops it from the pending
        // set.
        AutoUpdateUtil.saveFileToLocale(current["localUrl"].ToString(), httpHelper.getByte());
        AutoUpdateUtil.addFileToLocalDic(current["vo"] as AutoUpdateVo);

        currentTempUpdateIndex++;//写入到临时文件中去  
        if (tempUpdateArr.ContainsKey(current["serverUrl"].ToString()))
        {
            tempUpdateArr.Remove(current["serverUrl"].ToString());
            
        }
        // The first completed file writes temp.txt at once so a resume record exists early.
        if (currentLoadIndex == 1)//创建下载重新的临时文件
        {
            updateTempFile();
        }
        if (tempUpdateArr.Count == 0)
        {
            currentTempUpdateIndex = 0;
            deleteTempFile();
        }
        else
        {
            if (currentTempUpdateIndex >= 20)
            {
                currentTempUpdateIndex = 0;
                updateTempFile();
            }
        }
        // Completed bytes accumulate so refresh only needs to add the in-flight part.
        currentFileSize += (current["vo"] as AutoUpdateVo).size;
        BeginLoadFile();
    }
    void refresh()
    {
        // Active only after the first file completes. Example: 2,000,000 done plus 500,000 in
        // flight of 5,000,000 shows 50%.
        if (currentFileSize > 0 && httpHelper != null)
        {
            float s = currentFileSize + httpHelper.loadedSize;
            string progressText = LanUtil.StringProfile(new string[] { Lang.getValue("105008"), ((int)(s / totalFileSize * 100)).ToString(), "%）", (s / 1000000).ToString("N2"), "/", totalStr, "MB" });
            LoadingScreen.getInstance().setPrgress(progressText, (int)(s / totalFileSize * 100), true);
            currentLoadingLabel.text = Lang.getValue("105007") + current["serverUrl"];
        }
    }
    void onLoadError()
    {
        // Nine reloads happen; at the tenth failure the file is skipped unsaved and remains
        // pending.
        reloadCount++;
        if (reloadCount < 10)
        {
            httpHelper.reload();
        }
        else
        {
            BeginLoadFile();
        }
    }

    /// <summary>
    /// Downloads with WWW unless the file exists and isCover is false, then applies the same
    /// pending bookkeeping as onLoadComplete; a failure only writes a message to proLabel.
    /// </summary>
    public IEnumerator SaveServerFilesToLocale(string serverUrl, string localUrl, bool isCover = false, AutoUpdateVo vo = null)
	{
		//加载每一个文件   
		if ( (!isCover && File.Exists(localUrl)) == false)//文件不存在，或者需要强制覆盖
		{
			
			UnityEngine.WWW www = new UnityEngine.WWW (serverUrl);
			www.threadPriority = ThreadPriority.High;
			yield return www;

			if (www.error == null && www.isDone && www.bytes.Length > 0)
			{
				AutoUpdateUtil.saveFileToLocale(localUrl,www.bytes);
				AutoUpdateUtil.addFileToLocalDic(vo);
				
				www.Dispose ();
				www = null;

                currentTempUpdateIndex++;//写入到临时文件中去  
                if (tempUpdateArr.ContainsKey(serverUrl))
                {
                    tempUpdateArr.Remove(serverUrl);
                }
				if(currentLoadIndex == 1)//创建下载重新的临时文件
				{
					updateTempFile();
				}
                if (tempUpdateArr.Count == 0)
                {
                    currentTempUpdateIndex = 0;
                    deleteTempFile();
                }
                else
                {
                    if (currentTempUpdateIndex >= 20)
                    {
                        currentTempUpdateIndex = 0;
                        updateTempFile();
                    }
                }
            }
            else
            {
                proLabel.text = Lang.getValue("105009") + serverUrl + "[-]";
			}
		}
	}

	void allConfigComplete(System.IO.Stream st)
    {
        isLoadServerBegin = false;
        // The manifest is gzip-decompressed into updateConfig; the local list load is scheduled
        // through FrameTimerManager rather than called directly.
        AutoUpdateUtil.updateConfig = ConfigManager.getInstance().unGZip(httpHelper.getByte());
        FrameTimerManager.getInstance().add(1, 1, loadLocal);
    }
    //把temp更新文件记录和服务器数据源整合
    private void loadLocal()
    {
        LoadManager.getInstance().LoadTxt(localeAllPath, onLoadLocaleAllFilesComplete, "loadAllServer", onLoadLocaleAllFilesError);//加载本地配置 loadParam.customParam   
    }

    void allConfigError()
    {
        // Each failure restamps the time and uses one attempt; at zero the retry dialog is shown.
        Debug.Log(loadServerAllFileCount +" AutoUpdate.allConfigError, updatePath:" + updatePath);
        loadServerFileTime = Time.realtimeSinceStartup;
        isLoadServerBegin = false;
        loadServerAllFileCount--;
        if (loadServerAllFileCount <= 0)
            showError();
        else
        {
            httpHelper.closeStream();
            httpHelper.AsyDownLoad(updatePath + UrlManager.getNewTime());
        }
    }

    void showError()
    {
        // The dialog needs the atlas; without it, showing is deferred until loadAtlas calls
        // judgeShowAlert.
        if (MyUISettings.atlasAutoUpdate != null)
        {
            isWaitForAlert = false;
            showTipsPanel();
        }
        else
        {
            isWaitForAlert = true;
        }
    }

    public void judgeShowAlert()
    {
        if (isWaitForAlert)
        {
            showTipsPanel();
            isWaitForAlert = false;
        }
    }
    void showTipsPanel()
    {
        TipDialog.Show(Lang.getValue("105010"), confirmReload, null, Lang.getValue("105011"), "Cancel");
    }

    void confirmReload()
    {
        httpHelper.closeStream();
        httpHelper.AsyDownLoad(updatePath + UrlManager.getNewTime());
    }

    public void continueLoadServerFile()
    {
		// Restores 40 attempts and restarts the manifest download with both handlers.
		loadServerAllFileCount = 40;//加载一段时间后，还失败的话记录，我进入游戏就会加载失败的。
        if (httpHelper == null) httpHelper = new HttpHelper2();
        httpHelper.AsyDownLoad(updatePath + UrlManager.getNewTime(), allConfigComplete, allConfigError);
    }

	void Update()
	{
        // While isLoadServerBegin is set and loadServerWww exists, more than 11 seconds since the
        // last stamp counts as an error.
        if (isLoadServerBegin && loadServerWww != null)
        {
            if (Time.realtimeSinceStartup - loadServerFileTime > SERVER_FILE_TIMEOUT)
            {
                allConfigError();
            }
        }
	}

	void onLoadLocaleAllFilesError(LoadRequest error)
	{
        // Retries the same load with no limit.
        LoadManager.getInstance().LoadTxt(localeAllPath, onLoadLocaleAllFilesComplete, "loadAllServer", onLoadLocaleAllFilesError);//加载本地配置 loadParam.customParam   
	}
}
