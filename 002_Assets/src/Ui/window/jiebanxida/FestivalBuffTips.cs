/*
 * Builds a modal tooltip for one festival activity, stacking its sections from the top down. The
 * running total in height sets each section's vertical position and, at the end, the box size. The
 * sections are the title, the time, type and level text, a scrolling description, a reward icon
 * row and a buff icon. TaskDailyActivity.m_clickCount is raised when the tooltip opens and lowered
 * in closeUI.
 */
using UnityEngine;

public class FestivalBuffTips : Popup {

	public float height = 0;
	public void initUI(FestivalBuffData feData,int depthParent) {
		TaskDailyActivity.m_clickCount ++;
        if (feData == null)
        {
            return;
        }
		// The panel sits one depth above the caller's so the tooltip draws on top.
		gameObject.AddComponent<UIPanel>().depth = depthParent+1;
		UISprite bg=UICreate.createUISprite(gameObject,"black_bg",0,0,null);
		bg.alpha=0.5f;
		// A half-transparent sprite large enough to cover the screen dims everything behind the
		// tooltip.
		bg.SetDimensions(2000,2000);
		UISprite box = UICreate.createUISprite (gameObject, "tips", 0, 121, closeUI);
        box.pivot = UIWidget.Pivot.Top;
		box.autoResizeBoxCollider=false;
		// The box collider is widened to 2000 square, so a click anywhere on screen reaches
		// closeUI.
		box.GetComponent<BoxCollider>().size=new Vector3(2000,2000);
        UISprite tipsj = UICreate.createUISprite(box.gameObject, "tipsj", 0, -26, null);
		UISprite btnSprClose = UICreate.createUISprite (box.gameObject, "btn_close", 192, 0, closeUI);
        btnSprClose.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
		//头部退高
		height += 60;

        UILabel actTitle = UICreate.createLabelType(box.gameObject, feData.m_name, 107, 0, -26, 1, 1, 20);

		UILabel timeTitle= UICreate.createLabelType(box.gameObject,"",101,0,0,1,1,20);
		timeTitle.pivot=UIWidget.Pivot.TopLeft;
		timeTitle.overflowMethod=UILabel.Overflow.ResizeHeight;
		timeTitle.SetDimensions(358,20);
		timeTitle.spacingY=13;
		timeTitle.transform.localPosition=new Vector3(-177,-height);
		
		string text="";
		// Type 1 shows a month and day range, type 2 shows an hour range, and any other type adds
		// no time line.
		switch(feData.m_timeType){
		case  1:
			text+=string.Format (LanUtil.getValue(102138), feData.m_openTime.Month, feData.m_openTime.Day,feData.m_closeTime.Day)+"\n";
			break ;
		case  2:
			text+=string.Format (LanUtil.getValue(102139), feData.m_openHours, feData.m_closeHours)+"\n";
			break ;
		}
		
		// The text id is offset by the activity type, so type 2 reads entry 102142.
		text += LanUtil.getValue(102140+feData.m_activityType)+"\n";
		text += string.Format(LanUtil.getValue(102151),feData.m_level);

		timeTitle.text=text ;
		//时间退高
		height += timeTitle.height;

		 UIScrollView sc= NGUITools.AddChild<UIScrollView>( box.gameObject);
        UIPanel panel=sc.GetComponent<UIPanel>();
        panel.depth = depthParent + 2;
		panel.clipping=UIDrawCall.Clipping.SoftClip;
		// Clipping keeps a long description inside the scroll area.
		panel.baseClipRegion=new Vector4(174,-115,378,250);
		sc.transform.localPosition=new Vector3(-177,-height);
		sc.movement= UIScrollView.Movement.Vertical;
       

		GameObject con = UICreate.createGameObject(sc.gameObject, 0, 0, 0);
		UILabel conLabel = UICreate.createLabelType(con, "", 101, 0, 0, 1, 1, 20);
		conLabel.pivot = UIWidget.Pivot.TopLeft;
		conLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		conLabel.SetDimensions(358, 20);
		conLabel.spacingY = 13;
		conLabel.transform.localPosition = new Vector3(0, 0);
		conLabel.text = string.Format(LanUtil.getValue(102150),feData.m_activiteDes);
		height += conLabel.height;
		height += 10;
		
		// Past 410 the description becomes draggable and height is capped, for example 60 + 80 +
		// 300 + 10 = 450 becomes 410, so sections below start at a fixed spot.
		if(height>410){
			//启用拖动
			BoxCollider bcollider= con.AddComponent<BoxCollider>();
			bcollider.center= new Vector2(174, -308);
			bcollider.size= new Vector2(378, 627);
			con.transform.gameObject.AddComponent<UIDragScrollView>();;
			height=410;
		}

		if(feData.m_rewardList!=null){
			if(feData.m_rewardList.Count>0){
				//描述退加
                UILabel rewardTitle = UICreate.createLabelType(box.gameObject, LanUtil.getValue(102117), 104, -121, -(int)height-20, 1, 1, 20);
                // Each section adds 20 for its title line, then places its icons 60 below that
                // title.
                height += 20;
                // Reward icons sit 97 apart starting at -86, giving -86, 11, 108 for three
                // rewards.
                int posx = -86;
                for (int i = 0; i < feData.m_rewardList.Count; i++)
                {
					ToolImage tImage = UICreate.create<ToolImage>(box.gameObject, 0, 0);
                    ToolVO rewardTool = MoreUtil.PackVo(feData.m_rewardList[i].m_itemId+"");
                    if (rewardTool.iconId != null)
                    {
                        tImage.Value = rewardTool;
                    }
                    tImage.transform.localPosition = new Vector3(posx, rewardTitle.transform.localPosition.y - 60);
                    tImage.isCountLabelShow = false;
                    tImage.isBindImageShow = false;
                    tImage.cellType = PackConfig.cellClickType.DEFAULT;
                    tImage.setPackImageDepth(2);
                    posx += 97;
                }
                // Only one row's height is added, however many rewards there are.
                height += 107;

			}
		}
		//变种显示
		if (feData.m_buffInfo != null) {
            // The buff section reuses the reward title text.
            UILabel buffTitle = UICreate.createLabelType(box.gameObject, LanUtil.getValue(102117), 104, -121, -(int)height - 20, 1, 1, 20);
            height += 20;
			
                ToolImage buffIcon = UICreate.create<ToolImage>(box.gameObject, 0, 0);
                ToolVO buffTool = MoreUtil.PackVo(feData.m_buffInfo.m_buffId);
                if (buffTool.iconId != null)
                {
                    buffIcon.Value = buffTool;
                }
                buffIcon.transform.localPosition = new Vector3(-86, buffTitle.transform.localPosition.y - 60);
                buffIcon.isCountLabelShow = false;
                buffIcon.isBindImageShow = false;
                buffIcon.cellType = PackConfig.cellClickType.DEFAULT;
                buffIcon.setPackImageDepth(2);
                height += 107;
			
		}
		
		
		
		// Bottom padding below the last section.
		height += 17;



		// The box pivot is Top, so this final height extends the box downward from its top edge.
		box.SetDimensions (388, (int)height);
	}

	private void closeUI(GameObject go) {
		TaskDailyActivity.m_clickCount--;
		Destroy (gameObject);
	}
}
