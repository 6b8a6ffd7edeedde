/*
 * Builds a scrollable list of mail buttons from MailDataCenter.GetalltestData. createChildren sets
 * up a clipped, draggable panel with a grid, then adds one button per key, each with a check box,
 * an icon and two labels. curBtn tracks the selection. Clicking another button swaps the sprites
 * and asks the MailWindow two levels up to show that entry, found by parsing the button's name
 * back to its key. All depths are offsets from the UIPanel three levels up.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class MailListPanel : BasePanel
{
	private GameObject maillist;
	private GameObject mailGrid;
	private UIPanel roopUIpanel;
	private UIDraggablePanel dp;
	public List<CheckBox> CheckBoxlist=new List<CheckBox>();
	public GameObject curBtn;
	public Dictionary<int,mailVo> maildata;
	
	protected override void OnStart()
	{
		base.OnStart();
		
		transform.name = "MailListPanel";
		
		// Cleared before rebuilding so check boxes from an earlier start are not kept alongside
		// the new ones.
		CheckBoxlist.Clear();
		createChildren();
	}
	
	
	
	protected void createChildren()
	{
		UISprite boarbg=UICreate.createUISprite(gameObject, "board2", 0, 0);
		boarbg.SetDimensions(344, 389);
		//初始化ScrollViewnow
		maillist=new GameObject();
		maillist.transform.parent=this.gameObject.transform;
		maillist.name="maillist";
		maillist.transform.localPosition=new Vector3(0,0,0);
		maillist.transform.localScale=Vector3.one;
		roopUIpanel=maillist.AddComponent<UIPanel>();
		roopUIpanel.clipping=UIDrawCall.Clipping.SoftClip;
		// The clip area is centred on the panel origin and is 345 wide by 380 tall.
		roopUIpanel.clipRange=new Vector4(0,0,345,380);
		roopUIpanel.clipSoftness=new Vector2(0,0);
		
		roopUIpanel.depth=getParentDepth()+1;
		
		UIDraggablePanel dp= maillist.AddComponent<UIDraggablePanel>();
		
		// A scale of Vector3.up limits dragging to the vertical axis.
		dp.scale=Vector3.up;
		
		
		
		dp.disableDragIfFits = true;
		
		
		
		mailGrid = UICreate.createGameObject(maillist,0,90,0);
		
		UIGrid grid=mailGrid.AddComponent<UIGrid>();
		mailGrid.name="mailGrid";
		
		
		grid.arrangement = UIGrid.Arrangement.Horizontal;
		
		grid.pivot=UIWidget.Pivot.Center;
		grid.cellWidth=35;
		grid.cellHeight=35;
		grid.enabled=true;
		grid.repositionNow=true;
		
		maildata=MailDataCenter.GetalltestData();
		// Keys are tried from 1 to Count only. With keys {1, 2, 5}, buttons are made for 1 and 2,
		// and 5 is never reached.
		for (int i = 1; i <= maildata.Count; i++)
		{
			if(maildata.ContainsKey(i))
			{
				mailVo vo=maildata[i];
				
				
				// y = 145 - i*90, so entry 1 sits at 55 and entry 2 at -35.
				CustomInlayButton tmpButton = UICreate.createCustomInlayButton(mailGrid,
					"zuowxz", "zuowxz", "zuowxz", "", 0, 145-(i*90) , 
					onIconClick, "MyUISettings", false);
				
				tmpButton.setSize(339, 92);
				tmpButton.setDepth(getParentDepth());
				
				//一个check box
				CheckBox boxtem=UICreate.createCheckBox(tmpButton.gameObject, "", -130, 0	);
				
				
				//一个新邮件的图片
				UISprite newmail= UICreate.createUISprite(tmpButton.gameObject, "yiyuedu", -75, 21,null,null);
				
				//一个昵称,一个时间邮件名字
				UILabel namelabel= UICreate.createLabelType(tmpButton.gameObject,vo.name,11018,16,21,1,1);
				UILabel timelabel= UICreate.createLabelType(tmpButton.gameObject,"2016-09-29 18:00:00",11018,0,-21,1,1);
				
				newmail.depth=getParentDepth()+2; 
				namelabel.depth=getParentDepth()+2; 
				timelabel.depth=getParentDepth()+2; 
				// Both the check box and the button are named with the dictionary key, because
				// onIconClick parses that name to look the entry up.
				boxtem.name=i+"";
				boxtem.setDepth(getParentDepth()+2);
				CheckBoxlist.Add(boxtem);
				tmpButton.name=i+"";
				// The first entry starts selected.
				if(i==1)
				{
					curBtn =tmpButton.gameObject;
					curBtn.GetComponent<CustomInlayButton>().setSpriteName("zuoxz", "", "", "");
				}
				
				
				tmpButton.gameObject.AddComponent<UIDragPanelContents>().draggablePanel = dp;
				
			}
			grid.repositionNow = true;
		}
		
		
	}
	
	private void onIconClick(GameObject icon)
	{
		
		// Clicking the already selected button does nothing.
		if (curBtn == icon) return;
		
		curBtn.GetComponent<CustomInlayButton>().setSpriteName("zuowxz", "", "", "");
		//更新
		curBtn = icon;
		
		curBtn.GetComponent<CustomInlayButton>().setSpriteName("zuoxz", "", "", "");
		gameObject.transform.parent.parent.GetComponent<MailWindow>().ContentPanel.ChangeContent(maildata[int.Parse(curBtn.name)]);
	}
	
	//根据Id邮件创建按钮
	public CustomInlayButton createMailbtn(string id,float x=0,float y=0)
	{
		CustomInlayButton tmpButton = UICreate.createCustomInlayButton(mailGrid,
			"zuowxz", "zuowxz", "zuowxz", "", 0, 145 , 
			onIconClick, "MyUISettings", false);
		
		
		
		//一个check box
		CheckBox boxtem=UICreate.createCheckBox(gameObject, "", -46-20, 0	);
		boxtem.name="Tocheseeall";
		
		tmpButton.depth=1;
		
		tmpButton.name=id;
		
		return tmpButton;
		
	}
	/// <summary>
	/// Affects only the check boxes collected in createChildren.
	/// </summary>
	public void ChangeCheckBoxlist(bool s)
	{
		foreach(CheckBox cb in CheckBoxlist)
		{
			cb.Selected=s;
		}
	}
	
	public int getParentDepth()
	{
		return transform.parent.parent.parent.GetComponent<UIPanel>().depth;
	}
	
	
}
