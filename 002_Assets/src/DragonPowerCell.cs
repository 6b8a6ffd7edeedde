/*
 * One row of the DragonPowerPanel list for a YulingNode. The condition and award text come from
 * the activity config under "100000002.DragonPower.<id>", with the node's progress after the
 * award. State 1 shows the claim button, state 2 the finished label, and any other state shows
 * neither.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;

/// <summary>
/// 青龙(崖柏)属性的一项: 条件, 奖励和进度, 可领时领取
/// </summary>
public class DragonPowerCell : AssemblyCSharp.DragListCell
{
	private UILabel MesLabel;
	private UILabel awardlabel;
	private FinishLabel finishState;
	private UISprite boadSprite;
	private Button GetGradereward;
	private YulingNode YulingNode;

	protected override void createChildren ()
	{
		transform.localScale = Vector3.one;
		base.createChildren ();
		boadSprite = UICreate.createUISprite (gameObject, "board5_1", 0, 0, null, null);
		boadSprite.SetDimensions (750, 158);
		boadSprite.depth = 1;
		MesLabel = UICreate.createLabelType (gameObject, "", 124020, -348, 52, 1, 1);
		MesLabel.pivot = UIWidget.Pivot.Left;
		MesLabel.depth = 3;
		awardlabel = UICreate.createLabelType (gameObject, "", 124020, -348, 0, 1, 1);
		awardlabel.pivot = UIWidget.Pivot.Left;
		awardlabel.depth = 3;
		finishState = UICreate.createfinishlabel (gameObject, 0, 300, -20, 0);
		finishState.gameObject.SetActive (false);
		finishState.setDepth (3);
		GetGradereward = UICreate.createButton (gameObject, LanUtil.getValue(266021), 380, -20, 154, 56, 28);
		// The button is placed again at (290, 0, 10) right after it is made, so this position is
		// the one that holds.
		GetGradereward.transform.localPosition = new Vector3(290, 0f, 10);
		GetGradereward.SetStyleName("ButtonOrange");
		GetGradereward.setDepth(3);
		GetGradereward.onClick = onClickHandler;
		GetGradereward.setSize(150, 50);
		GetGradereward.gameObject.SetActive (false);
	}

	private void onClickHandler(GameObject go)
	{
		// Claims this row's award by its own node id.
		AppFacade.getInstance().SendNotification("S_getYulingAward", YulingNode.id);
	}

	protected override void setData (object v)
	{
		YulingNode = v as YulingNode;
		// Data that arrives before createChildren has made the labels is ignored.
		if (YulingNode == null || MesLabel == null) return;
		string key = "100000002.DragonPower." + YulingNode.id;
		object config = ActivityManager.GetInstance().GetActivityconfig();
		MesLabel.text = JsonUtil.getString(config, key + ".condition");
		// For example, curVal 3 and maxVal 5 give the award text followed by "(3/5)".
		awardlabel.text = JsonUtil.getString(config, key + ".award") + "(" + YulingNode.curVal + "/" + YulingNode.maxVal + ")";
		GetGradereward.gameObject.SetActive(YulingNode.state == 1);
		finishState.gameObject.SetActive(YulingNode.state == 2);
		// The board follows the state: 0 draws board5_1, 1 draws board5_2 and 2 draws board5_3.
		boadSprite.spriteName = "board5_" + (YulingNode.state + 1);
	}
}
