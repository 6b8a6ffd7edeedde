/*
 * One row of a faction DragList. createChildren lays out rank, name, level and force labels plus
 * an enter button, and setData fills them from a ProtoLeagueItem. The enter button sends
 * "sEnterOtherFaction" with the row's league_index. A row whose league_index equals the player's
 * factionVo.index is drawn in green.
 */
using Proto;
using UnityEngine;

namespace AssemblyCSharp
{
	public class FactionLisCell : DragListCell
	{
		private UILabel lblNo;

		private UILabel lblName;

		private UILabel lblLvl;

		private UILabel lblBattle;

		private Button btnEnter;

		protected override void createChildren()
		{
			base.createChildren();
			UISprite cutoffLine = UICreate.createUISprite(base.gameObject, "cutoffRule", 0f, -33f, null, null);
			cutoffLine.SetDimensions(875, 2);
			this.lblNo = UICreate.createNormalLabel(base.gameObject, "1", -341, 7, 100, 30, 20);
			// These labels start with placeholder text that setData overwrites.
			this.lblName = UICreate.createNormalLabel(base.gameObject, LanUtil.getValue(107489), 0, 0, 200, 30, 20);
			this.lblName.pivot = UIWidget.Pivot.Center;
			this.lblName.transform.localPosition = new Vector3(-162f, 0f, -1f);
			this.lblLvl = UICreate.createNormalLabel(base.gameObject, "55", -13, 7, 100, 30, 20);
			this.lblBattle = UICreate.createNormalLabel(base.gameObject, "100096", 114, 7, 100, 30, 20);
			this.btnEnter = UICreate.createButton(base.gameObject, LanUtil.getValue(110266), 330, 0, 106, 52, 28);
			this.btnEnter.effectStyle(UILabel.Effect.None, new Color(0.3764706f, 0.14117648f, 0f, 1f));
			this.btnEnter.setDepth(1);
			this.btnEnter.onClick = new UIEventListener.VoidDelegate(this.enter);
		}

		private void enter(GameObject g)
		{
			// data is read with an as cast, so the row must hold a ProtoLeagueItem when the button
			// is clicked.
			AppFacade.getInstance().SendNotification("sEnterOtherFaction", (this.data as ProtoLeagueItem).league_index);
		}

		protected override void setData(object obj)
		{
			ProtoLeagueItem protoLeagueItem = obj as ProtoLeagueItem;
			this.lblNo.text = string.Concat(protoLeagueItem.rank_index);
			// A null league_name shows as empty text; string.Concat turns the numeric fields into
			// their text form.
			this.lblName.text = (protoLeagueItem.league_name ?? string.Empty);
			this.lblLvl.text = string.Concat(protoLeagueItem.league_lvl);
			this.lblBattle.text = string.Concat(protoLeagueItem.league_force);
			// Green is the only colour assigned in this method.
			if (protoLeagueItem.league_index == PlayerData.getInstance().data.factionVo.index)
			{
				this.lblNo.color = (this.lblName.color = (this.lblLvl.color = (this.lblBattle.color = Color.green)));
			}
		}
	}
}
