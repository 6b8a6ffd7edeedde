using System.Collections;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 更新场景的控件 (进度条, 进度文字, 当前文件), AutoUpdate 与 UpdateApk 读取;
/// 开始时取服务器的版本文件 (行 "名=版本": 资源版本, 程序版本; 没有的为 0), 再由 UpdateApk 对比程序版本, 它再让 AutoUpdate 对比资源版本
/// </summary>
public class autoUpdateDll : MonoBehaviour
{
	public UISlider progressBar;
	public UILabel proLabel;
	public UILabel currentLoadingLabel;

	IEnumerator Start()
	{
		if (UrlManager.serverRes) yield break;   //UpdateApk goes to the login: no update
		WWW www = new WWW(AutoUpdateUtil.getServerVersionPath() + UrlManager.getNewTime());
		yield return www;
		string[] lines = www.text.Replace("\r", "").Split('\n');
		AutoUpdateUtil.versionResourceServer = version(lines, 0);
		AutoUpdateUtil.versionProgramServer = version(lines, 1);
		GetComponent<UpdateApk>().ResourceVersionCompare();
	}

	static long version(string[] lines, int i)
	{
		long v = 0;
		if (i < lines.Length) long.TryParse(lines[i].Substring(lines[i].IndexOf('=') + 1), out v);
		return v;
	}
}
