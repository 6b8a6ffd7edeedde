/*
 * One card in the arena opponent list, showing a ranked player's name, fighting power, rank and
 * career picture, plus a challenge button. createChildren builds the widgets once, and setData
 * fills them from an AreaVo. Tapping the card opens a player menu for that role. The button either
 * starts a challenge or, when AreaUtil shows no attempts left or a running cooldown, sends a
 * notification instead. The rank saved in the cell is the one that gets challenged.
 */
using System;
using UnityEngine;

namespace AssemblyCSharp
{
	public class AreaListItem:DragListCell
	{
		private UILabel nameLabel;
		private UILabel fightLabel;
		private UILabel rankLabel;
		
		private Button fightBtn;
		private bool isApply;
		
		private UIAtlasSimpleBg bg1;
		private ModelPlayer playerModel;
		
		private UsData modelData;
		
		private UISprite titleBg;
		
		private SimpleBg centerBg;
		/// <summary>
		/// Rank of the player shown, copied from the AreaVo in setData. It is sent with sFightArea,
		/// or parked in AreaUtil.autoRank when a challenge is blocked.
		/// </summary>
		private int rank        = 0;
		public AreaListItem()
		{
		}
		protected override void createChildren()
		{
			// Each widget is built only while it is still null, so calling createChildren again
			// does not duplicate children.
			if(centerBg == null)
			{
				// Created with an empty path. The picture is set later in setData from the
				// player's career.
				centerBg = UICreate.createSimpleBg(gameObject, "", -7, -81, 228, 417, 0);
				centerBg.setLocation(-7, -81, 0);
				centerBg.depth = 2;
			}
			if(titleBg == null)
			{
				titleBg        		   = UICreate.createUISprite(gameObject,"titleBg2",66,94,null,null);
				titleBg.depth = 0;
				titleBg.SetDimensions(175,32);
			}
			if(fightLabel == null)
			{
				fightLabel  = UICreate.createLabel(gameObject,"label",0,0,100,30,20);
				fightLabel.depth   = NGUITools.CalculateNextDepth(gameObject);
				fightLabel.name    = "fightLabel";
				fightLabel.depth   = NGUITools.CalculateNextDepth(gameObject);
				fightLabel.effectStyle = UILabel.Effect.None;
				fightLabel.alignment     = NGUIText.Alignment.Center;
				fightLabel.pivot      = UIWidget.Pivot.Center;
				fightLabel.transform.localPosition = new Vector3(-7.7f,59.6f,0);
				fightLabel.fontSize = 23;
			}
			if(nameLabel == null)
			{
				nameLabel  = UICreate.createLabel(gameObject,"label",0,0,100,30,20);
				nameLabel.depth   = NGUITools.CalculateNextDepth(gameObject);
				nameLabel.name    = "nameLabel";
				nameLabel.depth   = NGUITools.CalculateNextDepth(gameObject);
				nameLabel.effectStyle = UILabel.Effect.None;
				nameLabel.alignment     = NGUIText.Alignment.Center;
				nameLabel.pivot      = UIWidget.Pivot.Center;
				nameLabel.transform.localPosition = new Vector3(-11,98,0);
				nameLabel.fontSize = 23;
			}
			
			if(rankLabel == null)
			{
				rankLabel  = UICreate.createLabel(gameObject,"label",0,0,100,30,20);
				rankLabel.depth   = NGUITools.CalculateNextDepth(gameObject);
				rankLabel.name    = "rankLabel";
				rankLabel.alignment     = NGUIText.Alignment.Center;
				rankLabel.pivot      = UIWidget.Pivot.Center;
				rankLabel.effectStyle = UILabel.Effect.None;
				rankLabel.transform.localPosition = new Vector3(-8,-211,0);
				rankLabel.color = Color.black;
			}
			if(fightBtn == null)
			{
				fightBtn        = UICreate.createButton(gameObject,"button",0,0,154,56,28);
				fightBtn.setText(LanUtil.getValue("101623"));
				fightBtn.setLocation(-9,-255,-10);
				fightBtn.name   = "fightBtn";
				fightBtn.setSize(102,52);
				fightBtn.onClick = onBtnClick;
				fightBtn.setDepth(3);
				fightBtn.effectStyle(UILabel.Effect.None,new Color(96/255f,36/255f,0f,1f));
				
				fightBtn.setColliderSize(130,60);
				fightBtn.FontSize      = 23;
			}
			// Card taps go to onModleClick. The handler is assigned before base.createChildren
			// runs.
			onClick = onModleClick;
			base.createChildren();
			// If the base set up a drag component, it is destroyed here.
			if(dragPanelCon != null)
			{
				UnityEngine.Object.Destroy(dragPanelCon);
			}
		}
		private void checkNewbie()
		{
		}
		private void onModleClick(GameObject go)
		{
            // Taps are ignored while the newbie guide runs.
            if (NewBieUtil.IsGuiding()) return;

			AreaUtil.showSelectedBg(gameObject.transform);
			// No menu opens for a roleId of 0 or for the player's own card, though the selection
			// highlight is still shown.
			if(modelData.roleId == 0 || modelData.roleId == PlayerData.getInstance().data.roleId)
				return;
			MenuListVO vo = new MenuListVO();
			vo.roleID = modelData.roleId;
			vo.roleName = nameLabel.text;
			vo.roleLevel = modelData.lvl;
			MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_AREA,vo);
			// The card named cell003 gets a fixed x of 312. Any other card places the menu 50
			// units left of itself, so a card at x 200 gives a menu at x 150.
			if(gameObject.name == "cell003")
			{
				MenuPopUpList.getInstance().gameObject.transform.localPosition = new Vector3(312,-50,-200);
			}
			else
			{
				MenuPopUpList.getInstance().gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x - 50,-50,-200);
			}
		}
		private void onBtnClick(GameObject go)
		{
			// With no challenges left, the rank is remembered and the price of more attempts is
			// requested instead of fighting.
			if(AreaUtil.left_times <= 0)
			{
				AreaUtil.autoRank = rank;
				AppFacade.getInstance().SendNotification("sGetAreaTimeMoney");
				return;
			}
			// While cooling down, the rank is remembered and the clear-cooldown notification is
			// sent. Its name must match AreaMediator's interest list exactly, including the
			// leading apostrophe.
			if(AreaUtil.left_coolTime > 0)
			{
				AreaUtil.autoRank = rank;
				AppFacade.getInstance().SendNotification("'clickAreaClearCoolTime");
				return;
			}
			// Marks the fight as started from the arena, so AreaProxy.rResult later shows AreaKo
			// rather than going straight to AreaResult.
			FuBenUtil.isInArea = true;
			AppFacade.getInstance().SendNotification("sFightArea", rank);
			
		}
		
		protected override void setData(object v)
		{
			if(v == null)
				return;
			// v is cast to AreaVo without a type check; only null returns early above.
			rank      = (v as AreaVo).rank;
			modelData = (v as AreaVo).data;
			rankLabel.text = string.Format(LanUtil.getValue(110225),rank.ToString());
			// For an empty slot, the button is hidden and the labels are blanked, but the rank
			// label is still filled.
			if((v as AreaVo).isEmptyData)
			{
				fightBtn.gameObject.SetActive(false);
				nameLabel.text = "";
				fightLabel.text = "";
			}
			else
			{
				nameLabel.text = modelData.nickname + "";
				fightLabel.text = string.Format(LanUtil.getValue(110226),modelData.fighting.ToString());
				// The player's own card has no challenge button.
				if(modelData.roleId == PlayerData.getInstance().data.roleId)
				{
					fightBtn.gameObject.SetActive(false);
				}
				else
				{
					fightBtn.gameObject.SetActive(true);
				}
				modelData.nickname = "";
				
				modelData.IsUI = true;
				// The picture is chosen by career, so career 3 gives area/item_3.png.
				centerBg.Url = UrlManager.GetImagesPath(string.Format("area/item_{0}.png",modelData.career));
				checkNewbie();
			}
		}
        public override void clean()
		{
		
		}
	}
}
