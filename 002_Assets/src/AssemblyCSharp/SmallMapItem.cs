/*
 * Pops up a ring of round buttons over a clicked map icon and turns each button into a walk,
 * teleport or open-map action. The caller passes a BaseVo to InitButton, or to Delivery to
 * teleport at once, and every click handler reads that stored vo. Walking sets
 * WorldMapUtil.endPoint and starts auto-routing. Teleporting picks a target, falling back to the
 * scene's relive point, then sends the request at once or only after a confirmation popup. The
 * walk, teleport and open-map handlers hide the item when done.
 */
using System;
using UnityEngine;

namespace  AssemblyCSharp
{
	public class SmallMapItem : MonoBehaviour
	{
		private UIAtlasSimpleBg mapImage;
		
		private CustomInlayButton walkBtn;
		
		private CustomInlayButton transferBtn;
		
		private CustomInlayButton openBtn;
		
		private bool iscurrent = false;

		private BaseVo vo;
		
		private BaseVo targetVO;

		public SmallMapItem ()
		{
		}
		
		/// <summary>
		/// Nulls each widget after releasing it, so the next InitButton builds fresh ones instead
		/// of reusing disposed ones.
		/// </summary>
		public void Clean ()
		{
			if (mapImage != null)
			{
				mapImage.Clean();
				mapImage = null;
			}
			if (walkBtn != null)
			{
				walkBtn.dispose();
				walkBtn = null;
			}
			if (transferBtn != null)
			{
				transferBtn.dispose();
				transferBtn = null;
			}
			if (openBtn != null)
			{
				openBtn.dispose();
				openBtn = null;
			}
		}

		/// <summary>
		/// 把已知小地图传送到单个地图
		/// </summary>
		/// <param name="vo">Vo.</param>
		public void Delivery(BaseVo vo,GameObject gameobject)
		{

			// The gameobject is only passed as the click argument, which onTransferClick ignores;
			// the outcome depends on vo alone.
			this.vo = vo;
			onTransferClick(gameobject);
			
		}

		/// <summary>
		/// Widgets are parented to this item's own gameObject, not the parameter. Each one is
		/// created only once, so later calls just replace vo and iscurrent and keep the first
		/// layout.
		/// </summary>
		public void InitButton (BaseVo vo, GameObject gameobject,bool iscurrent = false)
		{

			this.vo = vo;
			this.iscurrent = iscurrent;
			if (mapImage == null)
			{
				mapImage = UICreate.createUIAtlasSimpleBg(gameObject,
					                                     UrlManager.ModuleAtlasPath("mapicon","circle_btn"
					                                     ,"uiatlas"),0,0,1,1);

				mapImage.setSize(155,155);
				mapImage.setDepth(5);
				mapImage.name = vo.sceneId + "Image";
			}
			
			// For the current scene, walk takes the right-hand slot; otherwise walk moves to the
			// top so open-map can take the right. Teleport is always on the left.
			if(iscurrent)
			{
				if(walkBtn == null)
				{
					walkBtn = UICreate.createCustomInlayButton(gameObject,"walkBtn","circle_bg1",
					                                   "circle_bg1","circle_bg2",
					                                   100,(-50),null,"mapicon",false);
					walkBtn.onClick = onWalkClick;
					walkBtn.setSize(60,60);
					walkBtn.setDepth(6);
					walkBtn.setLocation(75,0,0);
					
					UICreate.createLabel(walkBtn.gameObject,LanUtil.getValue(110339),(-21),(-2),100,30,20).depth=7;
				}
			}
			else
			{
				if(walkBtn == null)
				{
					walkBtn = UICreate.createCustomInlayButton(gameObject,"walkBtn","circle_bg1",
					                                   "circle_bg1","circle_bg2",
					                                   100,(-50),null,"mapicon",false);
					walkBtn.onClick = onWalkClick;
					walkBtn.setSize(60,60);
					walkBtn.setDepth(6);
					walkBtn.setLocation(0,75,0);
					
					UICreate.createLabel(walkBtn.gameObject,LanUtil.getValue(110339),(-21),(-2),100,30,20).depth=7;
				}
				if(openBtn == null)
				{
					openBtn = UICreate.createCustomInlayButton(gameObject,"openBtn","circle_bg1",
						"circle_bg1","",
						100,(-50),null,"mapicon",false);
					openBtn.onClick = onOpenClick;
					openBtn.setSize(60,60);
					openBtn.setDepth(6);
					openBtn.setLocation(75,0,0);
					
					UICreate.createLabel(openBtn.gameObject,LanUtil.getValue(110340),(-21),(-2),100,30,20).depth=7;
				}
			}
			
			if(transferBtn == null)
			{
				transferBtn = UICreate.createCustomInlayButton(gameObject,"transferBtn","circle_bg1",
				                   "circle_bg1","circle_bg2",
				                   100,(-50),null,"mapicon",false);
				transferBtn.onClick = onTransferClick;
				transferBtn.setSize(60,60);
				transferBtn.setDepth(6);
				transferBtn.setLocation(-75,0,0);
				
				UICreate.createLabel(transferBtn.gameObject,LanUtil.getValue(110341),(-21),(-2),100,30,20).depth=7;
			}
			
		}

		private void showBtn(GameObject btn)
		{
			AppFacade.getInstance().SendNotification ("setButtonStatus");
		}

		/// <summary>
		/// Only deactivates the buttons; InitButton finds them non-null and does not turn them back
		/// on.
		/// </summary>
		public void disableBtn ()
		{
			if (walkBtn != null)
			{
				walkBtn.gameObject.SetActive(false);
			}
			if (transferBtn != null)
			{
				transferBtn.gameObject.SetActive(false);
			}
			
			if (openBtn != null)
			{
				openBtn.gameObject.SetActive(false);
			}
		}
		
		private void onWalkClick (GameObject btn)
		{
			
			HookControl.Instance.Stop();
			// The destination is stored globally in WorldMapUtil.endPoint and then passed to
			// moveTo.
			WorldMapUtil.endPoint = new AutoRouteVO()
			{
				absolute = new Vector2(vo.posX,vo.posY),
				sceneId = vo.sceneId
			};
			
			WorldMapUtil.moveTo(WorldMapUtil.endPoint);
			gameObject.SetActive(false);
			HookControl.Instance.Stop();
		}
		
		private void onTransferClick (GameObject btn)
		{
			targetVO = vo;
			// A vo at (0,0) or flagged as an exit gets a new target from the scene config's
			// relive.posX and relive.posY; vo itself is left unchanged. For example, scene 10200
			// at (0,0) sends the player to that scene's relive point.
			if((vo.posX == 0 && vo.posY == 0) || vo.isExit)
			{
				//获取到复活点
				targetVO = new BaseVo();
				targetVO.sceneId = vo.sceneId;
				targetVO.posX = Convert.ToInt32 (JsonUtil.getString (MapUtil.getSceneConfig (vo.sceneId), "relive.posX"));
				targetVO.posY = Convert.ToInt32 (JsonUtil.getString (MapUtil.getSceneConfig (vo.sceneId), "relive.posY"));
			}
			
			bool notip;
			
			// If tipsDic2 holds true for worldMiniMap, transferPlayer runs with no popup.
			if (NoMoreTipsWindow.tipsDic2.TryGetValue ("worldMiniMap", out notip) && notip) {
				transferPlayer ();
			} else {
				// VIP levels 100 to 109 set endVo and go through WorldMapUtil.transferPlayer.
				// Level 0 gets a popup whose text depends on whether bind_gold is at least 5.
				if (VipInfoVO.getInstance ().vipLevel >= 100 && VipInfoVO.getInstance ().vipLevel <= 109) {
					WorldMapUtil.endVo = targetVO;
					WorldMapUtil.transferPlayer ();
				} else if (VipInfoVO.getInstance ().vipLevel == 0) {
					string str = "";
					if (PlayerData.getInstance ().data.moneyData.bind_gold >= 5) {
						str = string.Format (LanUtil.getValue ("105510"), "10");
					} else {
						str = string.Format (LanUtil.getValue ("105511"), "10");
					}
					NoMoreTipsWindow.boxShow = true;
					// The confirm callback reads targetVO later, so targetVO must stay set until
					// the player answers.
					NoMoreTipsWindow.showPopup ("worldMiniMap", str, transferPlayer, null, LanUtil.getValue (100205), "");
				}
			}
			gameObject.SetActive(false);
		}

		private void transferPlayer ()
		{
			HookControl.Instance.Stop();
			// Sends targetVO rather than vo, so any relive-point fallback is what gets requested.
			AppFacade.getInstance().SendNotification("sTransferToSpecialPosition",targetVO);
			AppFacade.getInstance().SendNotification("closeMiniMap");
		}
		
		private void onOpenClick (GameObject btn)
		{
			AppFacade.getInstance().SendNotification("rShowAssignMap",vo.sceneId);
			gameObject.SetActive(false);
		}

		public void setLocation(int x,int y,int z = 0)
		{
			gameObject.transform.localPosition = new Vector3(x,y,z);
		}

		public void setData (object data)
		{
		}
	}
}
