/*
 * Draws one wedding party row in the today-wedding list and handles its action button.
 * createChildren builds the board, two player icons and names, a stage image, the button and two
 * time labels; setData stores the MarryParty, and initData fills the widgets from it. The button's
 * label is chosen when the data is set, but onClickHandler compares the clock with startTm and
 * overTm again at click time, so the action follows the current time.
 */
using System;
using UnityEngine;
using msg;

public class TodayWeddingCell:DragListCell
{
	UILabel MesLabel;
	UILabel awardlabel;
	UILabel RecommendLabel;
	UISprite state;
	UISprite boadSprite;
	MarryParty MarryParty;
	UIAtlasImage Weddingstate;
	UILabel name1;
	UILabel name2;
	UIAtlasImage icon1;
	UIAtlasImage icon2;
	UILabel time;
	Button Getordinarybtn;
	UILabel Mtime;

	protected override void createChildren()
	{
		transform.localScale = Vector3.one; //还原item的缩放系数，修复批量建item时的item变形问题
		onClick = onAllClick;
		base.createChildren();
		
		boadSprite = UICreate.createUISprite (gameObject, "board3_1", 0, 0, null, MyUISettings.atlas4);
		boadSprite.SetDimensions (688, 100);
		boadSprite.depth = 1;
		boadSprite.name = "itemBg";
		
		
		UIAtlasImage Middleimage = UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("marry", "Jiehun_kuang3"),-50,0,245,102);
		Middleimage.setDepth(2);
		Middleimage.enable=false;
		icon1 = UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("chat", "101"),-129,8,76,76);
		icon1.enable=false;
		

		icon1.setDepth(3);
		icon2 = UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("chat", "101"),32,8,76,76);
		icon2.setDepth(3);
		icon2.enable=false;
		
		name1 = UICreate.createLabelType (gameObject, "", 107020, -130, -38, 1, 1, 20);
		name1.depth=3;
		name1.effectStyle = UILabel.Effect.None;
		name2 = UICreate.createLabelType (gameObject, "", 107020, 38, -38, 1, 1, 20);
		name2.depth=3;
		name2.effectStyle = UILabel.Effect.None;
		Weddingstate = UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("marry", "Jiehun_txt1"),-260,-3,118,30);
		Weddingstate.enable=false;
		Weddingstate.setDepth(2);

		Getordinarybtn = UICreate.createButton(gameObject,LanUtil.getValue(286031),238, -17, 155, 50, 28);
		Getordinarybtn.name="Getordinarybtn";
		Getordinarybtn.SetStyleName("ButtonOrange");
		Getordinarybtn.onClick=onClickHandler;
		Getordinarybtn.effectStyle(UILabel.Effect.None,Color.white);
		Getordinarybtn.setDepth(2);
		
		time = UICreate.createLabelType(this.gameObject, "", 107020, 238, 28, 1, 1, 20);
		time.depth = 3;
		
		Mtime = UICreate.createLabelType(this.gameObject, "", 107020, -238, 28, 1, 1, 20);
		Mtime.depth = 3;
	}
	private void onClickHandler(GameObject go)
	{
		// startTm and overTm are in seconds, like the tick divided by 1000. During the party the
		// player enters it, before it the party video is requested by uuid, and after it a message
		// shows. At exactly startTm or overTm no branch matches and the click does nothing.
		long currenttime = TimeUtil.getNowTick () / 1000;
		if (currenttime > (long)MarryParty.startTm && currenttime < (long)MarryParty.overTm) {
			MarryManager.GetInstance ().Entryweed (MarryParty.uuid);
		}else if(currenttime < (long)MarryParty.startTm){
			MyString partyId=new MyString();
			partyId.val=MarryParty.uuid;
			AppFacade.getInstance().SendNotification("SgetTheMarryVideoBYID",partyId);
		}else if(currenttime > (long)MarryParty.overTm){
			FloatTextControl.addCenterMulti(LanUtil.getValue (286046));
		}
	}

	public void onAllClick (GameObject go)
	{
	}

	protected override void setData (object v)
	{	
		data = v;
		initData ();
	}

	void initData ()
	{
		MarryParty= data as MarryParty;
		time.text = string.Format(LanUtil.getValue(286032),transtime(MarryParty.startTm),transtime(MarryParty.overTm));
		// The date label is filled only when MarryPartyInfo.isToday is 0; otherwise it is blank.
		Mtime.text = MarryManager.GetInstance().MarryPartyInfo.isToday == 0 ? transtime1(MarryParty.startTm) : "";

		icon1.Url = UrlManager.ModuleAtlasPath("chat", ""+MarryParty.groomOcc);
		icon2.Url = UrlManager.ModuleAtlasPath("chat", ""+MarryParty.brideOcc);
		name1.text = MarryParty.groom;
		name2.text = MarryParty.bride;
		// The image is chosen by stage plus one, so stage 0 uses Jiehun_txt1, the same image
		// createChildren starts with.
		Weddingstate.Url = UrlManager.ModuleAtlasPath("marry", "Jiehun_txt"+(MarryParty.stage+1));
		long currenttime = TimeUtil.getNowTick () / 1000;
		// Before startTm the button is renamed and relabeled for the video; onClickHandler does
		// not read the name.
		Getordinarybtn.name=currenttime<MarryParty.startTm?"GetVideobtn":"Getordinarybtn";
		Getordinarybtn.setText(currenttime<MarryParty.startTm?LanUtil.getValue (286026):LanUtil.getValue (286031));
	}

	/// <summary>
	/// Same conversion as MarrymainWindow.transtime, but formats hour:minute only; transtime1 below
	/// gives month-day.
	/// </summary>
	public string transtime(double sec)
	{
		DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
		long lTime = (long)(sec * TimeSpan.TicksPerSecond);
		TimeSpan toNow = new TimeSpan(lTime);
		DateTime date  = dt.Add(toNow);
		return date.ToString("HH:mm");
	}

	public string transtime1(double sec)
	{
		DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
		long lTime = (long)(sec * TimeSpan.TicksPerSecond);
		TimeSpan toNow = new TimeSpan(lTime);
		DateTime date  = dt.Add(toNow);
		return date.ToString("MM-dd");
	}

	/// <summary>
	/// Only drops this cell's board reference before the base cleanup.
	/// </summary>
	public override void clean ()
	{		
		if (boadSprite != null) {
			boadSprite = null;
		}
		base.clean ();
		
	}
	
}
