/*
 * Manages the group of play-function icons. The constructor registers the static instance and
 * builds the panel content. RefreshIcon adds icons from config entries, and ShowSurfaceIcon opens
 * the module as soon as any icon is visible.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;


//玩法功能  保护界面
public class PlayFunPanel : OtherIconPanel
{
	
	public static string module = "playFunIcon";
	
	public static PlayFunPanel instance;
	
	public PlayFunPanel(GameObject parent, CustomInlayButton icon)
	{
		instance = this;
		this.CreatePanel(parent, icon);
		content.name = "PlayFunPanel";
	}
	
	/// <summary>
	/// 切换到界面上的图标时触发
	/// </summary>
	public override void ShowSurfaceIcon()
	{
		base.ShowSurfaceIcon();
		for (int i = 0; i < iconList.Count; i++)
		{
			if(iconList[i].gameObject.activeSelf)
			{
				MainWinUtil.OpenFunction(module, true);
				return;
			}
		}
	}
	
	public override void RefreshIcon()
	{
		base.RefreshIcon();
		// Config entries are looked up by the keys "1" to "N", where N is the entry count. An
		// entry gets an icon only if the level check passes, its res has no icon yet and its type
		// is 2, so repeated refreshes add no duplicates.
		for (int i = 1; i <= this.configData.Count; i++)
		{
			String no = i.ToString();
			object obj;
			if (!this.configData.TryGetValue(no, out obj))
				continue;
			Dictionary<string, object> data = obj as Dictionary<string, object>;
			if (!this.isEnoughLv(Convert.ToInt32(data["lv"])))
				continue;
			string resName = data["res"].ToString();
			if (GetIconByName(resName) != null) continue;
			if (Convert.ToInt32(data["type"]) == 2)
			{
				CustomInlayButton buttonIcon = addNewIcon(resName);
				buttonIcon.onClick = onClickHandler;
			}
		}
	}
}
