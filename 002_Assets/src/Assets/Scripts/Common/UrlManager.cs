/*
 * Builds resource locations for the running platform. Each asset helper composes a relative path,
 * a folder plus a platform suffix such as .ab, .web or .os, and passes it to
 * GetRealResourcesRootPath. That method picks the root: the server URL when serverRes is set,
 * otherwise the packaged copy inside the app or the downloaded copy under persistent storage.
 * isNewestFileInInlay makes the packaged-or-downloaded choice per file from AutoUpdateUtil's
 * version tables, so those tables must be filled before paths are built.
 */
using System;	

using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 路径获取管理器，根据不同的平台处理路径返回
/// </summary>
public class UrlManager
{

		//是否取服务端资源

		public static bool serverRes = false;

		//是否读取inlay的文件，没有热更新文件时读取热更新文件，init，更新失败，文件出错等情况
		private static bool isLoadInlay = false;

		private static string extensionName = ".unity3d";
		private static string sceneExtensionName = ".unity";
		/// <summary>
		/// Cache for getUrl. An empty string means it is rebuilt on the next call.
		/// </summary>
		private static string serverResourcesPath = "";
		public static string FIX_HTTP = "http://";
		public const string EFFECT_PETMOUNT = "effects/petMount";	// 宠物坐骑特效目录
		public const string EFFECTS_PATH = "effects/mainUI";	// 界面特效目录
		

		private static string FIX_RESOURCE = "/lyResources";
		private static string FIX_SLANT = "/";
		private static string FIX_FILE_PATH = "file://";
		
		private static string FIX_ANDROID_P = "jar:file://";
		private static string FIX_ANDROID = "!/assets/lyResources";
		private static string FIX_WEB = "/StreamingAssets/lyResources";
		private static string FIX_IPHONE = "/Raw/lyResources";
	
		private static string FIX_ANDROID_S = "!/assets/";
		private static string FIX_WEB_S = "/StreamingAssets/";
		private static string FIX_IPHONE_S = "/Raw/";
		
		private static string FIX_ANDROID_END = ".ab";
		private static string FIX_WEB_END = ".web";
		private static string FIX_IPHONE_END = ".os";
		
		private static string NAME_QUEST_MARK = "?";
		private static string NAME_ATLAS = "toolIcon";
		
		private static string FIX_MAPS = "/maps";
		private static string FIX_AUDIO = "/audio";
		private static string FIX_CONFIGS = "/configs";
		private static string FIX_IMAGES = "/images";
		private static string FIX_ROLES = "/roles";
		
		private static string FIX_PNG_B = "_b.png";
		private static string FIX_PNG = ".png";
		
		private static string FIX_U = "/u";
		private static string FIX_ICON = "/icon/";
		private static string FIX_PET_ICON = "/icon/petIcon/";
		
		public UrlManager ()
		{	
		}
		
		/// <summary>
		/// Setting the root also clears the cached server URL, so the next getUrl call picks up the
		/// new root.
		/// </summary>
		public static string serverRootPath
		{
			get{
				return SceneData.serverRootPath;
			}
			set{
				SceneData.serverRootPath = value;
				serverResourcesPath = "";
			}
				
		}
		
		/**默认取ServerConfig的资源路径
		 * 如果服务端没有发送ServerConfig，这时取的资源在本地包内取see getLocalResourcePath
		 * 注：当得到这个资源时，本地的noti/img/大厅的内容也一起更新*/
		public static string getUrl()
		{
				// When a debug address is set, it wins outright and is never cached.
				if(ServerConfig.debugResAdd != null)
				{
					return ServerConfig.debugResAdd;
				}				
			if(serverResourcesPath == "")
			{
				
				serverResourcesPath = LanUtil.StringProfile(FIX_HTTP,ServerConfig.cdn_server,serverRootPath,FIX_RESOURCE);
			}
			
			return serverResourcesPath;
		}
		
		/** 新增时间戳*/
		public static string getNewTime()
		{
			// Ticks grow, so each call returns a different query suffix, such as "?" followed by
			// the current tick count.
			return "?" + DateTime.Now.Ticks;
		}
		
		/**
		 * 获取全地址
		 */
		public static string GetPath(string path)
		{
			if(serverRes)return path;
			string url = path;
			if(Application.platform == RuntimePlatform.WindowsPlayer)
			{
				url = LanUtil.StringProfile(FIX_FILE_PATH,path);
			}
			
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				url = LanUtil.StringProfile(FIX_FILE_PATH,path);
			}
			
			if(Application.platform == RuntimePlatform.Android)
			{
				url = LanUtil.StringProfile(FIX_FILE_PATH,path);
			}
			if(Application.platform == RuntimePlatform.IPhonePlayer
				|| Application.platform == RuntimePlatform.OSXEditor)
			{
				url = LanUtil.StringProfile(FIX_FILE_PATH,path);
			}
			
			return url;
		}
		
		/**
		 * 获取资源根目录
		 * fileName末尾有东西就是优先读取资源
		 **/
        public static string GetRealResourcesRootPath(string fileName = "",bool isInlayPath = false)
		{
			// An empty fileName lets the caller force packaged or downloaded. Otherwise fileName
			// is also the key looked up in AutoUpdateUtil, so it must match those table keys
			// exactly.
			if(fileName == "")
			{
				isLoadInlay = isInlayPath;
			}
			else
			{
				isLoadInlay = isNewestFileInInlay(fileName);
			}
			string url = "";
			if(serverRes)
			{
				url = getUrl();
			}
			else
			{
				if(Application.platform == RuntimePlatform.Android)
				{
					if(isLoadInlay)
					{
						url = LanUtil.StringProfile(FIX_ANDROID_P,Application.dataPath,FIX_ANDROID);
					}
					else
					{
						url = LanUtil.StringProfile(FIX_FILE_PATH,Application.persistentDataPath,FIX_RESOURCE);
					}
				}
				else if(Application.platform == RuntimePlatform.WindowsPlayer)
				{
					if(isLoadInlay)
					{
						url = LanUtil.StringProfile(FIX_FILE_PATH,Application.dataPath,FIX_RESOURCE);
					}
					else
					{
						// The downloaded copy on Windows is read from a folder outside the
						// install; see getLocalResourcePath.
						url = LanUtil.StringProfile(FIX_FILE_PATH,getLocalResourcePath());
					}
				}
				else if(Application.platform == RuntimePlatform.WindowsWebPlayer)
				{
					url = getUrl();
				}
				else if(Application.platform == RuntimePlatform.WindowsEditor)
				{
					if(isLoadInlay)
					{
						// In the editor, the packaged copy is read from the project's
						// StreamingAssets folder.
						url = LanUtil.StringProfile(FIX_FILE_PATH,Application.dataPath,FIX_WEB);
					}
					else
					{
						url = LanUtil.StringProfile(FIX_FILE_PATH,getLocalResourcePath());
					}
				}
				else if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
				{
					if(isLoadInlay)
					{
						url = LanUtil.StringProfile(FIX_FILE_PATH,Application.dataPath,FIX_IPHONE);
					}
					else
					{
						url = LanUtil.StringProfile(FIX_FILE_PATH,Application.persistentDataPath,FIX_RESOURCE);
					}
				}
			}
			// fileName is appended as is, so it should start with "/". On platforms not listed,
			// the root stays empty and only fileName is returned.
			return url+fileName;
		}
		
		/**
		 * 获取资源根目录
		**/
        public static string ResourcesRootPath(string url = "")
		{
			if(serverRes)
			{
				url = getUrl();
			}
			else
			{
				if(Application.platform == RuntimePlatform.Android)
				{
					url =  LanUtil.StringProfile(Application.persistentDataPath, FIX_RESOURCE);
				}
				else if(Application.platform == RuntimePlatform.WindowsPlayer)
				{
					url = getLocalResourcePath();
				}
				else if(Application.platform == RuntimePlatform.WindowsWebPlayer)
				{
					url = getUrl();
				}
				else if(Application.platform == RuntimePlatform.WindowsEditor)
				{
					url = getLocalResourcePath();
				}
				else if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
				{
					url =  LanUtil.StringProfile(Application.persistentDataPath, FIX_RESOURCE);
				}
			}
			return url;
		}
		
		/// <summary>
		/// 属性列表是否是安装包资源，是取安装包里的属性列表返回
		/// 否则走下载目录
		/// </summary>
		/// <param name="url">URL.</param>
		public static bool isNewestFileInInlay(string url)
		{
			// Returns true when the packaged table has the file and the download table either
			// lacks it or holds a lower version. For example, downloaded 3 and packaged 5 gives
			// true. Equal versions give false, so the download wins, and a file missing from the
			// packaged table also gives false.
			if(AutoUpdateUtil.allFilesDic.ContainsKey(url) && AutoUpdateUtil.allFilesInlayDic.ContainsKey(url))
			{
				if(AutoUpdateUtil.allFilesDic[url].version < AutoUpdateUtil.allFilesInlayDic[url].version)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else if(!AutoUpdateUtil.allFilesDic.ContainsKey(url) && AutoUpdateUtil.allFilesInlayDic.ContainsKey(url))
			{
				return true;
			}
			else 
			{
				return false;
			}
		}
		
		/**
		 * 获取资源根目录
		 **/
		public static string GetInlayFilePath(string path)
		{
			string url = "";
			
			// Always returns the packaged copy, with no version check. Unlike
			// GetRealResourcesRootPath, the path here joins directly under assets/, Raw/ or
			// StreamingAssets/, without lyResources.
			if(Application.platform == RuntimePlatform.Android)
			{
				url = LanUtil.StringProfile(FIX_ANDROID_P, Application.dataPath, FIX_ANDROID_S, path);
			}
			else if(Application.platform == RuntimePlatform.IPhonePlayer)
			{
				url = LanUtil.StringProfile(FIX_FILE_PATH, Application.dataPath, FIX_IPHONE_S, path);
			}
			else
			{
				url = LanUtil.StringProfile(FIX_FILE_PATH, Application.dataPath, FIX_WEB_S, path);
			}
			return url;
		}
		
		public static string getLocalResourcePath()
		{
			string url = "";
            // Two trailing segments are dropped. For example, dataPath "C:/G/A/X_Data" becomes
            // "C:/G/A", then "C:/G", then "C:/G/lyResources".
            url = Application.dataPath.Substring(0,Application.dataPath.LastIndexOf("/"));
			url = LanUtil.StringProfile(url.Substring(0,url.LastIndexOf("/")), FIX_RESOURCE);
			return url;
		}
		
		/**
		 * 获取模型路径
		 */
		/*
		 * 需求方生成模型时就使用平台后缀
		 */
		/**获取技能释放者的模型路径*/
		public static string ModelPath(string name, string type = "roles")
		{
			// iPhone uses .os and the Windows player or web player uses .web. Every other
			// platform, editors included, uses .ab, giving for example "/roles/name.ab".
			if(Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return GetRealResourcesRootPath(FIX_SLANT+type+FIX_SLANT+name+FIX_IPHONE_END);
            }
			else if(Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsPlayer)
			{
				return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_SLANT,type,FIX_SLANT,name,FIX_WEB_END));
			}
			return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_SLANT,type,FIX_SLANT,name,FIX_ANDROID_END));
		}
		
		/**获取ModelMounts路径*/
		public static string ModelMountsPath(string name)
		{
			return ModelPath(name,"mounts");
		}
		
		/**
		 * 获取UIAtlas路径
		 */
		public static string ModuleAtlasPath(string atlasName, string spriteName = "")
		{
			return ModuleAtlasPath(atlasName, spriteName, "uiatlas");
		}
		
		public static string ModuleAtlasPath(string atlasName, string spriteName, string type)
		{
			// "toolIcon" is a placeholder atlas name resolved through ToolIconUtil by sprite name.
			// If no mapping exists, the fallback atlas and a loading sprite are used instead.
			if(atlasName == NAME_ATLAS)
			{
				atlasName = ToolIconUtil.getValue(spriteName);
				if(atlasName == NAME_ATLAS)
				{
					atlasName = "otherToolIcon";
					spriteName = "loaded_icon";
				}
			}
			string path = "";
			if(Application.platform == RuntimePlatform.IPhonePlayer)
			{
				path = GetRealResourcesRootPath(LanUtil.StringProfile(FIX_SLANT,type,FIX_SLANT,atlasName,FIX_IPHONE_END));

			}
			else if(Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsPlayer)
			{
				path = GetRealResourcesRootPath(LanUtil.StringProfile(FIX_SLANT,type,FIX_SLANT,atlasName,FIX_WEB_END));
			}
			else 
			{
				path = GetRealResourcesRootPath(LanUtil.StringProfile(FIX_SLANT,type,FIX_SLANT,atlasName,FIX_ANDROID_END));
			}
			// The sprite name rides after "?", so the result carries both the bundle path and the
			// sprite. For example, an atlas mapped to "a" on Android gives root + "/uiatlas/a.ab?"
			// + spriteName.
			return LanUtil.StringProfile(path,NAME_QUEST_MARK,spriteName);
		}

		/**
		 *获取地图路径**
		 *folder上传服务器上级目录和服务端同步
		 *
		 **/
		public static string GetMapPath(string folder, string fileName, bool isForceInlay = false)
		{
			string path = LanUtil.StringProfile(FIX_MAPS,FIX_SLANT,folder,FIX_SLANT,fileName);
			string url;
			// A forced request takes the packaged root and skips the per-file version check;
			// otherwise "/maps/folder/fileName" is looked up in the version tables.
			if(isForceInlay)
			{
				url = GetRealResourcesRootPath("",true) + path;
			}
			else
			{
				url = GetRealResourcesRootPath(path);
			}
			return url;
		}
		
		/// <summary>
		/// Same choice as GetMapPath, but the caller supplies the whole relative path.
		/// </summary>
		public static string GetMptPath(string path,bool isForceInlay = false)
		{
			string url;
			if(isForceInlay)
			{
				url = GetRealResourcesRootPath("",true) + path;
			}
			else
			{
				url = GetRealResourcesRootPath(path);
			}
			return url;
		}
		 
		/**
		 * 获取音频路径
		 */
		/**获取音效路径*/
		public static string GetAudioPath(string id)
		{
			// Suffix choice differs from ModelPath here: the Windows editor gets .ab, and every
			// platform not listed, including the OSX editor, gets .os.
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_AUDIO, FIX_SLANT, id, FIX_ANDROID_END));
			}
			else if(Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsPlayer)
			{
				return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_AUDIO, FIX_SLANT, id, FIX_WEB_END));
			}
			else if(Application.platform == RuntimePlatform.Android)
			{
				return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_AUDIO, FIX_SLANT, id, FIX_ANDROID_END));
			}
			else
			{
				return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_AUDIO, FIX_SLANT, id, FIX_IPHONE_END));
			}
		}
		
		/**
		 * 获取配置文件路径
		 */

		/**获取配置文件路径*/
		public static string GetConfigPath(string path)
		{
			return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_CONFIGS, FIX_SLANT,path));
		}
		
		/**
		 * 获取通用图片
		 */
		public static string GetImagesPath(string path)
		{
			return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_IMAGES, FIX_SLANT,path));
		}
		
		public static string GetRolesPath(string fileName)
		{
			return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_ROLES, FIX_SLANT,fileName));
		}
		
		/**获取服务器files文件夹下文件，不受服务端资源获取影响,
		 * 仅用于log日志，以后还会用到查询当前服务器资源版本，服务端存bug文件*/
		public static string GetServerFilePath(string path)
		{
			// Always built on the server URL, whatever serverRes says.
			return getUrl() + path;
		}
		
		//获取资源表文本
		public static string GetPlistPath(string path)
		{
			string plistServer = "resources.example";
			// Uses a fixed host instead of ServerConfig.cdn_server, and ignores both debugResAdd
			// and the getUrl cache.
			return LanUtil.StringProfile(FIX_HTTP,plistServer,serverRootPath,FIX_RESOURCE) + path;
		}
		
		public static string getTypeByPlatForm(string name)
		{
			// Same suffix mapping as ModuleAtlasPath, applied to a bare name without folder or
			// root.
			if(Application.platform == RuntimePlatform.IPhonePlayer)
			{
				return LanUtil.StringProfile(name,FIX_IPHONE_END);
			}
			else if(Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsPlayer)
			{
				return LanUtil.StringProfile(name,FIX_WEB_END);
			}
			else 
			{
				return LanUtil.StringProfile(name,FIX_ANDROID_END);
			}
		}
		
		/**根据职业性别加载头像图片
		 * i png,b b_png 大图小图
		 * */
		public static string GetHeadPath(int career, int gender, bool isBig)
		{
			string type = isBig ? FIX_PNG_B : FIX_PNG;
			// There is no separator between the parts. For example, career 2, gender 1 and isBig
			// true give "/images/u21_b.png".
			return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_IMAGES,FIX_U,career.ToString(),gender.ToString(),type));
		}
		
		/**根据npc的id加载npc头像*/
		public static string GetNpcHead(long id)
		{
			return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_IMAGES,FIX_ICON,id.ToString(),FIX_PNG));
		}
		
		/**加载宠物头像*/
		public static string GetPetHeadPath(string petID)
		{
			return GetRealResourcesRootPath(LanUtil.StringProfile(FIX_IMAGES,FIX_PET_ICON,petID,FIX_PNG));
		}
		
		/// <summary>
		/// 获得登陆场景的背景
		/// </summary>
		/// <returns></returns>
		public static string GetLoginRoleBg()
		{
			string url = null;
			// A custom background is used only when rvtype is nonzero and a name is set; otherwise
			// the default loading image is used.
			if(ServerConfig.rvtype != 0 && !string.IsNullOrEmpty(ServerConfig.rvRoleBg))
			{
				url = GetImagesPath(LanUtil.StringProfile("bg/",ServerConfig.rvRoleBg,".jpg"));
			}
			else
			{
				url = GetImagesPath("loading/role_bg.jpg");
			}
			return url;
		}

}
