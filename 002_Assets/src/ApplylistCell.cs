/*
 * A list row that shows one team join request, with the applicant's name, occupation, level and
 * occupation icon, and lets the viewer accept or refuse it. The list passes a TeamAsk to setData,
 * which fills the labels and keeps the applicant's object id as a string. Both buttons share one
 * click handler. It picks the action by GameObject name, posts a notification carrying that id,
 * shows a result label and hides both buttons.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;

public class ApplylistCell : DragListCell
{
	
	private UILabel indexLabel;
	
	private UILabel nameLabel;
	
	private UILabel LvLabel;

	private UIAtlasImage boadSprite;

	private object data;

	private TeamAsk  TeamAskdata;

	private UISprite Icon;

	private Button AgreeBtn;

	private Button refuseBtn;
	
	private string objid;

	/// <summary>
	/// Builds the row's widgets once. The button names set here must match the strings checked in
	/// onClickHandler. The accept and refuse buttons are parented to the frame image, not to the
	/// row itself.
	/// </summary>
	protected override void createChildren()
	{
		transform.localScale=Vector3.one;       
		onClick = onAllClick;
		base.createChildren();

        boadSprite = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0,540,100);
		 boadSprite.setDepth(1);
		boadSprite.enable=false;
		 boadSprite.name="itemBg";

		nameLabel = UICreate.createLabel(gameObject,"",-160,18,100,30,20);
		nameLabel.pivot=UIWidget.Pivot.Left;
		nameLabel.name="nameLabel";
		nameLabel.depth=2;
		nameLabel.effectStyle=UILabel.Effect.None;

		LvLabel = UICreate.createLabel(gameObject,"",-160,-18,100,30,20);
		LvLabel.pivot=UIWidget.Pivot.Left;
		LvLabel.name="LvLabel";
		LvLabel.depth=2;
		LvLabel.effectStyle=UILabel.Effect.None;

		AgreeBtn=UICreate.createButton(boadSprite.gameObject,LanUtil.getValue(281000),210,0,90,48,28);
		AgreeBtn.name="AgreeBtn";
		AgreeBtn.styleName="ButtonOrange";
		AgreeBtn.setDepth(2);
		AgreeBtn.onClick=onClickHandler;

		refuseBtn=UICreate.createButton(boadSprite.gameObject,LanUtil.getValue(281001),100,0,90,48,28);
		refuseBtn.name="refuseBtn";
		refuseBtn.setDepth(2);
		refuseBtn.styleName="ButtonOrange";
		refuseBtn.onClick=onClickHandler;

        Icon = UICreate.createUISprite(gameObject, "208", -215, 0, null, ChatManager.GetInstance().uiAtlas);
		Icon.depth=5;
		Icon.SetDimensions(88, 88);

	}

	private void onAllClick(GameObject go)
	{
			
	}

	protected override void setData(object v)
	{
		data=v;
		initData();
	}

	/// <summary>
	/// v must be a TeamAsk, because any other object makes the cast yield null and the first label
	/// assignment throws. The icon's sprite name is the occupation number, so the atlas needs a
	/// sprite with that name.
	/// </summary>
	private void initData()
	{
		TeamAskdata = data as TeamAsk;
		nameLabel.text="[3c646e]"+TeamAskdata.name;
		objid=TeamAskdata.objId.ToString();
		LvLabel.text="[828282]"+ChangeoccManager.GetInstance().Get0ccName(TeamAskdata.occ)+"  "+ChangeoccManager.GetInstance().GetLevellabbylvocc(TeamAskdata.level,TeamAskdata.occ)+LanUtil.getValue(310099);
		Icon.spriteName=TeamAskdata.occ.ToString();
	}

	public override void clean()
	{
		if(boadSprite!=null)
		{
			boadSprite=null;
		}
		base.clean ();
	}

	/// <summary>
	/// After either notification both buttons are deactivated, so the row cannot answer the same
	/// applicant twice.
	/// </summary>
	private void onClickHandler(GameObject go)
	{
		if(go.name=="AgreeBtn")
		{
			AppFacade.getInstance().SendNotification("SacceptRequest",objid);
			UICreate.createLabelType(this.gameObject,LanUtil.getValue(281002),101026,120,0);

		}
		else if(go.name=="refuseBtn")
		{
			AppFacade.getInstance().SendNotification("SrefuseRequest",objid);
            UICreate.createLabelType(this.gameObject, LanUtil.getValue(281003), 101026, 120, 0);
		}
		AgreeBtn.gameObject.SetActive(false);
		refuseBtn.gameObject.SetActive(false);
	}
}
