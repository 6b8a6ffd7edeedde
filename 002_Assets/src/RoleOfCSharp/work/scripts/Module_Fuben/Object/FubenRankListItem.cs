/*
 * Dungeon rank row for a drag list. createChildren builds the index, name and value labels once,
 * setData fills them from a FubenRankVo and keeps it, and a click then uses that stored row to act
 * in the scene. In scenes 40003 and 30201 the click selects the ranked player; in the faction
 * express it asks the server for car positions and records the row's name.
 */
namespace AssemblyCSharp
{
	using UnityEngine;

	

	/// <summary>
	/// 副本排名项 
	/// </summary>
	public class FubenRankListItem : DragListCell
	{
		private UILabel nameLabel;
		private UILabel valueTxt;
		private UILabel indexLabel;

		/// <summary>
		/// Set by setData; the click handler reads roleId and name from it, so a row must be filled
		/// before it is clicked.
		/// </summary>
		private FubenRankVo myData;

		public FubenRankListItem ()
		{
		}
		
		private UIAtlasSimpleBg bg;

		protected override  void createChildren()
		{

			// Every click on the cell goes to onAllClick.
			onClick = this.onAllClick;

			// The null checks let createChildren run again without creating duplicate labels.
			if(indexLabel == null)
			{
				indexLabel = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				indexLabel.depth = NGUITools.CalculateNextDepth (this.gameObject);
				
				indexLabel.name = "indexLabel";
				indexLabel.transform.localPosition = new Vector3(-20,8,0);
			}
			
			if(nameLabel == null)
			{
				nameLabel = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				nameLabel.depth = NGUITools.CalculateNextDepth (this.gameObject);
				
				nameLabel.name = "nameLabel";
				nameLabel.pivot = UIWidget.Pivot.Center;
				nameLabel.transform.localPosition = new Vector3(55,8,0);
			}
			

			if(valueTxt == null)
			{
				valueTxt = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				valueTxt.depth = NGUITools.CalculateNextDepth (this.gameObject);
				
				valueTxt.name = "valueTxt";
				valueTxt.transform.localPosition = new Vector3(125,8,0);
			}
			
			// The labels are created before the base class builds its own children, and the
			// collider depth is adjusted last.
			base.createChildren ();
			setColliderZ (-0.1f); // 调节碰撞体位置

		}

		private void onAllClick(GameObject go)
		{
			this.playerMoveHandler ();
		}
		
		private void playerMoveHandler()
		{						
			// Auto-hook and any prepared skill are stopped before the click is acted on.
			HookControl.Instance.Stop();
			if(SkillPrepare.instance != null)
				SkillPrepare.instance.stop (false, true, true);
			
			if(PlayerData.getInstance().data.sceneId == 40003 || PlayerData.getInstance().data.sceneId == 30201)
			{
				// The player is looked up by the row's roleId; players that are absent or not
				// selectable are ignored.
				ThingPlayer obj = ThingUtil.getThingById(myData.roleId);
				
				if(obj != null)
				{
					if(obj.data.canSelect)
					{
						// Marks the selection as coming from the rank panel before the click is
						// issued.
						GameWorld.isSelecteFromRankPanel = true;
						GlobalVar.player.clickThing(obj);
					}
				}
			}
			else  if(FuBenUtil.isInFactionExpress())
			{
				AppFacade.getInstance().SendNotification("s_FECarPositionInfo");//通知服务器查询坐标
				FactionExpressUtil.ClickRankRoad = true;
				FactionExpressUtil.factionName = myData.name;
			}
		}

		/// <summary>
		/// 设置数据
		/// </summary>
		protected override void setData(object v) 
		{
			FubenRankVo vo = v as FubenRankVo;

			if(vo == null) return;

			this.myData = vo;

			this.indexLabel.text = vo.index.ToString();
			this.nameLabel.text = vo.name.ToString();
			this.valueTxt.text = vo.value.ToString();

			this.indexLabel.color = vo.indexColor;
			this.nameLabel.color = vo.nameColor;
			this.valueTxt.color = vo.valueColor;
			
		}

		public override void clean()
		{
			if(bg != null)
			{
				bg = null;
			}
		}
	}




}
