/*
 * A list row for the equipment panels: it builds a background, a highlight overlay, an EquipImage
 * icon, name and tip labels and a sign sprite, then fills them from an EquipListData in setData.
 * Selection is shared by all rows through the static PlayerEquipBase.selectCell and selectIndex,
 * so one row at a time shows the selected background. setData may auto-select a row and announce
 * its equipment, and a click selects the row and sends either a wash request or the equipment
 * info.
 */
using UnityEngine;
using System.Collections;

public class EquipListCell : DragListCell {
	private UISprite cellBg;
	private EquipImage equipImage;
	private UILabel nameLabel;
	private UILabel tipLabel;
	private UISprite signSprite;
	private EquipListData listData;
	private UISprite shieldSprite;

	protected override void createChildren()
	{
		onClick = this.onAllClick;

		base.createChildren();

		cellBg = UICreate.createUISprite (gameObject, "defaultBaseboard3", 82.5f, 0, null, null);
		cellBg.SetDimensions (270, 95);
		cellBg.name = "cellBg";
		cellBg.depth = 0;

		// Shown by setData when the item's career differs from the player's, drawn above the other
		// widgets at depth 10.
		shieldSprite = UICreate.createUISprite (gameObject, "itemSelect", 82.5f, 0, null, null);
		shieldSprite.SetDimensions (270, 95);
		shieldSprite.name = "shieldSprite";
		shieldSprite.depth = 10;
		shieldSprite.gameObject.SetActive (false);
		
		GameObject itemObj = new GameObject();
		equipImage = itemObj.AddComponent<EquipImage>();
		itemObj.name = "equipImage";
		itemObj.transform.parent = transform;

		equipImage.setSize (PackUtil.packImageWidth, PackUtil.packImageHeight);
		equipImage.setLocation(-5,0,0);
		equipImage.setPackImageDepth(3);
		equipImage.showEffect = false;
		equipImage.isCountLabelShow = false;

		nameLabel = UICreate.createLabel (gameObject, "", 0, 0, 100, 30,20);
		nameLabel.depth = 2;
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.name = "nameLabel";
		nameLabel.transform.localPosition = new Vector3(120, 10); 

		tipLabel = UICreate.createLabel (gameObject,
		                             LanUtil.getValue (100583),
		                             78, -22, 100, 30,20);
		tipLabel.depth = 2;
		tipLabel.name = "tipLabel";

		// Hidden until setData finds the item can be intensified, upgraded or inlaid.
		signSprite = UICreate.createUISprite (gameObject, "hongdian", 205, 35, null, null);
		signSprite.SetDimensions(15,15);
		signSprite.name = "signSprite";
		signSprite.depth = 2;
		signSprite.gameObject.SetActive(false);
	}
	
	
	void onAllClick(GameObject go)
	{
		// With selectIndex cleared and selectCell set, later list rebuilds neither re-select by
		// index nor auto-select the first row.
		PlayerEquipBase.selectIndex = -1;
		
		if(PlayerEquipBase.selectCell != null)
			PlayerEquipBase.selectCell.selected(false);
		PlayerEquipBase.selectCell = this;
		selected(true);

		// Wash mode asks for wash info on this single item with is_batch 0; every other mode sends
		// the item itself as TransEquipInfo.
		if(listData.type == HandleType.Wash)
		{
			Hashtable tbl = new Hashtable();
			tbl["is_batch"] = 0;
			tbl["item"] = listData.equipVo;
			AppFacade.getInstance().SendNotification("sEquipWashInfo",tbl);
		}else	AppFacade.getInstance().SendNotification("TransEquipInfo",listData.equipVo);
	}
	
	protected override void setData(object data)
	{
		base.setData(data);
		listData = data as EquipListData;
	
		if (listData == null) return;

		if(listData.type == HandleType.Intensify || 
		   listData.type == HandleType.Upgrade ||
		   listData.type == HandleType.Wash ||
		   listData.type == HandleType.Inlay  || 
		   listData.type == HandleType.ToOrange
		   ){
			
			// With no remembered index, the first row set while nothing is selected becomes the
			// selection; with a remembered index, only the row whose equipment index matches it is
			// selected. Either way the row's equipment is sent as TransEquipInfo.
			if (PlayerEquipBase.selectIndex == -1)
			{
				if(PlayerEquipBase.selectIndex == -1 && PlayerEquipBase.selectCell == null)
				{
					PlayerEquipBase.selectCell = this;
					selected(true);
					AppFacade.getInstance().SendNotification("TransEquipInfo",listData.equipVo);
				}
			}else{
				if((listData.equipVo != null && listData.equipVo.index == PlayerEquipBase.selectIndex)){
					PlayerEquipBase.selectCell = this;
					selected(true);
					AppFacade.getInstance().SendNotification("TransEquipInfo",listData.equipVo);
				}
			}
		}
		
		equipImage.cellType = PackConfig.cellClickType.DEFAULT;
		equipImage.Value = listData.equipVo;

		shieldSprite.gameObject.SetActive (listData.equipVo.career != PlayerData.getInstance().data.career);
		nameLabel.text = ToolUtil.getEquipItemName (listData.equipVo, "");
		
		// The sign follows the matching PlayerEquipPanel check, and those checks also record
		// per-part results in PackListUtil. Resolve mode shows no sign but records the first row
		// with sequence index up to 3 whose item has intensify level 0, if none is recorded yet.
		if(listData.type == HandleType.Intensify)
			signSprite.gameObject.SetActive(PlayerEquipPanel.IsCanIntensify(listData.equipVo));
		else if(listData.type == HandleType.Upgrade)
			signSprite.gameObject.SetActive(PlayerEquipPanel.IsCanUpgrade(listData.equipVo));
		else if(listData.type == HandleType.Inlay)
			signSprite.gameObject.SetActive(PlayerEquipPanel.isCanInlay(listData.equipVo));
		else if(listData.type == HandleType.Resolve)
		{
			if(listData.equipVo.intensifyLevel == 0 && EquipResolveWindow.NonIntensifyCell == null)
			{
				if(cellSeqIndex <= 3) EquipResolveWindow.NonIntensifyCell = this;
			}
		}
	}
	
	public override void selected(bool s)
	{
		base.selected(s);
		if( cellBg ) cellBg.spriteName = s?"frame_xuanzhong":"defaultBaseboard3";
	}
	
	public override void clean(){
		base.clean();
		if(equipImage!=null)
		{
			equipImage.Clean();
			equipImage = null;
		}
	}
}
