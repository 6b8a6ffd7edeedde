/*
 * Shows the latest engine log messages in a debug tab. init hooks the log callback and dispose
 * unhooks it; lines is static, so the history outlives the panel and is shown again when a new one
 * is initialised.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 调试窗口的"输出"页: 显示最近的日志 (引擎的日志回调)
/// </summary>
public class OutPutPanel : MonoBehaviour, ITabbed
{
	/// <summary>最多显示的行数</summary>
	public const int MAX_LINES = 30;

	private static List<string> lines = new List<string>();
	private UILabel label;

	public void init()
	{
		transform.localScale = Vector3.one;
		label = UICreate.createLabel(gameObject, "", 10, -10, 370, 440, 16);
		label.pivot = UIWidget.Pivot.TopLeft;
		Application.RegisterLogCallback(onLog);
		refresh();
	}

	private void onLog(string condition, string stackTrace, LogType type)
	{
		// Any log type other than plain Log is wrapped in NGUI colour tags so it shows red.
		lines.Add(type == LogType.Log ? condition : "[ff0000]" + condition + "[-]");
		if (lines.Count > MAX_LINES)
			lines.RemoveAt(0);
		refresh();
	}

	private void refresh()
	{
		if (label != null)
			label.text = string.Join("\n", lines.ToArray());
	}

	public void dispose()
	{
		Application.RegisterLogCallback(null);
		label = null;
	}

	public bool isCreated()
	{
		return label != null;
	}

	public string getTitle()
	{
		return "Log";
	}

	public string getEnglishTitle()
	{
		return "tab1";
	}
}
