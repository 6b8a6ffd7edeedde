/*
 * Draws one entry in the list of team targets. The entry's data is an id whose string becomes the
 * object's name and, through GetName, the label text. Selection is shared through
 * TeamManager.curTeamlisttargetCell. Clicking another cell unhighlights the previous one,
 * highlights this one and sends "sTeamInfo" with this cell's name. Clicking the already selected
 * cell does nothing. setData selects the cell whose id equals strSubIndex and starts a three-frame
 * matching animation on the cell whose id equals curTeamlistMatchingid.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;
using AssemblyCSharp;

public class TeamlisttargetCell : DragListCell {
	private UILabel LvLabel;
	private UILabel nameLabel;
	private UILabel CurnumLabel;
	private UISprite boadSprite;
	private object data;
	public UISprite Selected;

	private UIAtlasImage matching;

	/// <summary>
	/// Frame counter for the matching animation, always between 0 and 2 between calls.
	/// </summary>
	private int index;

	protected override void createChildren() {
		transform.localScale = Vector3.one;
		onClick=onAllClick;
		base.createChildren ();
		boadSprite = UICreate.createUISprite(gameObject, "btn8", 0, 0);
		boadSprite.GetComponent<UISprite>().SetDimensions (240f, 72f);
		boadSprite.name = "itemBg";

		nameLabel = UICreate.createLabelType (boadSprite.gameObject, "", 101022, -8, 0, 1, 1, 20);
		nameLabel.effectStyle = UILabel.Effect.None;
		nameLabel.depth=3;

		Selected = UICreate.createUISprite (gameObject, "frame_xuanzhong1", 0, 0);
		Selected.gameObject.SetActive(false);
		Selected.SetDimensions (220, 55);
		Selected.depth=2;

		matching = UICreate.createUIAtlasImage (gameObject, UrlManager.ModuleAtlasPath ("Team", "icon_zudui4_1"),- 78, 0,35,21);
		matching.setDepth (3);
		matching.gameObject.SetActive (false);

		index = 0;
	}

	public void resetSelecte(bool light)
	{
		// A selected entry gets colour tag [82460a] and sprite "btn7", an unselected one [3c646e]
		// and "btn8".
		string color = "[3c646e]";
		if (light) {
			color = "[82460a]";
		}
		nameLabel.text =color + TeamManager.GetInstance().GetName(data.ToString());
		boadSprite.spriteName = light?"btn7":"btn8";
	}

	public void TodomatchingShow()
	{
		matching.gameObject.SetActive (true);
		// Calls domatchingShow after 0.1 s and then every 0.3 s until CancelmatchingShow stops it.
		InvokeRepeating ("domatchingShow", 0.1f, 0.3f);
	}

	public void CancelmatchingShow()
	{
		matching.gameObject.SetActive (false);
		CancelInvoke ("domatchingShow");
	}

	private void domatchingShow()
	{
		// Cycles the frames icon_zudui4_1, _2, _3 and back to _1: index goes 1, 2, 3, and 3 is
		// reset to 0 after use.
		index++;
		matching.Url = UrlManager.ModuleAtlasPath ("Team","icon_zudui4_" + index);
		if (index == 3) {
			index = 0;
		}
	}

	public void onAllClick(GameObject go)
	{
		// With nothing selected yet, this cell becomes the selection without any previous cell to
		// unhighlight.
		if (TeamManager.GetInstance ().curTeamlisttargetCell == null) {
			TeamManager.GetInstance ().curTeamlisttargetCell = this;
			TeamManager.GetInstance ().curTeamlisttargetCell.resetSelecte (true);
			AppFacade.getInstance().SendNotification ("sTeamInfo", name);
		} else {
			if(TeamManager.GetInstance ().curTeamlisttargetCell!=this)
			{
				TeamManager.GetInstance ().curTeamlisttargetCell.resetSelecte (false);
				TeamManager.GetInstance ().curTeamlisttargetCell = this;
				TeamManager.GetInstance ().curTeamlisttargetCell.resetSelecte (true);
				AppFacade.getInstance().SendNotification ("sTeamInfo", name);
			}
		}

	}
	protected override void setData(object v)
	{
		data = v;
		initData();
	}
	private void initData()
	{
		string dataStr = data.ToString ();
		// The object name is the target id. onAllClick sends it with "sTeamInfo", and TeamlistCell
		// compares the selected cell's name against it.
		name = dataStr;
		// Matching the requested sub index selects this cell as if it had been clicked.
		if (dataStr == TeamManager.GetInstance ().strSubIndex) {
			onAllClick(this.gameObject);
		}
		if (TeamManager.GetInstance ().curTeamlistMatchingid.ToString () == dataStr) {
			// Registers this cell as the matching cell in TeamManager and starts its animation.
			TeamManager.GetInstance ().curTeamlistMatchingCell = this;
			TodomatchingShow ();
		}
		nameLabel.text ="[3c646e]"+ TeamManager.GetInstance().GetName(dataStr);
	}

	public override void clean()
	{
		if (boadSprite != null) {
			boadSprite = null;
		}
		base.clean ();
	}

	/// <summary>
	/// Returns the current matching animation frame counter.
	/// </summary>
	public int getIndex()
	{
		return index;
	}
}
