/*
 * Draws one backpack or warehouse slot's background state on top of the PackImage item cell.
 * Setting bgType drives setBg, which switches the slot between hidden, the normal grid frame and a
 * locked "unuse" frame drawn at a higher depth. Clicks on a locked slot go to onBgClickHandler:
 * for pack type 2 it asks for slot-opening info, and for pack type 3 it enables a warehouse or
 * shows a notice. packType should be set before the slot is clicked, because the handler reads it.
 */
using System;
using AssemblyCSharp;
using UnityEngine;
using msg;
using System.Collections;

public class PackCellImage : PackImage{

	//品质框
	private UIAtlasImage imageBg;
	/// <summary>
	/// Values follow declaration order, so UNVISIBLE is 0, USE is 1 and UNUSE is 2; they are
	/// compared to the int _bgType.
	/// </summary>
	public enum BGType
	{
		UNVISIBLE,
		USE,
		UNUSE
	}

	private int _bgType=-1;
	private int _packType=-1;
	private int _money=-1;
	private int _moneyType=-1;

	public PackCellImage (){
	}


    //覆盖基类的方法

	protected override void createChildren (){
		baseDepth=-2;
		isBindImageShow = false;
		isCountLabelShow=false;
		isBgImageShow=false;
		base.createChildren ();
		setPackImageDepth (-2);
		setDepth(0);
		// Routes every click through the locked-slot handler instead of leaving onClick unset.
		onClick = onBgClickHandler;
	}
	private void onBgClickHandler(GameObject go){
		// Only locked slots react. For example, packType 2 with bgType 2 sends
		// "sGetPackCellOpenInfo" with fromClick set to true, while an open slot (bgType 1) does
		// nothing here.
		if(packType == 2 && bgType.Equals((int)BGType.UNUSE))
		{
			Hashtable hs = new Hashtable();
			hs.Add("packType",2);
			hs.Add("index",index);
			hs.Add("fromClick",true);
			AppFacade.getInstance().SendNotification("sGetPackCellOpenInfo",hs);
			destoryUnuseEffect();
			AudioUtil.playClickBtnSound();
		}

		if(packType == 3 && bgType.Equals((int)BGType.UNUSE))
		{
			if(cellType == PackConfig.cellClickType.WAREHOUSE)
				AppFacade.getInstance().SendNotification("sEnableWarehouse",index);
			else if(cellType == PackConfig.cellClickType.FACTION_WAREHOUSE)
				OperateAlert.getInstance().show (LanUtil.getValue(110037));
		}
	}

	//数据属性

	public int packType
	{
		set{
			_packType = value;
		}
		get{
			return _packType;
		}
	}

	public int bgType
	{
		set{
			// When a locked slot (2) becomes usable (1), the object is only hidden and setBg is
			// skipped, so the unuse frame and depth 6 are not redrawn.
			if(_bgType==2&&value==1)
			{
				gameObject.SetActive (false);
				_bgType = value;
			}else{
				_bgType = value;
				setBg();
			}
			
		}
		get{
			return _bgType;
		}
	}
	
	public int money
	{
		set{
			_money = value;
		}
		get{
			return _money;
		}
	}
	
	public int moneyType
	{
		set{
			_moneyType = value;
		}
		get{
			return _moneyType;
		}
	}
	protected override void onSingeClickHandle()
	{
		// Overrides PackImage's single-click timer so that a slot's click never waits for a double
		// click.
		onBgClickHandler(null);
	}

	//数据变量处理

	private void setBg(){
		switch(_bgType){
			case (int)BGType.UNVISIBLE:
				this.gameObject.SetActive(false);
				break;
			case (int)BGType.UNUSE:
				this.gameObject.SetActive(true);
				ShowSingleGrid = false;
				Url = UrlManager.ModuleAtlasPath("toolIcon","unuse_grid");
				setPackImageDepth(6);
				setDepth(6);
				break;
			case (int)BGType.USE:
				// The slot is hidden, but the normal frame and the base depths (-2 and 0) from
				// createChildren are restored anyway, so the slot is ready if it is shown again.
				this.gameObject.SetActive(false);
				//点击购买。
				ShowSingleGrid = false;
                Url = UrlManager.ModuleAtlasPath("toolIcon", "single_grid");
				setPackImageDepth(-2);
				setDepth(0);
				break;
		}
	}

}
