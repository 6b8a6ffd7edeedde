/*
 * Shows a modal tip popup built from a task config dictionary: a dimmed backdrop, a background
 * that closes the popup on click, a title, stacked description lines and, when rewards are listed,
 * a row of reward icons. `height` grows as each element is placed, and the background is sized
 * from it at the end. Opening raises `TaskDailyActivity.m_clickCount` and `closeUI` lowers it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TaskDailyTips : Popup
{
    Dictionary<string, object> config; 
	/// <summary>
	/// Running distance in pixels below the top edge of the tips background; each element is placed
	/// at `-height` and then advances it.
	/// </summary>
	public float height=0;
	public void initUI(object Jconfig,int depthParent)
	{
        TaskDailyActivity.m_clickCount++;
        config = Jconfig as Dictionary<string, object>;
        if (config == null) return;
		UIPanel panel=gameObject.AddComponent<UIPanel>();
		panel.depth=depthParent+1;
		UISprite blackImgBg = UICreate.createUISprite(gameObject,"black_bg",0,0);
		blackImgBg.alpha = 0.5f;
		blackImgBg.SetDimensions(2000,2000);
		// Clicking this background calls `closeUI`, and its collider is widened to 2000x2000 with
		// auto-resize off, so a click anywhere closes the popup and the final `SetDimensions` does
		// not shrink the collider back.
		UISprite sprTipsBg=UICreate.createUISprite(gameObject,"tips",0,0,closeUI);
		// With a top pivot, the final `SetDimensions` grows the sprite downward from a fixed top
		// edge, matching the negative y positions of the content.
		sprTipsBg.pivot = UIWidget.Pivot.Top;
		sprTipsBg.autoResizeBoxCollider=false;
		sprTipsBg.GetComponent<BoxCollider>().size = new Vector3(2000,2000);
		UISprite sprtipsj=UICreate.createUISprite(sprTipsBg.gameObject,"tipsj",0,-26);
		UISprite sprCloseBtn=UICreate.createUISprite(sprTipsBg.gameObject,"btn_close",192,0,closeUI);
		sprCloseBtn.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
		height+=30+30;
		UICreate.createLabelType(sprTipsBg.gameObject,JsonUtil.getString(config,"name"),107,0,-26,1,1,20);
		List<object> description =config["description"] as List<object>;
		for(int i=0;i<description.Count;i++)
		{
			// Each entry gets a 358-wide label that grows in height to fit its wrapped text. After
			// 60 and a 20-tall label, it sits at y=-60 and `height` becomes 90.
			UILabel lab = UICreate.createLabelType(sprTipsBg.gameObject,"",101,0,0,1,1,20);
			lab.pivot=UIWidget.Pivot.TopLeft;
			lab.overflowMethod=UILabel.Overflow.ResizeHeight;
			lab.SetDimensions(358,20);
			lab.text=description[i].ToString();
			lab.transform.localPosition=new Vector3(-177,-height);
			height+=lab.height+10;
		}
		if(config.ContainsKey("rewardID"))
		{
			List<object> list = config["rewardID"] as List<object>;
			if(list.Count>0)
			{
				UILabel labReward= UICreate.createLabelType(sprTipsBg.gameObject,LanUtil.getValue(102117),104,-121,-((int)height)-20,1,1,20);
				height+=20;
				// Icons start at x=-86 and step 97 to the right: -86, 11, 108. They are parented
				// to the popup root, not the background.
				int move = -86;
				for(int i=0;i<list.Count;i++)
				{
					ToolImage backAward =UICreate.create<ToolImage>(gameObject, 0, 0, 0);
					ToolVO backVo = MoreUtil.PackVo(list[i].ToString());
					backAward.Value = backVo;
					backAward.transform.localPosition = new Vector3(move,labReward.transform.localPosition.y-20);
					backAward.isCountLabelShow = false;
					backAward.isBindImageShow = false;
					backAward.cellType = PackConfig.cellClickType.DEFAULT;
					backAward.setPackImageDepth(2);
					move+=97;
				}
				height+=107;
			}
		}
		// Adds 17 px of bottom padding; the width is fixed at 388.
		height+=17;
		sprTipsBg.SetDimensions(388,(int)height);
	}
	private void closeUI(GameObject go)
	{
        TaskDailyActivity.m_clickCount--;
        UnityEngine.Object.Destroy(this.gameObject);
	}
}
