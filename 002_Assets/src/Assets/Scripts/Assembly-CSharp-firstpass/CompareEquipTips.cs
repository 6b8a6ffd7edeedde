/*
 * Builds one side of an equipment comparison tip. It waits for the shared icon atlas to load, lays
 * out the base tip, and colours the defence, attack speed and health lines of the compared item
 * against the worn one. Data passed in before the UI exists is stored, and SetUI replays it once
 * the UI has been built. Type 0 marks the worn item and records it in the static useData. A type 1
 * tip reads useData for its comparisons, so a type 0 tip has to be filled first. After the content
 * is laid out, its total height sets the window background and the scroll clip region.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class CompareEquipTips : EquipTips
{
	// 人物装备类型 用于比较位置
	private int EquipType = 0;
	/// <summary>
	/// Static, so the atlas is loaded once and shared by every comparison tip.
	/// </summary>
	public static UIAtlas otherIcon;
	// 当前穿戴的装备
	private static EquipVO useData;
	private EquipVO thisvo;
	private CompareDetailWindow flawin;
	
	protected override void OnStart()
	{
		// Each tip started before the load completes issues the load again; tips started later
		// find the atlas already set.
		if(otherIcon == null)
		{
			LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("otherToolIcon", "").Replace("?", ""), LoadAtlasComplete, null, null, null, 2);
		}
	}
	
	public override void SetTipsBG()
	{
		// The worn item's tip goes under the comparison window's background, and any other tip
		// goes under the clicked item's background.
		if(EquipType == 0)
		{
			bgSprite = CompareDetailWindow.bg_use;
		}else{
			bgSprite = Base_ItemDetailWindow.bg_Click;
		}
		transform.parent = bgSprite.transform;//外面的Tips会覆盖里面的
	}
	
	protected override void initComponet()
	{
		StartCoroutine(SetUI());
	}
	
	private void LoadAtlasComplete(LoadParam param)
	{
		otherIcon = param.uiatlas;
	}
	
	private IEnumerator SetUI()
	{
		// Polls every 0.01 s until LoadAtlasComplete sets otherIcon, because the marker sprite
		// below is created from that atlas.
		while(otherIcon == null)
		{
			yield return new WaitForSeconds(0.01f);
		}
		
		SetTipsBG();
		base.initComponet();
		// Marker starts as "b-wei"; SetCompareData switches it to "b-yi" when packType is 1 and
		// hides it for a type 1 tip.
		yi_Item = UICreate.createUISprite(gameObject, "b-wei", 0, 0, null, otherIcon);
		yi_Item.pivot = UIWidget.Pivot.TopLeft;
		yi_Item.transform.localPosition = new Vector2(-2, 2);
		yi_Item.depth = Base_ItemDetailWindow.depth + 4;
		
		// From here on SetCompareData applies data at once; any call that came in earlier is
		// replayed with its stored arguments.
		isCreate = true;
		if(isWaiting)
		{
			isWaiting = false;
			SetCompareData(thisvo, flawin, EquipType);
		}
		
	}
	
	
	public void SetCompareData(EquipVO vo, CompareDetailWindow win, int equipType)
	{
		if(vo == null)
		{
			return;
		}
		thisvo = vo;
		flawin = win;
		EquipType = equipType;
		if(equipType == 0)
		{
			// Remembered across instances so the type 1 tip shown next to it has values to compare
			// with.
			useData = vo;
		}
		if(!isCreate)
		{
			isWaiting = true;
			return;
		}
		tempData = vo;
		
		base.SetData(win);
        if (tempData.packType == 1)
        {
            yi_Item.spriteName = "b-yi";
        }
		if(equipType == 1)
		{
			yi_Item.gameObject.SetActive(false);
		}
		//四大属性
		SetProDataMax();
		//属性
		if (PartsId == ToolUtil.PART_WING)
		{
			SetProDataCurrent();
		}
		else 
		{
			if(equipType == 1)
			{
				if(tempData.defence > 0)
				{
					// Red when the worn item is higher, otherwise green, so equal values show
					// green. Example: worn defence 50 and this defence 40 shows a red 40.
					if(useData.defence > tempData.defence)
					{
						itemProText.text += HtmlUtil.Color(IntensifyUtil.switchProStringToName("defence") + "：", "00ff00") + "[ff0000]" + tempData.defence.ToString() + "[-]" + "\n";
					}else{
						itemProText.text += HtmlUtil.Color(IntensifyUtil.switchProStringToName("defence") + "：", "00ff00") + "[00ff00]" + tempData.defence.ToString() + "[-]" + "\n";
					}
				}

				if(tempData.attackSpeed > 0)
				{
					if(useData.attackSpeed > tempData.attackSpeed)
					{
						itemProText.text += LanUtil.getValue(110020)+ "[ff0000]" + tempData.attackSpeed + "[-]" + "\n";
					}else{
						itemProText.text += LanUtil.getValue(110020)+ "[00ff00]" + tempData.attackSpeed + "[-]" + "\n";
					}
				}

				if(tempData.hp > 0)
				{
					if(useData.hp > tempData.hp)
					{
						itemProText.text += HtmlUtil.Color(IntensifyUtil.switchProStringToName("health") + "：", "00ff00") + "[ff0000]" + tempData.hp.ToString() + "[-]" + "\n";
					}else{
						itemProText.text += HtmlUtil.Color(IntensifyUtil.switchProStringToName("health") + "：", "00ff00") + "[00ff00]" + tempData.hp.ToString() + "[-]" + "\n";
					}
				}
			}else{
				if(tempData.defence > 0)
				{
					itemProText.text += HtmlUtil.Color(IntensifyUtil.switchProStringToName("defence") + "：", "00ff00") + tempData.defence.ToString() + "\n";
				}
				
				if(tempData.attackSpeed > 0)
				{
					itemProText.text += LanUtil.getValue(110020) + tempData.attackSpeed + "\n";
				}
				
				if(tempData.hp > 0)
				{
					itemProText.text += HtmlUtil.Color(IntensifyUtil.switchProStringToName("health") + "：", "00ff00") + tempData.hp.ToString() + "\n";
				}
			}
		}
		// containMAXHeight grows more negative as content stacks downward; its absolute value is
		// the used height.
		containMAXHeight -= itemProText.height;
		
		SetLegendData();
		SetExtractData();
		SetSuperData();
		
		#region 限时装备
		// Limited-time text is shown only when limitTime is nonzero, the item has a uuid and the
		// pack's limitVO holds that uuid.
		if (Math.Abs(tempData.limitTime) != 0 && tempData.uuid != null)
		{
			if(PackListUtil.getInstance().limitVO.ContainsKey(tempData.uuid))
			{
				SetMyLimitTimeItemMsg();
			}
		}
		#endregion
		
		UIPanel scrollpanel = myScrollView.GetComponent<UIPanel>();
		// Example: containMAXHeight -250 gives a background of 440, and a clip region 240 high
		// centred at -119. Past 300 the background is fixed at 500 with a scrolling region 310
		// high.
		if(Math.Abs(containMAXHeight) > 300)
		{
			flawin.setBGsize(DataUtils.absInt(500), equipType);
			scrollpanel.baseClipRegion = new Vector4(150, -160, bgSprite.width - 5, 310);
		}else{
			flawin.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight) + 190),equipType);
			scrollpanel.baseClipRegion = new Vector4(150, -Math.Abs(containMAXHeight) / 2 + 6, bgSprite.width - 5, Math.Abs(containMAXHeight) - 10);
		}
		SetSeparator_downHight(-bgSprite.GetComponent<UISlicedSprite>().height + 40);
		ReSetDownLine();
		//做滚动控制
		IsShowScrollbar(300);
		// Cleared so the base tip holds no item once the layout is done.
		tempData = null;
	}
}
