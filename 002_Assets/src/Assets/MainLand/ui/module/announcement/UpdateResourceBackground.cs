using System.Collections.Generic;
using System.IO;

namespace AssemblyCSharp
{
	/// <summary>
	/// Downloads, while the game runs, the listed resource files the device lacks, one at a time through HttpHelper.
	/// Sizes are in KB; currentProgress in percent.
	/// </summary>
	public class UpdateResourceBackground
	{
		public static float totalSize;
		public static float currentSize;
		public static float loaderSize;
		public static float currentProgress;
		private static List<AutoUpdateVo> queue = new List<AutoUpdateVo>();
		private static bool loading;

		/// <summary>Lists the files of allFilesDic that are not on the device yet.</summary>
		public static void refreshResourceInBg()
		{
			queue.Clear();
			totalSize = currentSize = 0;
			foreach (AutoUpdateVo vo in AutoUpdateUtil.allFilesDic.Values)
			{
				if (File.Exists(UrlManager.ResourcesRootPath("") + vo.file)) continue;
				queue.Add(vo);
				totalSize += vo.size / 1024f;
			}
			AutoUpdateUtil.isUpdatingBgOver = queue.Count == 0;
			currentProgress = queue.Count == 0 ? 100 : 0;
		}

		public static void continueToUpdate(bool isClick)
		{
			if (AutoUpdateUtil.isUpdatingBgOver) return;
			AutoUpdateUtil.isUpdatingBg = true;
			loadNext();
		}

		public static void onConfirmContinue2()
		{
			continueToUpdate(true);
		}

		public static void pauseToUpdate()
		{
			AutoUpdateUtil.isUpdatingBg = false;
		}

		public static void loadSignErorHandler(object param)
		{
			pauseToUpdate();
		}

		private static void loadNext()
		{
			if (loading || !AutoUpdateUtil.isUpdatingBg) return;
			if (queue.Count == 0)
			{
				AutoUpdateUtil.isUpdatingBg = false;
				AutoUpdateUtil.isUpdatingBgOver = true;
				AutoUpdateUtil.saveAllFilesToLocale();
				return;
			}
			loading = true;
			AutoUpdateVo vo = queue[0];
			string local = UrlManager.ResourcesRootPath("") + vo.file;
			AutoUpdateUtil.createDirectory(Path.GetDirectoryName(local));
			new HttpHelper(Path.GetDirectoryName(local), vo).AsyDownLoad(UrlManager.GetServerFilePath(vo.file));
		}

		public static void loadItemOverHandler(AutoUpdateVo vo)
		{
			loading = false;
			queue.Remove(vo);
			currentSize += vo.size / 1024f;
			currentProgress = totalSize > 0 ? currentSize * 100 / totalSize : 100;
			AutoUpdateUtil.addFileToLocalDic(vo);
			loadNext();
		}

		/// <summary>A failed file goes to the end of the list and is tried again.</summary>
		public static void loadItemErrorHandler(AutoUpdateVo vo)
		{
			loading = false;
			queue.Remove(vo);
			queue.Add(vo);
			loadNext();
		}
	}
}
