/*
 * Draws one row of the faction join request list. createChildren builds the widgets once, and
 * setData fills them from a msg.FactionRequest, re-showing both buttons so that a reused row
 * starts undecided. Pressing agree or refuse posts an AppFacade notification with the request's
 * objId as a string, hides both buttons and shows the decision in the state label.
 */
using AssemblyCSharp;
using UnityEngine;

public class FactionRequestCell : DragListCell
{
	private UILabel indexLabel;
	
	private UILabel nameLabel;
	
	private UILabel LvLabel;
	
	private UIAtlasImage boadSprite;
	
	private object data;

	private msg.FactionRequest FactionRequestdata;

	private AtlasButton Icon;

	private Button AgreeBtn;
	    
	private Button refuseBtn;

	private string objid;

	private UILabel state;
	
	protected override void createChildren()
	{
		this.transform.localScale = Vector3.one;
		// The row-wide click handler is set before base.createChildren runs and does nothing, so
		// clicks only count on the two buttons.
		onClick = onAllClick;
		base.createChildren();
		boadSprite = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0, 480, 100);
		boadSprite.setDepth(1);
		boadSprite.enable = false;
		boadSprite.name = "itemBg";
		nameLabel = UICreate.createLabelType(gameObject, "", 101024, -120, 15, 1, 1, 20);
		nameLabel.pivot = UIWidget.Pivot.Left;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;

		LvLabel = UICreate.createLabelType(gameObject, "", 107020, -120, -19, 1, 1, 20);
		LvLabel.pivot = UIWidget.Pivot.Left;
		LvLabel.name = "LvLabel";
		LvLabel.depth = 2;

		// Both buttons share onClickHandler and are told apart by GameObject name. These names
		// must stay equal to the strings compared there.
		AgreeBtn = UICreate.createButton(boadSprite.gameObject, LanUtil.getValue(108191), 188, 10, 80, 50, 28);
		AgreeBtn.name = "AgreeBtn";
		AgreeBtn.setDepth(2);
		AgreeBtn.onClick = onClickHandler;

		refuseBtn = UICreate.createButton(boadSprite.gameObject, LanUtil.getValue(108192), 100, 10, 80, 50, 28);
		refuseBtn.name = "refuseBtn";
		refuseBtn.setDepth(2);
		refuseBtn.styleName = "ButtonOrange";
		refuseBtn.onClick = onClickHandler;

		Icon = UICreate.createAtlasBtn(boadSprite.gameObject, UrlManager.ModuleAtlasPath("Chat", "101"), "", -180, 0, 92, 92);

		state=  UICreate.createLabelType(gameObject, LanUtil.getValue(108193), 101026, 120, 0, 1, 1, 20);

		// The state label stays hidden until a button is pressed. initData hides it again for each
		// new item.
		state.gameObject.SetActive(false);
		
	}
	
	
	private void onAllClick(GameObject go)
	{

	}

	protected override void setData(object v)
	{
		data = v;
		initData();
	}
	
	private void initData()
	{
		// A value that is not a msg.FactionRequest becomes null, and the next line throws.
		FactionRequestdata = data as msg.FactionRequest;

		nameLabel.text = FactionRequestdata.name;

		// The id is kept as a string because the audit notifications carry it in that form.
		objid = FactionRequestdata.objId.ToString ();

		LvLabel.text = ChangeoccManager.GetInstance ().Get0ccName (FactionRequestdata.occ) +" "+ ChangeoccManager.GetInstance ().GetLevellabbylvocc (FactionRequestdata.level, FactionRequestdata.occ) + LanUtil.getValue(310099);


		AgreeBtn.gameObject.SetActive (true);
		refuseBtn.gameObject.SetActive (true);

		state.gameObject.SetActive (false);

		// The icon is picked by the occ value, for example occ 3 loads Chat atlas sprite "3".
		Icon.Url = UrlManager.ModuleAtlasPath("Chat", FactionRequestdata.occ.ToString());
	}
	
	/// <summary>
	/// Only the background reference is dropped before the base cleanup.
	/// </summary>
	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}
		
		base.clean();
	}
	
	/// <summary>
	/// Any name other than the two button names still falls through and hides both buttons without
	/// sending anything.
	/// </summary>
	private void onClickHandler(GameObject go)
	{
		if(go.name == "AgreeBtn")
		{
			AssemblyCSharp.AppFacade.getInstance().SendNotification ("sAcceptFactionAudit", objid);
			state.gameObject.SetActive(true);
			state.text =   LanUtil.getValue(108194);
		}
		else
		if(go.name == "refuseBtn")
		{
			AssemblyCSharp.AppFacade.getInstance().SendNotification ("sRejectFactionAudit", objid);
			state.gameObject.SetActive(true);
			state.text = LanUtil.getValue(108195);
		}

		AgreeBtn.gameObject.SetActive (false);
		refuseBtn.gameObject.SetActive (false);
	}
}
