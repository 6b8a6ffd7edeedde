/*
 * Displays one row of a team-invitation list: the inviting leader's name, their occupation and
 * level, and agree and refuse buttons. The list passes a TeamInfo through setData. The cell keeps
 * the team id so a button press can send an accept or refuse notification. After answering, the
 * row shows a status label and hides both buttons.
 */
using AssemblyCSharp;
using msg;
using UnityEngine;

public class invitaTeamCell : DragListCell
{
	private UILabel indexLabel;

	private UILabel nameLabel;

	private UILabel LvLabel;

	private UIAtlasImage boadSprite;

	private object data;

	private TeamInfo TeamInfodata;

	private Button AgreeBtn;

	private Button refuseBtn;

	private string teamId;

	private UISprite Icon;

	protected override void createChildren()
	{
		base.transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();
		boadSprite = UICreate.createUIAtlasImage(base.gameObject, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0, 540, 100);
		boadSprite.setDepth(1);
		boadSprite.enable = false;
		boadSprite.name = "itemBg";
		nameLabel = UICreate.createLabelType(base.gameObject, "", 101022, -160, 16, 1, 1, 20);
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
		nameLabel.effectStyle = UILabel.Effect.None;
		LvLabel = UICreate.createLabelType(base.gameObject, "", 107020, -160, -20, 1, 1, 20);
		LvLabel.name = "LvLabel";
		LvLabel.depth = 2;
		LvLabel.effectStyle = UILabel.Effect.None;
		UILabel inviteLabel = UICreate.createLabelType(base.gameObject, LanUtil.getValue(281016), 107022, -5, 4, 1, 1, 20);
		inviteLabel.depth = 2;
		// Both buttons are children of the background sprite rather than of the cell, and both
		// share onClickHandler, which tells them apart by their GameObject names.
		AgreeBtn = UICreate.createButton(boadSprite.gameObject, LanUtil.getValue(281000), 220, 4, 90, 45, 28);
		AgreeBtn.name = "AgreeBtn";
		AgreeBtn.styleName = "ButtonOrange";
		AgreeBtn.setDepth(2);
		AgreeBtn.onClick = onClickHandler;
		AgreeBtn.FontSize = 22;
		refuseBtn = UICreate.createButton(boadSprite.gameObject, LanUtil.getValue(281001), 125, 4, 90, 45, 28);
		refuseBtn.name = "refuseBtn";
		refuseBtn.setDepth(2);
		refuseBtn.onClick = onClickHandler;
		refuseBtn.FontSize = 22;
		refuseBtn.styleName = "ButtonOrange";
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
		// The "as" cast yields null for anything that is not a TeamInfo, and reading leader would
		// then throw.
		TeamInfodata = data as TeamInfo;
		// The bracketed hex codes are NGUI colour markup for the text that follows.
		nameLabel.text = "[3c646e]" + TeamInfodata.leader.name;
		teamId = TeamInfodata.teamId.ToString();
		LvLabel.text = "[828282]" + ChangeoccManager.GetInstance().Get0ccName(TeamInfodata.leader.occ) + " " + ChangeoccManager.GetInstance().GetLevellabbylvocc(TeamInfodata.leader.level, TeamInfodata.leader.occ) + LanUtil.getValue(310099);
	}

	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}
		base.clean();
	}

	/// <summary>
	/// Each press adds a new status label at x 130. Both buttons are hidden even for an
	/// unrecognised name, so a row cannot be answered twice.
	/// </summary>
	private void onClickHandler(GameObject go)
	{
		if (go.name == "AgreeBtn")
		{
			AppFacade.getInstance().SendNotification("SacceptAskteam", teamId);
			UICreate.createLabelType(base.gameObject, LanUtil.getValue(281002), 107028, 130, 0, 1, 1, 20);
		}
		else if (go.name == "refuseBtn")
		{
			AppFacade.getInstance().SendNotification("SrefusedAskeam", teamId);
			UICreate.createLabelType(base.gameObject, LanUtil.getValue(281003), 107028, 130, 0, 1, 1, 20);
		}
		AgreeBtn.gameObject.SetActive(value: false);
		refuseBtn.gameObject.SetActive(value: false);
	}
}
