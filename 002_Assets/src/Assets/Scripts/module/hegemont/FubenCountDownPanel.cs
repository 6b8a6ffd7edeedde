/*
 * Shows one countdown label on the main UI. getInstance creates the panel on first use, and the
 * label itself is made on the first setXianYuData call.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 副本里的倒计时文字 (仙狱争霸)
/// </summary>
public class FubenCountDownPanel : BasePanel
{
	public static FubenCountDownPanel instance;

	private UILabel label;

	public FubenCountDownPanel()
	{
		instance = this;
	}

	public static FubenCountDownPanel getInstance()
	{
		if (instance == null)
			instance = UICreate.create<FubenCountDownPanel>(DataUtils.getMainUIGo, 0, 200);
		return instance;
	}

	/// <summary>仙狱争霸的倒计时文字</summary>
	public void setXianYuData(string text)
	{
		if (label == null)
			label = UICreate.createLabel(gameObject, "", -150, 0, 300, 30, 22);
		label.text = text;
	}

	public void destroy()
	{
		// Cleared before dispose, so the next getInstance makes a new panel.
		instance = null;
		dispose();
	}
}
