/*
 * One row of a draggable faction list. It builds a separator, six labels and a join button, and
 * setData fills them from a FactionVo. The player can then toggle an application to that faction.
 * The button state is held twice and both copies are rewritten together: the private isApply flag,
 * which is true while the faction's own isApply is 0, and the FactionVo's isApply field. Clicks
 * send join or cancel notifications through AppFacade. apply and unApply change the same state and
 * text without sending anything.
 */
using System;
using UnityEngine; 
using System.Collections.Generic;


namespace AssemblyCSharp 
{
	public class FactionListItem : DragListCell
	{
		private UILabel 				nameLabel;
		private UILabel 				lvLabel;
		private UILabel 				indexLabel;
		private UILabel 				countLabel;
		private UILabel 				fightingLabel;
		private UILabel 				leaderNameLabel;
		private Button 					inBtn;
		/// <summary>
		/// True means the bound faction has isApply 0, so the next click sends a join request;
		/// false means the next click sends a cancel request.
		/// </summary>
		private Boolean 				isApply;
		
		private UISprite 				bg1;


		public FactionListItem ()
		{
		}

		/// <summary>
		/// Each widget is created only while its field is null, so repeated calls keep the existing
		/// widgets; base.createChildren runs last, after every child exists.
		/// </summary>
		protected override void  createChildren()
		{
			if (bg1 == null)
			{
				bg1 = UICreate.createUISprite(gameObject, "cutoffRule", 0f, 0);
				bg1.depth = NGUITools.CalculateNextDepth(gameObject);
				bg1.transform.localPosition = new Vector3 (337, -29, 0.05f);
				bg1.SetDimensions (787, 2);
			}

			if (indexLabel == null)
			{
				indexLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				indexLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				indexLabel.name = "indexLabel";
				indexLabel.transform.localPosition = new Vector3 (-3, -2, 0);
				indexLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				indexLabel.effectStyle = UILabel.Effect.None;
			}
			
			if (nameLabel == null)
			{
				nameLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				nameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				nameLabel.name = "nameLabel";
				nameLabel.transform.localPosition = new Vector3 (60, -2, 0);
				nameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				nameLabel.effectStyle = UILabel.Effect.None;
			}
			
			if (lvLabel == null)
			{
				lvLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				lvLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				lvLabel.name = "lvLabel";
				lvLabel.transform.localPosition = new Vector3 (193, -2, 0);
				lvLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				lvLabel.effectStyle = UILabel.Effect.None;
			}
			
			if(countLabel == null)
			{
				countLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				countLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				countLabel.name = "countLabel";
				countLabel.transform.localPosition = new Vector3 (404, -2, 0);
				countLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				countLabel.effectStyle = UILabel.Effect.None;
			}

			if(fightingLabel == null)
			{
				fightingLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				fightingLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				fightingLabel.name = "fightingLabel";
				fightingLabel.transform.localPosition = new Vector3 (480, -2, 0);
				fightingLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				fightingLabel.effectStyle = UILabel.Effect.None;
			}

			if(leaderNameLabel == null)
			{
				leaderNameLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
				leaderNameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				leaderNameLabel.name = "leaderNameLabel";
				leaderNameLabel.transform.localPosition = new Vector3 (255, -2, 0);
				leaderNameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				leaderNameLabel.effectStyle = UILabel.Effect.None;
			}

			if(inBtn == null)
			{
				inBtn = UICreate.createButton(gameObject,"button",0,0,154,56,28);
				inBtn.setText( LanUtil.getValue( "100603"));
				inBtn.setLocation(638, 0, 0);
				inBtn.name = "inBtn";
				inBtn.setSize(111,47);
				inBtn.onClick = onBtnClick;
				// UIDragPanelContents lets a drag that starts on the button still scroll the
				// enclosing NGUI panel.
				inBtn.gameObject.AddComponent<UIDragPanelContents>();
				inBtn.setDepth( NGUITools.CalculateNextDepth(gameObject) );
				inBtn.effectStyle(UILabel.Effect.None, new Color (0.376470596f, 0.141176477f, 0));

			}

			base.createChildren();
		}
		
		/// <summary>
		/// The flag is flipped before updateApply reads it, so updateApply acts on the state the
		/// row is moving to.
		/// </summary>
		private void onBtnClick(GameObject go)
		{
			isApply = !isApply;
			updateApply();
		}

		/// <summary>
		/// Both branches also write the FactionVo's isApply, so a later setData with the same
		/// object shows the new state. Example: a faction bound with isApply 0 sets the flag true.
		/// One click flips the flag to false, so this method marks the faction 1, shows the 100604
		/// text and sends "sJoinInFaction".
		/// </summary>
		private void updateApply()
		{
			if( isApply )
			{			
				(data as FactionVo).isApply = 0;
				inBtn.setText( LanUtil.getValue( "100603"));
				// The cancel request carries the faction index as a bare value, while the join
				// request below wraps the index in a one-element list.
				AppFacade.getInstance().SendNotification("sCancelJoinInFaction", ( data as  FactionVo).index );		
			}
			else
			{
				(data as FactionVo).isApply = 1;
				inBtn.setText( LanUtil.getValue( "100604"));
				List<object> list = new List<object>();
				list.Add( ( data as  FactionVo).index );
				AppFacade.getInstance().SendNotification("sJoinInFaction" , list );
			}
		}

		/// <summary>
		/// Puts the row in the same state as after a join click (faction isApply 1, flag false,
		/// 100604 text) but sends no notification.
		/// </summary>
		public void apply()
		{
			isApply = false;
			(data as FactionVo).isApply = 1;
			inBtn.setText( LanUtil.getValue( "100604"));
		}

		/// <summary>
		/// Reverse of apply: faction isApply 0, flag true and the 100603 text, as after a cancel
		/// click, again with nothing sent.
		/// </summary>
		public void unApply()
		{
			isApply = true;
			(data as FactionVo).isApply = 0;
			inBtn.setText( LanUtil.getValue( "100603"));
		}

		/// <summary>
		/// Input that is not a FactionVo, including null, returns early and leaves the previous
		/// contents. The count column reads count, a slash, then FactionUtil.maxMember for the
		/// level, so 12 members show as "12/" followed by that level's cap.
		/// </summary>
		protected override void  setData(object v)
		{
			FactionVo vo = v as FactionVo;
			if (vo == null)
				return;
			data = vo;
			indexLabel.text = vo.rank.ToString();
			nameLabel.text = vo.name;
			lvLabel.text = vo.lvl.ToString();
			leaderNameLabel.text = vo.leaderName;
			countLabel.text = (vo.count + "/" + FactionUtil.maxMember(vo.lvl));	
			fightingLabel.text =  vo.fighting.ToString();
			if( vo.isApply == 0 )
			{
				inBtn.setText( LanUtil.getValue( "100603"));
				inBtn.enable = true;
			}
			else if( vo.isApply == 1 )
			{
				inBtn.setText( LanUtil.getValue( "100604"));
				inBtn.enable = true;
			}
			else
			{
				// Any isApply other than 0 or 1 disables the button, and the flag set below ends
				// false; canApply then reports false for this row.
				inBtn.setText( LanUtil.getValue( "100603"));
				inBtn.enable = false;
			}
			isApply = vo.isApply == 0 ? true : false;
			// The button is moved back to its row position on every bind, two units lower than
			// where createChildren placed it.
			inBtn.setLocation(638, -2, 0);
		}

		/// <summary>
		/// True only when setData saw an isApply of 0 or 1 for the bound faction.
		/// </summary>
		public bool canApply()
		{
			return inBtn.enable;
		}

		/// <summary>
		/// Only the separator reference is dropped, so a later createChildren makes a new separator
		/// while the label and button fields stay set.
		/// </summary>
		public override void clean ()
		{
						bg1 = null;
		}
	}
}
