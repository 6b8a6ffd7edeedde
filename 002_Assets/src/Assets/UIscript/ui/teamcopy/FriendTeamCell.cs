/*
 * One row of the teammate friend list. createChildren builds the frame, the name and level labels,
 * the career icon, an agree button and a hidden state label, and setData fills them from a
 * TeamMemVo. A friend request goes out at most once per filled row, whether it comes from the
 * row's button or from the panel's accept-all button calling sendtoadd.
 */
using UnityEngine;
using AssemblyCSharp;

public class FriendTeamCell : DragListCell
{
	private UILabel indexLabel;
	private UILabel nameLabel;
	private UILabel LvLabel;
	private UIAtlasImage boadSprite = null;
	private object data;
	private TeamMemVo _TeamMemVo;
	private Button AgreeBtn;
	private string objid;
	private UILabel state;
	private UISprite Icon;
	/// <summary>
	/// Set by sendtoadd and reset by initData, so each data assignment allows one request.
	/// </summary>
	private bool ishaveadd = false;
	protected override void createChildren ()
	{		
		transform.localScale = Vector3.one;
		onClick = onAllClick;
		
		base.createChildren ();
		boadSprite = UICreate.createUIAtlasImage (gameObject, UrlManager.ModuleAtlasPath ("Intensify", "qianghua_frame"), 0, 0, 550, 100);
		boadSprite.setDepth (1);
		boadSprite.enable = false;
		boadSprite.name = "itemBg";	
		
		nameLabel = UICreate.createLabelType(gameObject, "" , 124024, -155  ,20 ,1 , 1, 20);
		nameLabel.pivot = UIWidget.Pivot.Left;
		nameLabel.name = "nameLabel";
		nameLabel.effectStyle = UILabel.Effect.None;
		nameLabel.depth = 2;
		
		LvLabel = UICreate.createLabelType(gameObject, "" , 127022, -155,-14 ,1 , 1, 20);
		LvLabel.pivot = UIWidget.Pivot.Left;
		LvLabel.name = "LvLabel";
		LvLabel.effectStyle = UILabel.Effect.None;
		LvLabel.transform.localPosition = new Vector3(-150f,-14f,0f);
		LvLabel.depth = 2;
		
		AgreeBtn = UICreate.createButton (boadSprite.gameObject, LanUtil.getValue (263053), 185 , 1, 154 , 55  , 28);
		AgreeBtn.name = "AgreeBtn";
		AgreeBtn.styleName = "ButtonOrange";
		AgreeBtn.setDepth (2);
		AgreeBtn.onClick = onClickHandler;
		
		Icon = UICreate.createUISprite(gameObject, "101", -215, 1, null, ChatManager.GetInstance().uiAtlas);
		Icon.depth = 5;
		Icon.SetDimensions(92, 92);

		state = UICreate.createLabelType(gameObject, LanUtil.getValue (263052), 101026, 200, 0 ,1 , 1, 20);
		state.gameObject.SetActive (false);
		
	}
	void onAllClick(GameObject go)
	{
	}

	protected override void setData (object v)
	{
		data = v;
		initData ();
	}
	
	/// <summary>
	/// Casts the stored data to TeamMemVo and shows the title name before the player name, the
	/// level text and the career icon. It then resets the button and state label so a reused cell
	/// starts with no request sent.
	/// </summary>
	private void initData()
	{		
		_TeamMemVo = data as TeamMemVo;

		nameLabel.text = PlayerTitleManager.GetInstance().GetTitleName(_TeamMemVo.title) + _TeamMemVo.name;
		objid = _TeamMemVo.objId.ToString ();
		LvLabel.text = ChangeoccManager.GetInstance().GetLevellabbylvocc(_TeamMemVo.lv,_TeamMemVo.career)+ LanUtil.getValue(263010);
		Icon.spriteName = _TeamMemVo.career.ToString ();
		AgreeBtn.gameObject.SetActive (true);
		state.gameObject.SetActive (false);
		ishaveadd = false;
	}
	
	/// <summary>
	/// Drops only the frame reference before the base clean-up runs.
	/// </summary>
	public override void clean ()
	{	
		if (boadSprite != null) {
			boadSprite = null;
		}
		base.clean ();
	}
	private void onClickHandler (GameObject go)
	{
		sendtoadd ();
	}
	/// <summary>
	/// On the first call it hides the agree button, shows text 263011 in the state label and sends
	/// "sAddFriendToList" with the member's objId. Later calls do nothing until initData runs
	/// again.
	/// </summary>
	public void sendtoadd()
	{
		if (!ishaveadd) {
			ishaveadd = true;
			state.gameObject.SetActive (true);
			state.text = LanUtil.getValue (263011);
			AgreeBtn.gameObject.SetActive (false);
			AppFacade.getInstance ().SendNotification ("sAddFriendToList", _TeamMemVo.objId);
		}
	}
}
