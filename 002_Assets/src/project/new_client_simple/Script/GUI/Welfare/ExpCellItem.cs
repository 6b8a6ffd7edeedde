/*
 * Shows one experience-restore entry with an icon, a name, the restore count, total and free
 * experience, and free and gold restore buttons. setVo fills it from a ProtoExpRestore and
 * expRestoreConfig. The free button sends "sGetOneExpRestore" with restore_type 1. The gold button
 * checks the "welfareExpRestore" no-more-tips flag and the player's gold, then confirms in a
 * popup, restores with type 2 at once, or leads to the pay window.
 */
using System.Collections;
using Proto;
using UnityEngine;

namespace AssemblyCSharp
{
	public class ExpCellItem : DragListCell
	{
		public UILabel nameLabel;
		public UILabel timesLabel;
		public UILabel expDesLabel;
		public Button freeFindBtn;
		public Button goldFindBtn;
		public UISprite cellBgImage;
		/// <summary>
		/// Set by setVo; both click handlers read activity_id and need_money from it, so setVo must
		/// run before any click.
		/// </summary>
		public ProtoExpRestore _data;
		public UISprite imageBg;

		public void dispose ()
		{
		}
		
		protected override void createChildren ()
		{
			if (cellBgImage == null) {
				cellBgImage = UICreate.createUISprite (gameObject, "defaultBaseboard5", 0, 20);
				cellBgImage.SetDimensions (364, 200);
				cellBgImage.depth = 1;
			}
			if(imageBg == null)
			{
				// This starting sprite name is replaced in setVo by the icon from
				// expRestoreConfig.
				imageBg = UICreate.createUISprite(gameObject,"20100",-90,45);
				imageBg.SetDimensions(70,70);
				imageBg.depth = 2;
			}
			
			if (nameLabel == null) {
				nameLabel = UICreate.createLabel (gameObject, "", 0, 0, 100, 30,20);
				nameLabel.pivot = UIWidget.Pivot.Left;
				nameLabel.gameObject.transform.localPosition = new Vector3(-45,87,0);
				nameLabel.text = "";
				nameLabel.depth = 2;
				nameLabel.fontSize = 24;
				nameLabel.effectStyle = UILabel.Effect.None;
			}
			
			if (timesLabel == null) {
				timesLabel =UICreate.createBlackLabel (gameObject, "", 0, 0, 100, 30,20);
				timesLabel.pivot = UIWidget.Pivot.Left;
				timesLabel.gameObject.transform.localPosition = new Vector3(-45,55,0);
				timesLabel.text = "";
				timesLabel.depth = 2;
				timesLabel.color = Color.white;
			}
			
			if (expDesLabel == null) {
				expDesLabel = UICreate.createBlackLabel (gameObject, "", 0, 0, 100, 30,20);
				expDesLabel.pivot = UIWidget.Pivot.Left;
				expDesLabel.gameObject.transform.localPosition = new Vector3(-45,20,0);
				expDesLabel.text = "";
				expDesLabel.depth = 2;
				expDesLabel.color = Color.white;
				expDesLabel.spacingY = 3;
			}
			
			if (freeFindBtn == null) {
				freeFindBtn = UICreate.createButton(gameObject,"freeFindBtn",-85,-38,104,52,20);
				freeFindBtn.setText(LanUtil.getValue(110434));
				// Both buttons are created and then moved to x -75 and 75 at z -1.
				freeFindBtn.setLocation(-75, -38, -1);
				freeFindBtn.onClick = freeOnClick;
				freeFindBtn.setDepth(2);
			}
			if (goldFindBtn == null) {
				goldFindBtn = UICreate.createButton(gameObject,"freeFindBtn",85,-38,104,52,20);
				goldFindBtn.setText(LanUtil.getValue(110435));
				goldFindBtn.setLocation(75, -38, -1);
				goldFindBtn.onClick = goldOnClick;
				goldFindBtn.setDepth(2);
			}
			base.createChildren ();
		}
		
		protected override void setData (object data)
		{
			
		}
		
		/// <summary>
		/// Removes only the first restore entry whose activity_id matches from the shared list,
		/// then asks the panel to refresh.
		/// </summary>
		void showRestoreData (int activity_id)
		{
			for (int i=0; i<WelfareUtil.expRestoreList.Count; i++) {
                if (activity_id == WelfareUtil.expRestoreList [i].activity_id) {
					WelfareUtil.expRestoreList.RemoveAt(i);
					break;
				}
			}
			AppFacade.getInstance ().SendNotification ("showRestorePanelData");
		}
		
		void freeOnClick (GameObject go)
		{
			// The button is disabled at once so it cannot send a second request, and nothing here
			// enables it again.
			freeFindBtn.enable = false;
			Hashtable ht = new Hashtable ();
			ht["activity_id"] = _data.activity_id;
			ht["restore_type"] = 1;
			AppFacade.getInstance ().SendNotification ("sGetOneExpRestore", ht);
		}
		
		void goldOnClick (GameObject go)
		{
			// Disabled at once, then enabled again on every path except a direct gold restore.
			goldFindBtn.enable = false;
			bool value = true;
			// The popup appears unless the tips dictionary has this key set to true; a missing key
			// or false both lead to the popup.
			if (!NoMoreTipsWindow.tipsDic2.TryGetValue ("welfareExpRestore", out value) || !value) {
				NoMoreTipsWindow.boxShow = true;
				string labelStr;
				// The comparison is strict, so need_money 100 with gold 100 goes to the pay
				// branch.
				if(_data.need_money < PlayerData.getInstance().data.moneyData.gold)
				{
					goldFindBtn.enable = true;
					labelStr = string.Format (LanUtil.getValue ("101304"), _data.need_money.ToString ());
					NoMoreTipsWindow.showPopup ("welfareExpRestore", labelStr, findByGold, null, LanUtil.getValue (101300), "");
				}
				else
				{
					goldFindBtn.enable = true;
					labelStr = LanUtil.getValue("101305");
					NoMoreTipsWindow.showPopup ("welfareExpRestore", labelStr, gotoPay, null, LanUtil.getValue (101300), "");
				}
			} else {
				if(_data.need_money < PlayerData.getInstance().data.moneyData.gold)
				{
					findByGold();
				}
				else
				{
					goldFindBtn.enable = true;
					gotoPay();
				}
			}
		}
		
		/// <summary>
		/// Opens PayWindow when charging is open; otherwise it shows a message alert.
		/// </summary>
		public void gotoPay ()
		{
			if(MainWinUtil.isOpenCharge){
				AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("PayWindow", 0, 0));
			}else{
				OperateAlert.getInstance ().show (LanUtil.getValue (102219));
			}
		}
		
		/// <summary>
		/// Same request as the free button, but with restore_type 2 for a gold restore.
		/// </summary>
		public void findByGold ()
		{
			Hashtable ht = new Hashtable ();
			ht["activity_id"] = _data.activity_id;
			ht["restore_type"] = 2;
			AppFacade.getInstance ().SendNotification ("sGetOneExpRestore", ht);
		}

		/// <summary>
		/// Config lookups use the activity id as a path prefix; for example, activity_id 5 reads
		/// "5.icon" and "5.name" from expRestoreConfig.
		/// </summary>
		public void setVo (ProtoExpRestore data)
		{
			createChildren ();
			_data = data;
			imageBg.spriteName = JsonUtil.getString(WelfareUtil.expRestoreConfig,data.activity_id.ToString() + ".icon");
			expDesLabel.text = string.Format (LanUtil.getValue("101307"),data.total_exp.ToString()) +"\n"
				+ string.Format(LanUtil.getValue("101326"),data.free_exp.ToString());
			
			timesLabel.text = string.Format(LanUtil.getValue("101325"),data.restore_count.ToString());
			string name = JsonUtil.getString (WelfareUtil.expRestoreConfig, data.activity_id.ToString() + ".name");
			nameLabel.text = name;
		}
		
		public void setValue (ProtoExpRestore data)
		{
			
		}
		
		public void setLocation (int x, int y, int z = 0)
		{
			gameObject.transform.localPosition = new Vector3 (x, y, z);
		}
	}
}
