using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>The state of the resource update (versions, file lists) and its file helpers.</summary>
	public class AutoUpdateUtil
	{
		public static string APK_NAME = "game";
		/// <summary>Versions of the local resources, of the server's resources and of the server's program; -1 until known.</summary>
		public static long versionLocal = -1;
		public static long versionResourceServer = -1;
		public static long versionProgramServer = -1;
		public static string updateConfig = "";
		public static AutoUpdate autoUpdate;
		public static AutoUpdate updateResourceToSd;
		public static UpdateApk updateApk;
		public static bool isUpdating;
		public static bool isUpdatingBg;
		public static bool isUpdatingBgOver;
		public static bool isClickLoad;
		public static bool isInitServerList;
		public static bool isInitModelLoad;
		public static bool isIgnoreUpdateBgResource;
		public static bool isFirstEnterGameToPauseUpdateResource;
		/// <summary>The files the local resources have, and the ones inside the package.</summary>
		public static Dictionary<string, AutoUpdateVo> allFilesDic = new Dictionary<string, AutoUpdateVo>();
		public static Dictionary<string, AutoUpdateVo> allFilesInlayDic = new Dictionary<string, AutoUpdateVo>();
		/// <summary>Files a module part already brought.</summary>
		public static Dictionary<string, AutoUpdateVo> modelUpdateDic = new Dictionary<string, AutoUpdateVo>();

		/// <summary>The local list of the resource files.</summary>
		public static string localeAllFile
		{
			get { return UrlManager.ResourcesRootPath("") + "/allFiles.txt"; }
		}

		public static string getServerVersionPath()
		{
			// The Mac editor reads the iOS version file, so editor runs on a Mac follow iOS.
			bool ios = Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor;
			return UrlManager.GetServerFilePath(ios ? "/version_ios.txt" : "/version_android.txt");
		}

		public static void Log(string message)
		{
			DebugManager.Log(message);
		}

		public static void createDirectory(string path)
		{
			Directory.CreateDirectory(path);
		}

		public static void createLocaleUpdateFile()
		{
			// Creates an empty list only when none exists. An existing list is kept.
			if (!File.Exists(localeAllFile)) File.WriteAllText(localeAllFile, "");
		}

		/// <summary>Reads the local list (lines "file,md5,size,version") into allFilesDic.</summary>
		public static void getAllLocaleFiles(string text)
		{
			// Carriage returns are removed so lists with Windows line ends split the same way.
			foreach (string line in text.Replace("\r", "").Split('\n'))
			{
				string[] d = line.Split(',');
				// Lines with fewer than four fields are skipped. This includes the empty line
				// after the final newline that saveAllFilesToLocale writes.
				if (d.Length < 4) continue;
				AutoUpdateVo vo = new AutoUpdateVo();
				vo.file = d[0];
				vo.md5 = d[1];
				// A size or version that fails to parse is left at 0 and raises no error.
				int.TryParse(d[2], out vo.size);
				long.TryParse(d[3], out vo.version);
				// A later line for the same file replaces the earlier one.
				allFilesDic[vo.file] = vo;
			}
		}

		public static void addFileToLocalDic(AutoUpdateVo vo)
		{
			allFilesDic[vo.file] = vo;
		}

		public static void saveAllFilesToLocale()
		{
			StringBuilder sb = new StringBuilder();
			// Writes the same four-field lines that getAllLocaleFiles reads. File names must not
			// contain commas, or the fields shift on reading.
			foreach (AutoUpdateVo vo in allFilesDic.Values) sb.Append(vo.file + "," + vo.md5 + "," + vo.size + "," + vo.version + "\n");
			File.WriteAllText(localeAllFile, sb.ToString());
		}

		/// <summary>Writes a downloaded file (its md5 is not checked here).</summary>
		public static void saveFileToLocale(string path, byte[] bytes, string md5 = "")
		{
			createDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, bytes);
		}

		public static void gotoLogin()
		{
			// Clears isUpdating before the login scene loads.
			isUpdating = false;
			Application.LoadLevel("GameLogin");
		}
	}
}
