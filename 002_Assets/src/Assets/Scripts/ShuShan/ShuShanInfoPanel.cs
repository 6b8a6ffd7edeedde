/*
 * Shows the ShuShan side panel: the current floor's bosses, the head of the player linked to the
 * selected boss, and a vendetta record button. updateBossInfo merges ShuShanUtil's floor list into
 * a data list sorted by birth countdown and feeds it to a two-column DragList of ShuShanBossItem
 * cells. instance is set only after InitUI, so proxy updates sent earlier skip this panel, and the
 * static killerID lasts until OnDestroy clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Proto;

namespace AssemblyCSharp
{
	public class ShuShanInfoPanel : MonoBehaviour
	{
		public static ShuShanInfoPanel instance;
		private UISprite bg;
		private UILabel title;
		public static long killerID = 0;
		private DragList dragList;
		private NpcHeadPanel headPanel;
		private UIAtlasSimpleBg killerSign;
		private UIAtlasImage vendettaRecordIcon;
		private List<ProtoShusanBoss> curFloorInfo;
		private List<object> data = new List<object>();
		private const int ICON_NUM = 3;

		void Start()
		{
			InitUI();

			ShuShanInfoPanel.instance = this;
		}

		void InitUI()
		{
			bg = UICreate.createUISprite(this.gameObject, "infoBg", 0, 0, null, null);
			bg.SetDimensions(210, 280);
			bg.type = UISprite.Type.Sliced;
			bg.pivot = UIWidget.Pivot.TopLeft;
			bg.transform.localPosition = Vector3.zero;
			bg.depth = 0;

			title = UICreate.createLabel(this.gameObject,LanUtil.getValue("101814"),0,0,100,30,20);
			title.pivot = UIWidget.Pivot.Center;
			title.transform.localPosition = new Vector3(105, -24, 0);

			headPanel = new NpcHeadPanel(MainPanel.topRight, OnKillerHeadImgClick);
			headPanel.setLocation(-140 , -11);
			headPanel.content.AddComponent<UIPanel>().depth = 1;
			headPanel.setVisible(false);

			vendettaRecordIcon = UICreate.createUIAtlasImage(MainPanel.topRight, UrlManager.ModuleAtlasPath("shushan", "VendettaRecordIcon"), -212, -25, 103, 68);
			vendettaRecordIcon.onClick = OnVendettaRecordIconClick;
			vendettaRecordIcon.setDepth(1);

			killerSign = UICreate.createUIAtlasSimpleBg(headPanel.content, UrlManager.ModuleAtlasPath("shushan", "KillerSign"), -80, -58, 172, 41, 0);
			
			updateBossInfo();
			// Restores the killer head for a killerID kept from earlier updates.
			if(killerID != 0) updateBossKillerInfo();
		}
		
		private void RemoveItem(ShuShanBossItemVo vo)
		{
			for (int i=0; i<data.Count; i++)
			{
				ShuShanBossItemVo v = data[i] as ShuShanBossItemVo;
				if(v.bossSort == vo.bossSort)
				{
					data.RemoveAt(i);
					return;
				}
			}
		}
		
		private void AddItem(ShuShanBossItemVo vo)
		{
			// Removes any entry with the same bossSort first, so each boss appears once.
			RemoveItem(vo);
			
			// Scans from the end and inserts after the last entry whose bornTime is not greater,
			// keeping ascending order with ties in arrival order; e.g. times [0, 30, 60] plus 30
			// gives [0, 30, 30, 60].
			for (int i=data.Count-1; i>=0; i--)
			{
				if(((ShuShanBossItemVo)data[i]).bornTime <= vo.bornTime)
				{
					data.Insert(i+1, vo);
					return;
				}
			}
			
			data.Insert(0, vo);
		}
		
		private void ReplaceItem(ShuShanBossItemVo vo)
		{
			for (int i=0; i<data.Count; i++)
			{
				if(((ShuShanBossItemVo)data[i]).bossSort == vo.bossSort)
				{
					data[i] = vo;
					return;
				}
			}
		}
		
		public void updateBossInfo()
		{
			curFloorInfo = ShuShanUtil.GetBossInfo(ShuShanUtil.floorOfPlayer);

			// killerSign is created in InitUI just before its first call here, so this also skips
			// updates that arrive before the UI exists.
			if(curFloorInfo == null || curFloorInfo.Count < 1 || killerSign == null) return;
			
			if(dragList == null)
			{
				int col = 2;
				// Two cells per row, rounded up: five bosses give three rows.
				int row = (curFloorInfo.Count + 1) / col;
				dragList = new DragList(gameObject, new Vector4(52 , -65, 210, 250) , DragList.Horizontal ,"dragList");
				dragList.depth = 5;
				dragList.setCell<ShuShanBossItem>(125 ,105 ,col ,row);
				dragList.setLocation(52  , -100 , -1);
				dragList.setBarLocation(245 , -160 , -1);
				dragList.isHorizontalPage = false;
				dragList.setBarVisible(false);
			}

			int count = curFloorInfo.Count;
			foreach (ProtoShusanBoss vo in curFloorInfo)
			{
				if(vo == null) break;
				ShuShanBossItemVo itemVO = new ShuShanBossItemVo(vo.boss_id, vo.born_time, vo.boss_sort);
				// Bosses still counting down, or any boss while the list is shorter than the
				// floor's list, are re-inserted in sorted order; otherwise a born boss replaces
				// its entry in place.
				if(vo.born_time > 0 || data.Count < curFloorInfo.Count) AddItem(itemVO);
				else ReplaceItem(itemVO);
			}
			dragList.setListData(data);
			dragList.refresh();
		}
		
		public void updateBossKillerInfoByBossID(long bossID)
		{
			if(bossID == 0)
			{
				ResetKiller();
			}
			else
			{
				killerID = ShuShanUtil.GetKillerID(bossID);
				updateBossKillerInfo();
			}
		}

		public void updateBossKillerInfo()
		{
			// The head stays visible only when the killer is a player ThingUtil currently knows;
			// otherwise the id is cleared and the head hidden.
			if(killerID != 0)
			{
				UserPlayer userPlayer = ThingUtil.getUserPlayerById(killerID);
				if(userPlayer != null) 
				{
					headPanel.setVisible(true);
					headPanel.refreshData(userPlayer.data);
					return;
				}
			}
			ResetKiller();
		}

		private void ResetKiller()
		{
			killerID = 0;
			headPanel.setVisible(false);
		}

		public void OnKillerHeadImgClick(GameObject go)
		{	
			AudioUtil.playClickBtnSound();
			// Ignores clicks when there is no killer or the killer is the local role.
			if(killerID == 0 || killerID == RolePlayer.getInstance().data.roleId) return;
			UserPlayer userPlayer = ThingUtil.getUserPlayerById(killerID);
			if(userPlayer != null) 
			{
				GlobalVar.player.clickThing(userPlayer);
				RolePlayer.getInstance().moveToObject(userPlayer,RolePlayer.FIGHT);
			}
		}

		public void OnVendettaRecordIconClick(GameObject go)
		{
			AudioUtil.playClickBtnSound();
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("VendettaRecord"));
		}
		
		public void FlyPlayerHead(long roleId)
		{
			
			UserPlayer thing = ThingUtil.getUserPlayerById(roleId);
			// Falls back to 1 when the player is not found; the value picks the sprite name.
			int sex = 1;
			if(thing != null)  sex =  thing.usData.gender;
			UISprite avCircle = UICreate.createUISprite(DataUtils.getWindowUIGo, "u"+ sex + "_f", 0, 0, null, MyUISettings.atlas3);
			avCircle.SetDimensions(70, 70);
			avCircle.depth = 2;
			avCircle.transform.parent = vendettaRecordIcon.transform;
			avCircle.gameObject.AddComponent<VipItemFly>();
			// Moves the sprite to the icon's local origin over 0.8 seconds, after which iTween
			// calls the method named SwithOutEnd on the moved object.
			iTween.MoveTo(avCircle.gameObject, iTween.Hash("position", Vector3.zero, "time", 0.8f, "islocal", true, "oncomplete", "SwithOutEnd"));
		}
		
		void OnDestroy()
		{
			// Clears the static killer so a new panel does not show a stale head.
			killerID = 0;
			if(killerSign != null)
			{
				killerSign.Clean();
				killerSign = null;
			}
			if(vendettaRecordIcon != null)
			{
				vendettaRecordIcon.Clean();
				vendettaRecordIcon = null;
			}
			LoadManager.getInstance().removeResource(UrlManager.ModelPath("shushan", "uiatlas"));
			
			if(headPanel != null)
			{
				Destroy(headPanel.content);
				headPanel = null;
			}
			
			instance = null;
		}
	}
}
