/*
 * Renders one exchange reward cell: an item icon with count, the name, the score cost and a
 * background sprite that marks selection. setData stores the typefkjds entry, and initData fills
 * the labels and icon from it. Clicking a claimable entry (state 1) moves the shared highlight
 * held by charexchangeManeger to this cell and asks for confirmation; OK sends
 * charexchange_getaward with the entry's index.
 */
using UnityEngine;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Proto;
public class charexchangeItem : DragListCell {
	private	UILabel msg;
	private UILabel name;
	private UILabel jifen;
	private PackImage icon;
	private UISprite select;
	protected override void createChildren()
	{	
		onClick = OnCheckBoxClick;
		base.createChildren();
		GameObject spritepanel=UICreate.createGameObject(base.gameObject,0,0,0);
		select = UICreate.createUISprite(spritepanel, "xiaofeiduihuan_di", 0, 0, null, null);
		select.SetDimensions(170 , 218);
		select.depth = 2;
		msg = UICreate.createLabelType(base.gameObject, LanUtil.getValue(241036), 101020, 728 , -113, 150 , 24 , 20);
		msg.pivot = UIWidget.Pivot.Center;
		msg.transform.localPosition = new Vector3(0 , -40 , 0);
		msg.overflowMethod = UILabel.Overflow.ShrinkContent;
		
		name = UICreate.createLabelType(base.gameObject, "", 101024, 0 , 0, 150 , 24 , 20);
		name.pivot = UIWidget.Pivot.Center;
		name.overflowMethod = UILabel.Overflow.ShrinkContent;
		name.transform.localPosition = new Vector3(0 , 80 , 0);
		name.effectStyle = UILabel.Effect.Outline;
		name.effectColor=new Color32(66,26,26,255);
		jifen = UICreate.createLabelType(base.gameObject, "", 101020, 0 , 0, 150 , 24 , 20);
		jifen.pivot = UIWidget.Pivot.Center;
		jifen.overflowMethod = UILabel.Overflow.ShrinkContent;
		jifen.transform.localPosition = new Vector3(0 , -65 , 0);

		GameObject spritepanel2=UICreate.createGameObject(base.gameObject,0,20,0);
		icon=spritepanel2.AddComponent<PackImage>();
		icon.setPackImageDepth(2);
		icon.setSize(70,70);
		icon.setFrameSize(86, 86);
		icon.cellType = PackConfig.cellClickType.DEFAULT;
		icon.ShowSingleGrid = false;
	}
	private void OnCheckBoxClick(GameObject go)
	{
		if(datanow.state==1)
		{
			// Restores the previously highlighted cell's background before this cell takes the
			// highlight.
			if(charexchangeManeger.getInstance().select!=null)
			{
				charexchangeManeger.getInstance().select.spriteName="xiaofeiduihuan_di";
			}
			
			charexchangeManeger.getInstance().select=select;
			
			charexchangeManeger.getInstance().select.spriteName = "xiaofeiduihuan_di2";
			
			MyAlert.cancelEnable=true;
			// The confirmation text takes the score, the colored item name and the count, in that
			// order.
			MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(241039),datanow.score,ToolUtil.getItemNameWithColorById(datanow.itemid.ToString()),datanow.count), OkClick, string.Empty, null,0,false,24,450,250,480,true);
		}
		else
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue(241043));
		}
	}
	void OkClick()
	{
		// The index sent is one-based, as built by charexchangeManeger.getitem.
		if(datanow.state==1)
		AppFacade.getInstance().SendNotification("charexchange_getaward",datanow.index);
		else
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue(241043));
		}
	}

	protected override void setData(object v)
	{
		
		this.data = v;
		initData();
	}
	typefkjds datanow;
	private  void initData()
	{
		datanow=data as typefkjds;
		name.text=ToolUtil.getItemNameWithColorById(datanow.itemid.ToString());
		jifen.text=string.Format(LanUtil.getValue(241037),datanow.score);
		ToolVO vo=MoreUtil.getVoById(datanow.itemid.ToString());
		icon.Value=vo;
		icon.counts=datanow.count;
		icon.SetHotActive(true,0.8f,"tab_bq1","외형",-11,11,-2,25);
		icon.setHoteffActive(true,LoadFinish,1f);
	}
	private void LoadFinish(GameObject go)
	{
		// Puts the loaded effect in render queue 3500 and applies clipping to it.
		EffectUtil.SetRenderQueue(go.transform,3500);
		EffectUtil.SetClip(go);
	}
}
