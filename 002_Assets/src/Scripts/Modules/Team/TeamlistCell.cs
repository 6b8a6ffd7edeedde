/*
 * Draws one row of the team list: leader name, current member count over TeamManager.maxcount, and
 * an apply button. setData receives a msg.TeamInfo and names the apply button after the team's
 * teamId. The click handler sends that name with "sApplyToTeam" and swaps the button for an
 * "applied" label. When the selected target cell is named "3015001", the apply first has to pass
 * Checkfubencount.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class TeamlistCell : DragListCell {
	private UILabel nameLabel;
	private UILabel CurnumLabel;
	private UIAtlasImage boadSprite;
	private object data;
	private msg.TeamInfo Teamdata;
	private Button ApplyBtn;
	private UILabel Haveapplytxt;
	private static MyAlert.ConfirmCallback aol;
	protected override void createChildren() {
		transform.localScale = Vector3.one;
		onClick=onAllClick;
		base.createChildren ();
		boadSprite = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0, 590, 100);
		boadSprite.setDepth (1);
		boadSprite.enable = false;
		boadSprite.name = "itemBg";

		ApplyBtn = UICreate.createButton (boadSprite.gameObject, LanUtil.getValue(281040), 216, 0, 154, 56, 28);
		ApplyBtn.name = "ApplyBtn";

		ApplyBtn.styleName = "ButtonOrange";
		ApplyBtn.setDepth (2);
		ApplyBtn.onClick=this.onClickHandler;
		ApplyBtn.setSize (120, 48);

		nameLabel = UICreate.createLabelType (boadSprite.gameObject, "",107024, -210, 0, 1, 1, 20);
		CurnumLabel = UICreate.createLabelType (boadSprite.gameObject, "", 108024, -6, 0, 1, 1, 20);
		// The maximum part of the count is fixed when the cell is created. Only the current count
		// changes per row.
		UILabel Maxlabel = UICreate.createLabelType (boadSprite.gameObject, "/" + TeamManager.maxcount, 107024, 10, 0, 1, 1, 20);
		Haveapplytxt = UICreate.createLabelType (boadSprite.gameObject, LanUtil.getValue(281041), 107024, 200, 0, 1, 1, 20);
	}
	public void onAllClick(GameObject go)
	{
	}
	protected override void setData(object v)
	{
		data = v;
		initData();
	}
	private void initData()
	{
		// Resets the applied state every time data is set, so a row shows the apply button again.
		Haveapplytxt.gameObject.SetActive (false);
		ApplyBtn.gameObject.SetActive (true);
		Teamdata = data as msg.TeamInfo;
		CurnumLabel.text = Teamdata.count.ToString ();
		nameLabel.text = Teamdata.leader.name;
		// onClickHandler reads the team to apply to from this button name.
		ApplyBtn.name = Teamdata.teamId;
	}
	private void  onClickHandler(GameObject go)
	{
		if (TeamManager.GetInstance ().curTeamlisttargetCell != null) {
			if(TeamManager.GetInstance ().curTeamlisttargetCell.name == "3015001")
			{
				if(!Checkfubencount())
				{
					return;
				}
			}
		}
		// Runs only if no check blocked it, and switches the row to the applied label.
		AppFacade.getInstance().SendNotification("sApplyToTeam",go.name);
		Haveapplytxt.gameObject.SetActive (true);
		ApplyBtn.gameObject.SetActive (false);
	}

	public override void clean()
	{
		if (boadSprite != null) {
			boadSprite = null;
		}
		base.clean ();
	}

	/// <summary>
	/// Returns true unless the remaining-state check for "3007000" fails. In that case it returns
	/// false and shows a cancelable alert whose confirm sends "menuOpen" for the GameCopy module
	/// with "jingyan".
	/// </summary>
	private bool Checkfubencount(int Kind = 3015001)
	{
		bool result = true;
		if(!TaskDailyManager.GetInstance().GetRemainingstatebyid("3007000"))
		{		
			result = false;
			MyAlert.cancelEnable = true;
			MyAlert.getInstance().showWindow(LanUtil.getValue(281125),
			                                 delegate() {AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopy", 0, 0,null,"jingyan"));});
		}
		return result;
	}
}
