/*
 * Grid cell for one essence item in PetJHWindow's list. setData receives an item id, or 0 for an
 * empty padding slot, and shows the bagged item's icon. The selection frame and a hidden effect
 * are built once in createChildren. Playeffect reveals that effect only when the player holds at
 * least one of the item.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class PetJHCell:DragListCell
{
	private UIAtlasImage boadSprite;
	private UISprite Selected;
	private ToolImage icon;
	private object data;
	public ToolVO Mitem;
	private string uuid;
	private UIEffect Effect1;
	
	/// <summary>
	/// Creates the children.
	/// </summary>
	protected override void createChildren()
	{
		transform.localScale = UnityEngine.Vector3.one;
		onClick = onAllClick;
		base.createChildren();
		Selected = UICreate.createUISprite(gameObject,"frame_xuanzhong",-10,0);
		Selected.gameObject.SetActive(false);
		Selected.SetDimensions (102, 102);
		Selected.depth = 10;
		
		icon = UICreate.createGameObject(gameObject,-10,0).AddComponent<PackImage>();
		icon.setPackImageDepth(3);
		icon.cellType = PackConfig.cellClickType.PACK;
		icon.showItemCount = false;
		icon.onClick = onAllClick;
		
		// Created once per cell and kept inactive until Playeffect turns it on.
		Effect1 = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_FQfenjie","effects/mainUI"), 44, -16, 0);
		Effect1.gameObject.SetActive(false);
	}

	
	public void onAllClick(GameObject go){
	}
	
	/// <summary>
	/// Sets the data side.
	/// </summary>
	/// <param name="v">V.</param>
	protected override void setData(object v)
	{
		data = v;
		initData();
	}
	/// <summary>
	/// Inits the data.
	/// </summary>
	bool isplayeffectl;
	private void initData(){
		// The flag is reset on every bind, so a cell bound again doesn't keep the previous item's
		// effect flag.
		isplayeffectl = false;
		string itemid = data.ToString();
		// PetJHWindow pads with the integer 0, whose ToString is "0", so padding cells get no icon
		// and no effect.
		if (itemid != "0" )
		{
			icon.Value = PackListUtil.getInstance().getVoInBag(itemid, false);
			PackInfoVO dragfoto = PackListUtil.getInstance().getDragInfoVO(itemid);
			if(dragfoto.counts > 0){
				isplayeffectl = true;
			}
			// Three specific item ids each get a red point with its own key.
			if(itemid == "3250020010001")
			{
				RedPoint re = UICreate.createRedPoint(icon.gameObject, "RidejhItem0", 37, 37);
				re.depth = 40;
			}
			else if(itemid == "3250030010001")
			{
				RedPoint re = UICreate.createRedPoint(icon.gameObject, "RidejhItem1", 37, 37);
				re.depth = 40;
			}
			else if(itemid == "3250040010001")
			{
				RedPoint re = UICreate.createRedPoint(icon.gameObject, "RidejhItem2", 37, 37);
				re.depth = 40;
			}
		}
	}
	
	
	
	/// <summary>
	/// Clean this instance.
	/// </summary>
	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}
		base.clean();
	}

	public void Playeffect(){
		if (isplayeffectl) {
			Effect1.gameObject.SetActive (true);
		}

	}
	public void ShowSelected()
	{
		Selected.gameObject.SetActive(true);
	}
	
	
	public void CancelSelected()
	{
		Selected.gameObject.SetActive(false);
		// Only a cell with a uuid can have an entry in MountAndPetDataCenter.Devourlist to remove.
		if (uuid == null) 
		{
			return;
		}
		if (MountAndPetDataCenter.Devourlist.ContainsKey (uuid)) {
			MountAndPetDataCenter.Devourlist.Remove (uuid);
		}
	}

}
