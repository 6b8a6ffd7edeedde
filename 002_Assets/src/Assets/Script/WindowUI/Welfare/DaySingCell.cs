/*
 * Draws one day of the sign-in grid and handles its clicks. The drag list hands each cell a
 * msg.SignInDay through setData or updateData. initData then redraws the board, day label, award
 * icon, VIP badge, done tick, re-sign mark and effect from that record and from WelfareManager's
 * signindex and resignindex. Clicking an unsigned cell on the signindex day sends
 * "sGetWelfareIndex". On the resignindex day it first asks for confirmation in a MyAlert dialog
 * above DaySignWindow.instance. On any signed day it opens the award's details. The signindex cell
 * stores itself as WelfareManager._DaySingCell.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class DaySingCell : DragNewCell
{	
	
	private UISprite boadSprite;
	
	private UISprite Selected;	
	
	private UISprite Finishstate;
	
	private UISprite CanReFinishstate;
	
	private  object data;
	
	public msg.SignInDay _signInDay;
	
	private ToolImage icon;

	public msg.SingleItem _SingleItem;
	
	private UILabel dayindex;
	
	private UILabel VipMes;
	
	private UISprite VipSprite;
	
	public UIEffect UIEffect;

	private ToolVO itemvo;
	/// <summary>
	/// States in this list switch the board to board5_2 in initData; every other state keeps
	/// board5_1.
	/// </summary>
	public List<int> list = new List<int>{1,2,3,4,5,6,7,10,14,20,29};
	
	/// <summary>
	/// Indexed by the second entry of a day's vipTimes config. Only 0 to 7 are valid; any other
	/// value throws.
	/// </summary>
	private string[] Multiple = new string[]{LanUtil.getValue(267005),LanUtil.getValue(267006),LanUtil.getValue(267007),LanUtil.getValue(267008),LanUtil.getValue(267009),LanUtil.getValue(267010),LanUtil.getValue(267011),LanUtil.getValue(267012)};
	
	protected override void createChildren()
	{	
		this.transform.localScale = Vector3.one;
		onClick = this.onAllClick;
		base.createChildren ();
		
		boadSprite = UICreate.createUISprite (this.gameObject, "board5_1", 0, 0, null);
		boadSprite.SetDimensions (120, 160);
		boadSprite.depth = 2;

		// The re-sign mark uses onAllClick as its handler, so tapping it takes the same path as
		// tapping the cell.
		CanReFinishstate = UICreate.createUISprite (this.gameObject, "fuli_buqian", 0, -16, this.onAllClick);
		CanReFinishstate.gameObject.SetActive (false);
		CanReFinishstate.depth = 10;
		
		this.icon = UICreate.createGameObject (gameObject, 0f, -18, 0).AddComponent<ToolImage>();
		this.icon.setPackImageDepth(7);
		this.icon.showItemCount=false;
		this.icon.onClick = this.onitemClick;
		this.dayindex = UICreate.createLabelType(this.gameObject,LanUtil.getValue(267013), 124020,0,55,FontStyle.Bold,1,20);
		
			
		Finishstate = UICreate.createUISprite (this.gameObject, "fuli_icon_right", 0, -16, null);
		Finishstate.SetDimensions (74, 74);

		Finishstate.gameObject.SetActive (false);
		Finishstate.depth = 10;
		
		this.VipSprite = UICreate.createUISprite (this.gameObject, "tab_bq1", -12, 32, null);
		VipSprite.depth = 10;
		VipSprite.gameObject.SetActive(false);
		VipSprite.transform.localEulerAngles = new Vector3(0,-180,0);
		
		this.VipMes = UICreate.createLabelType(this.gameObject,"", 101016, -26, 52, FontStyle.Bold,1,20);
		this.VipMes.depth = 12;
		
		this.VipMes.spacingY = 1;
		this.VipMes.transform.localEulerAngles = new Vector3(0,0,45);
		
		// LoadFinish runs once the effect has loaded. initData later shows the effect only on the
		// signindex day.
		UIEffect = UICreate.createEffect(gameObject,UrlManager.ModelPath("GUI_qiandao","effects/mainUI"),0,-18,0,LoadFinish);
		UIEffect.gameObject.SetActive(true);
	}
	
	public void onAllClick(GameObject go)
	{	
		// Any non-zero state opens item details, even on the signindex or resignindex day. Only
		// state 0 can lead to a sign or re-sign request.
		if(_signInDay.state != 0 )
		{	
			ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT,this.itemvo);
		}
		else 
		{	
			if(WelfareManager.GetInstance().signindex == _signInDay.day)
			{
				AppFacade.getInstance().SendNotification("sGetWelfareIndex",_signInDay.day);
			}
			else
			{
				
				// A state-0 day that is neither signindex nor resignindex does nothing on click.
				if(WelfareManager.GetInstance().resignindex == _signInDay.day)
				{	

					// Requires DaySignWindow.instance to be set.
					onResignClick(DaySignWindow.instance.gameObject);
				}
			}
		}
		
		
	}

	public void onitemClick(GameObject go)
	{
		// Unlike onAllClick this ignores state, so the signindex day always sends the request.
		if(WelfareManager.GetInstance().signindex == _signInDay.day)
		{
			AppFacade.getInstance().SendNotification("sGetWelfareIndex",_signInDay.day);
		}
		else
				ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT,this.itemvo);
	}
	
	
	
	private void onResignClick(GameObject go)
	{
		
		MyAlert.cancelEnable = true;
		// The message formats text 267014 with this day's signIn.day.<day>.reSignIn config value.
		// Confirming runs callback, and the dialog sits five depth levels above the window.
		MyAlert.getInstance().showWindow(LanUtil.getValue(string.Format(LanUtil.getValue(267014),JsonUtil.getString (WelfareManager.GetInstance().GetWelfareManagerconfig (),"signIn.day."+_signInDay.day+".reSignIn")))
		                                 ,callback,"",null,0,false,24,400,250,DaySignWindow.instance.getParentDepth()+5);
	}
	
	private void callback()
	{
		// A confirmed re-sign sends the same notification as a normal sign-in, carrying this day.
		AppFacade.getInstance().SendNotification("sGetWelfareIndex",_signInDay.day);
	}
	
	public override void updateData (object v)
	{
		// Both entry points store the record and redraw, so a reused cell shows its latest data.
		data = v;
		initData();
	}

	protected override void setData (object v)
	{	
		data = v;
		initData();
	}
	
	private void initData()
	{	
		// data must be a msg.SignInDay; anything else leaves _signInDay null and the next line
		// throws.
		this._signInDay = this.data as msg.SignInDay;

		this.boadSprite.spriteName =  list.Contains(this._signInDay.state)?"board5_2":"board5_1";
		this.dayindex.text = LanUtil.getValue(267015)+this._signInDay.day+LanUtil.getValue(267016);

		// The award id is read from config; for example, day 3 reads signIn.day.3.award.
		string itemid = JsonUtil.getString (WelfareManager.GetInstance().GetWelfareManagerconfig (),"signIn.day."+_signInDay.day+".award");
		itemvo = MoreUtil.getVoById (itemid);
		this.icon.Value = itemvo;

		
		// vipTimes, when present, is read as [vip level, Multiple index]. When it is missing, the
		// badge is hidden and its text cleared.
		List<object> data = JsonUtil.getMiniObject(WelfareManager.GetInstance().GetWelfareManagerconfig (),"signIn.day."+this._signInDay.day+".vipTimes") as List<object>;
		
		if(data == null) 
		{
			this.VipSprite.gameObject.SetActive(false);
			VipMes.text = "";
		} 
		else 
		{	
			this.VipSprite.gameObject.SetActive(true);
			string viplevel = data[0].ToString();
			int index = int.Parse(data[1].ToString());
			VipMes.text = LanUtil.getValue(267017) +viplevel + "\n" + this.Multiple[index] + LanUtil.getValue(267018);
		}
		
		if( this._signInDay.state == 0)
		{	
			Finishstate.gameObject.SetActive(false);

		}
		else
		{	
			Finishstate.gameObject.SetActive(true);
	
		}
		
		if(WelfareManager.GetInstance().signindex == _signInDay.day)
		{
			// Only the signindex cell registers itself; other cells leave the stored reference
			// untouched.
			WelfareManager.GetInstance()._DaySingCell = this;
			UIEffect.gameObject.SetActive(true);
		}
		else
		{
			UIEffect.gameObject.SetActive(false);
		}

		if(WelfareManager.GetInstance().resignindex == _signInDay.day)
		{
			CanReFinishstate.gameObject.SetActive (true);
		}
		else
		{	
			CanReFinishstate.gameObject.SetActive (false);
			
		}

		// On the sign and re-sign days the icon forwards to onAllClick so the request path runs;
		// elsewhere it uses onitemClick.
		if(WelfareManager.GetInstance().signindex == _signInDay.day || WelfareManager.GetInstance().resignindex == _signInDay.day)
		{	
			icon.onClick = this.onAllClick;
		}
		else
		{
			icon.onClick = this.onitemClick;
		}
	}
	
	
	public void HiedSelected ()
	{
		Selected.gameObject.SetActive(false);	
	}
	
	public void ShowSelected ()
	{
		Selected.gameObject.SetActive(true);	
	}
	
	public void CancelSelected ()
	{			
		Selected.gameObject.SetActive(false);		
		if (_SingleItem == null)
			return;	
		if (FactionManager.GetInstance ().Deletelist.ContainsKey (_SingleItem.uuid))
		{
			FactionManager.GetInstance ().Deletelist.Remove (_SingleItem.uuid);
		}
	}
	/// <summary>
	/// Load callback for the effect created in createChildren.
	/// </summary>
	private void LoadFinish(GameObject go)
	{
		EffectUtil.SetClip(go);
		EffectUtil.SetRenderQueue(go.transform, 3590);
	}
	
}
