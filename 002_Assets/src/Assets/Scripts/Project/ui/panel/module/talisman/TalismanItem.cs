/*
 * Renders one TalismanVo as a list row with a background, head image, name image, activation flag
 * and quality badge, and keeps one selection shared by all rows in the static
 * TalismanData.selectItem. setData fills the row, reads srcId and skillId from TalismanData's
 * config into the data object and, if nothing is selected yet, selects this row and sends
 * "ClickTalisman". A click moves the selection from the previous row to this one through
 * selected(), which swaps the background and shows the badge only while the row is selected.
 */
using UnityEngine;
using AssemblyCSharp;

public class TalismanItem:DragListCell{
	private UIAtlasSimpleBg itemBg;
	private UIAtlasSimpleBg itemHead;
	private UIAtlasSimpleBg itemName;
	private UIAtlasSimpleBg activityFlag;
	private UIAtlasSimpleBg qualityBg;
	private UILabel qualityLabel;
	private TalismanVo data;

	protected override void createChildren(){
		onClick=OnAllClick;
		base.createChildren ();
		// Depths stack the background (0) under the head (1) and the name (2), with the flag (5)
		// above them all.
		itemBg = UICreate.createUIAtlasSimpleBg(gameObject,"",0,0,250,85);
		itemBg.depth = 0;
		itemHead = UICreate.createUIAtlasSimpleBg(gameObject,"",-65,7,120,100);
		itemHead.depth = 1;
		itemName = UICreate.createUIAtlasSimpleBg(gameObject,"",70,0,160,35);
		itemName.depth = 2;

		activityFlag = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("talisman","canActivity"),65,0,108,80);
		activityFlag.depth = 5;
		activityFlag.gameObject.SetActive (false);
		
		qualityBg = UICreate.createUIAtlasSimpleBg (gameObject,UrlManager.ModuleAtlasPath("talisman","qualityBg"),177,0,35,80);
		qualityBg.depth = 2;
		qualityBg.gameObject.SetActive (false);
		
		// The label is created at the origin, then resized to 35x80 and moved to (177,0) so it
		// covers qualityBg exactly, one depth above it.
		qualityLabel = UICreate.createLabel (gameObject,"",0,0,100,30,20);
		qualityLabel.pivot = UIWidget.Pivot.Center;
		qualityLabel.name = "qualityLabel";
		qualityLabel.color = new Color32(255, 255, 217, 255);
		qualityLabel.fontSize = 24;
		qualityLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
		qualityLabel.SetDimensions (35,80);
		qualityLabel.transform.localPosition = new Vector3 (177,0);
		qualityLabel.depth = 3;
		qualityLabel.gameObject.SetActive (false);
	}

	private void OnAllClick(GameObject go){
		// Clicking the row that is already selected does nothing, so the notification is not sent
		// again.
		if(TalismanData.selectItem==this){
			return;
		}
		// The previous row is deselected first so that only one row shows selectBg.
		if (TalismanData.selectItem != null) TalismanData.selectItem.selected (false);
		TalismanData.selectItem = this;
		selected(true);
		AppFacade.getInstance().SendNotification ("ClickTalisman", data);
		TalismanData.lastRankStar = -1;
		TalismanData.lastQualityStar = -1;
	}

	protected override void setData(object obj){
		base.setData(obj);
		data = obj as TalismanVo;
		// The badge text comes from rankLvl when isUpgrade is true, otherwise from qualityLvl.
		if (data.isUpgrade) {
			qualityLabel.text = TalismanData.GetLvlName (data.rankLvl,data.isUpgrade);
		}else{
			qualityLabel.text = TalismanData.GetLvlName (data.qualityLvl,data.isUpgrade);
		}
		
		// The config key is built from the id and rankGrade: id 3 with rankGrade 2 reads
		// "3.srcId.2", and the result also names the head image below.
		data.srcId = JsonUtil.getString (TalismanData.getConfig (),data.id+".srcId."+data.rankGrade);
		data.skillId = JsonUtil.getInt (TalismanData.getConfig (),data.id+".skillId");
		
		itemName.Url = UrlManager.ModuleAtlasPath("talisman","name_"+data.id);
		itemHead.Url = UrlManager.ModuleAtlasPath("talisman",data.srcId);

		// States 0 and 2 both gray the name and head, and only state 2 shows the flag. A selected
		// state-1 row keeps selectBg. Any other value leaves the background and gray state as they
		// were.
		if(data.activityState==0){
			itemBg.Url =  UrlManager.ModuleAtlasPath("talisman","unActivityBg");
			itemName.setGray (true);
			itemHead.setGray (true);
		}else if(data.activityState==1){
			if (TalismanData.selectItem == this)
				itemBg.Url = UrlManager.ModuleAtlasPath ("talisman", "selectBg");
			else
				itemBg.Url =  UrlManager.ModuleAtlasPath("talisman","activityBg");
			itemName.setGray (false);
			itemHead.setGray (false);
		}else if(data.activityState==2){
			itemBg.Url =  UrlManager.ModuleAtlasPath("talisman","unActivityBg");
			itemName.setGray (true);
			itemHead.setGray (true);
		}
		activityFlag.gameObject.SetActive (data.activityState==2);
		
		// While no row is selected, the first row filled takes the selection and announces itself.
		if (TalismanData.selectItem == null) {
			TalismanData.selectItem = this;
			TalismanData.selectItem.selected (true);
			AppFacade.getInstance().SendNotification ("ClickTalisman", data);
		}
		// Only the selected row updates its badge, which shows only when the chosen level is above
		// 0.
		if(TalismanData.selectItem ==this){
			if (data.isUpgrade) {
				qualityBg.gameObject.SetActive (data.rankLvl>0);
				qualityLabel.gameObject.SetActive (data.rankLvl>0);
			}else{
				qualityBg.gameObject.SetActive (data.qualityLvl>0);
				qualityLabel.gameObject.SetActive (data.qualityLvl>0);
			}
		}
	}

	public override void selected(bool s){
		base.selected (s);
		if (s) {
			itemBg.Url = UrlManager.ModuleAtlasPath("talisman","selectBg");
			if (data.isUpgrade) {
				qualityBg.gameObject.SetActive (data.rankLvl>0);
				qualityLabel.gameObject.SetActive (data.rankLvl>0);
			}else{
				qualityBg.gameObject.SetActive (data.qualityLvl>0);
				qualityLabel.gameObject.SetActive (data.qualityLvl>0);
			}
		}else{
			// On deselect, only state 1 returns to activityBg, and the badge is always hidden.
			if(data.activityState==1){
				itemBg.Url = UrlManager.ModuleAtlasPath("talisman","activityBg");
			}else itemBg.Url = UrlManager.ModuleAtlasPath("talisman","unActivityBg");
			qualityBg.gameObject.SetActive (false);
			qualityLabel.gameObject.SetActive (false);
		}
	}
	
	/// <summary>
	/// The null checks mean a second call skips every image already released.
	/// </summary>
	public override void clean(){
		base.clean ();
		if(itemBg!=null){
			itemBg.Clean();
			itemBg = null;
		}
		if(itemHead!=null){
			itemHead.Clean ();
			itemHead = null;
		}
		if(itemName!=null){
			itemName.Clean();
			itemName = null;
		}
		if(activityFlag!=null){
			activityFlag.Clean ();
			activityFlag = null;
		}
		if(qualityBg!=null){
			qualityBg.Clean ();
			qualityBg = null;
		}
	}
}
