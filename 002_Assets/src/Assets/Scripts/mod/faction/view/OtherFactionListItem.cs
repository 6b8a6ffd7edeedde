/*
 * Read-only row of a draggable faction list. It builds a translucent background and six labels
 * once. setData then writes a FactionVo's rank, name, level, leader, member count and fighting
 * value into them. The row whose index matches the faction in PlayerData is drawn in green with a
 * shadow, and other rows use HtmlUtil.fontBule. The row has no button and sends no notifications.
 */
using System;
using UnityEngine;


namespace AssemblyCSharp 
{
	public class OtherFactionListItem : DragListCell
	{
		protected 	UILabel 				nameLabel;
		protected 	UILabel 				lvLabel;
		protected 	UILabel 				indexLabel;
		protected 	UILabel 				countLabel;
		protected 	UILabel 				fightingLabel;
		protected 	UILabel 				leaderNameLabel;
		private 	FactionVo 				factionVo;
		private 	Boolean 				isApply;

		protected 	UISprite 				bg1;



		public OtherFactionListItem ()
		{
		}

		/// <summary>
		/// Widgets are created only while their fields are null, so a second call makes no
		/// duplicates. CalculateNextDepth hands out rising depths in creation order, which gives
		/// the background the lowest one.
		/// </summary>
		protected override void  createChildren()
		{
			if (bg1 == null)
			{
				bg1 = UICreate.createUISprite(gameObject, "defaultBaseboard2", 0f, 0);
				bg1.depth = NGUITools.CalculateNextDepth(gameObject);
				bg1.transform.localPosition = new Vector3 (337, 0, 0.05f);
				bg1.SetDimensions (735, 54);
				// Alpha 0.48 keeps the baseboard sprite semi-transparent.
				bg1.color = new Color( 1, 1, 1, 0.48f );
			}
			
			if (indexLabel == null)
			{
				indexLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				indexLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				indexLabel.name = "indexLabel";
				indexLabel.transform.localPosition = new Vector3 (-4, -2, 0);
				indexLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				indexLabel.effectStyle = UILabel.Effect.None;
				indexLabel.color = HtmlUtil.fontBule;
			}
			
			if (nameLabel == null)
			{
				nameLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				nameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				nameLabel.name = "nameLabel";
				nameLabel.transform.localPosition = new Vector3 (65, -2, 0);
				nameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				nameLabel.effectStyle = UILabel.Effect.None;
				nameLabel.color = HtmlUtil.fontBule;
			}
			
			if (lvLabel == null)
			{
				lvLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				lvLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				lvLabel.name = "lvLabel";
				lvLabel.transform.localPosition = new Vector3 (245, -2, 0);
				lvLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				lvLabel.effectStyle = UILabel.Effect.None;
				lvLabel.color = HtmlUtil.fontBule;
			}
			
			if(countLabel == null)
			{
				countLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				countLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				countLabel.name = "countLabel";
				countLabel.transform.localPosition = new Vector3 (493, -2, 0);
				countLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				countLabel.effectStyle = UILabel.Effect.None;
				countLabel.color = HtmlUtil.fontBule;
			}
			
			if(fightingLabel == null)
			{
				fightingLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				fightingLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				fightingLabel.name = "fightingLabel";
				// With a centre pivot, x 638 marks the middle of the fighting text rather than its
				// left edge.
				fightingLabel.pivot = UIWidget.Pivot.Center;
				fightingLabel.transform.localPosition = new Vector3 (638, -2, 0);
				fightingLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				fightingLabel.effectStyle = UILabel.Effect.None;
				fightingLabel.color = HtmlUtil.fontBule;
			}
			
			if(leaderNameLabel == null)
			{
				leaderNameLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				leaderNameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				leaderNameLabel.name = "leaderNameLabel";
				leaderNameLabel.transform.localPosition = new Vector3 (350, -2, 0);
				leaderNameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				leaderNameLabel.effectStyle = UILabel.Effect.None;
				leaderNameLabel.color = HtmlUtil.fontBule;
			}

			base.createChildren();
		}

		/// <summary>
		/// Input that is not a FactionVo, including null, returns early and keeps the previous
		/// text. The member column reads count, a slash and FactionUtil.maxMember(lvl), so 8
		/// members show as "8/" followed by the cap for that level.
		/// </summary>
		protected override void  setData(object v)
		{
			FactionVo vo = v as FactionVo;
			if (vo == null)
				return;
			factionVo = vo;
			indexLabel.text = vo.rank.ToString();
			nameLabel.text = vo.name;
			lvLabel.text = vo.lvl.ToString();
			leaderNameLabel.text = vo.leaderName;
			countLabel.text = (vo.count + "/" + FactionUtil.maxMember(vo.lvl));	
			fightingLabel.text =  vo.fighting.ToString();
			// Only the row whose faction index equals the index of the player's own faction in
			// PlayerData gets the green, shadowed style.
			if( factionVo.index == PlayerData.getInstance().data.factionVo.index)
			{
				indexLabel.color = Color.green;
				nameLabel.color = Color.green;
				lvLabel.color = Color.green;
				leaderNameLabel.color = Color.green;
				countLabel.color = Color.green;
				fightingLabel.color = Color.green;
				indexLabel.effectStyle = UILabel.Effect.Shadow;
				nameLabel.effectStyle = UILabel.Effect.Shadow;
				lvLabel.effectStyle = UILabel.Effect.Shadow;
				leaderNameLabel.effectStyle = UILabel.Effect.Shadow;
				countLabel.effectStyle = UILabel.Effect.Shadow;
				fightingLabel.effectStyle = UILabel.Effect.Shadow;
			}
			else
			{
				// Setting the default color again matters when this cell showed the player's
				// faction on an earlier bind.
				indexLabel.color = HtmlUtil.fontBule;
				nameLabel.color = HtmlUtil.fontBule;
				lvLabel.color = HtmlUtil.fontBule;
				leaderNameLabel.color = HtmlUtil.fontBule;
				countLabel.color = HtmlUtil.fontBule;
				fightingLabel.color = HtmlUtil.fontBule;
			}
		}

		/// <summary>
		/// Clears only the background reference, so the next createChildren builds a new background
		/// while the labels are kept.
		/// </summary>
		public override void clean()
		{
			bg1 = null;
		}
	}
}
