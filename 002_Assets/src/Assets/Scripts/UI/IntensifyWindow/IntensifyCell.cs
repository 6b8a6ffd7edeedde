/*
 * A list cell in the enhancement window. It builds its background, name and level labels,
 * equipment icon, selection frame and red dot once in createChildren, then fills them from an
 * EquipVO when data is set. Clicking a cell makes it the one selection held in
 * IntensifyData.NowIntensifyBtn, cancels auto-enhancement and broadcasts "ShowChoiceMes". The
 * level text reads IntensifyData.ServerGoldStrongData at index minus 1, and the red dot reads
 * RedPointDataManager. updatedata refreshes both after a server reply and writes a changed level
 * and cost back to the red-point data.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class IntensifyCell:DragListCell
{
	private UILabel indexLabel;
	private UILabel nameLabel;
	private UILabel strongLabel;
	private UISprite boadSprite;
	private ToolImage icon;
	private object data;
	private EquipVO Equipdata;
	public UISprite Selected;
	private UISprite tipsIcon;
	protected override void createChildren ()
	{
		transform.localScale=Vector3.one;
		// Click handling is set before base.createChildren runs.
		onClick=onAllClick;
		base.createChildren ();

		boadSprite=UICreate.createUISprite(gameObject,"board3_1",0,0,null,MyUISettings.atlas4);
        boadSprite.SetDimensions(305, 100);
		boadSprite.depth=1;
		boadSprite.name="itemBg";

        nameLabel = UICreate.createLabelType(gameObject, "", 124022, -38, 0, 1, 1, 20);
        nameLabel.pivot = UIWidget.Pivot.Left;
        nameLabel.name = "nameLabel";
        nameLabel.transform.localPosition = new Vector3(-42, 12, 0);
		nameLabel.effectStyle=UILabel.Effect.None;
		nameLabel.depth=2;
        
		strongLabel = UICreate.createLabelType(gameObject, "", 124022, -38, 0, 1, 1, 20);
        strongLabel.pivot = UIWidget.Pivot.Left;
        strongLabel.name = "strongLabel";
        strongLabel.transform.localPosition = new Vector3(-42, -17, 0);
		strongLabel.effectStyle=UILabel.Effect.None;
		strongLabel.depth=2;
		
		icon=UICreate.createGameObject(gameObject,-95,0,0).AddComponent<ToolImage>();
		icon.setPackImageDepth(2);
		icon.cellType=PackConfig.cellClickType.DEFAULT;
		icon.showItemCount=false;
        // The selection frame stays hidden until onAllClick highlights this cell.
        Selected = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, 0, null, null);
        Selected.gameObject.SetActive(false);
        Selected.SetDimensions(312, 111);
        Selected.depth = 2;
        // The red dot starts hidden; checkred decides whether it shows.
        tipsIcon = UICreate.createUISprite(gameObject, "hongdian", 144f, 40f, null, null);
        tipsIcon.depth = 3;
        tipsIcon.gameObject.SetActive(false);
	}

	/// <summary>
	/// Only one cell is highlighted at a time. The earlier cell gets its frame hidden and board3_1
	/// back, and the clicked cell gets the frame and board3_2.
	/// </summary>
	public void onAllClick(GameObject go)
	{
		if(IntensifyData.NowIntensifyBtn==null)
		{
			IntensifyData.NowIntensifyBtn=go;
			IntensifyData.NowIntensifyBtn.GetComponent<IntensifyCell> ().Selected.gameObject.SetActive (true);
			IntensifyData.NowIntensifyBtn.GetComponent<IntensifyCell> ().boadSprite.spriteName="board3_2";

		}else
		{
			// Clicking the cell that is already selected keeps the highlight as it is but still
			// cancels auto-enhance and sends the notification below.
			if(IntensifyData.NowIntensifyBtn!=go)
			{
				IntensifyData.NowIntensifyBtn.GetComponent<IntensifyCell> ().Selected.gameObject.SetActive (false);
				IntensifyData.NowIntensifyBtn.GetComponent<IntensifyCell> ().boadSprite.spriteName="board3_1";
				IntensifyData.NowIntensifyBtn=go;
				IntensifyData.NowIntensifyBtn.GetComponent<IntensifyCell> ().Selected.gameObject.SetActive (true);
				IntensifyData.NowIntensifyBtn.GetComponent<IntensifyCell> ().boadSprite.spriteName="board3_2";
			}
		}
		if(IntensifyWindow.instance!=null)
		{
			IntensifyWindow.instance.CancelAotuIntensify();
		}
		// No body is sent here, so the mediator's cast passes null to IntensifyWindow.InitData.
		AppFacade.getInstance().SendNotification("ShowChoiceMes");
	}

	protected override void setData (object v)
	{
		data=v;
		initData ();
	}
	
	private void initData()
	{
		Equipdata=data as EquipVO;
		icon.Value=Equipdata;
		
        Dictionary<int, EquipVO> useList = PlayerData.getInstance().data.equipList;
		// The equipped list is keyed by equipment index; the indexer throws if that index is
		// absent.
		EquipVO equip = useList[Equipdata.index];
		
		if (equip == null) return;
		// Server enhance data is a list indexed from 0, so equipment index 1 reads element 0.
		int currLevel=(int)IntensifyData.ServerGoldStrongData[Equipdata.index-1].curLevel;
		nameLabel.text = this.Equipdata.name;
		// The shown level is capped at the item's maxLevel; for example, curLevel 30 with maxLevel
		// 24 shows "+24".
		strongLabel.text = "+" + (equip.Intensify != null && currLevel >= equip.Intensify.maxLevel ? equip.Intensify.maxLevel : currLevel);
        // The cell's GameObject is named after the equipment index, and
        // IntensifyProxy.SendIntensify parses this name as the number it sends.
        this.name = Equipdata.index.ToString();
        checkred();
	}

	public override void clean()
	{
		if(boadSprite!=null)
		{
			boadSprite=null;
		}
		base.clean();
	}

    public void checkred()
    {
        msg.RedPointEquip equipRedPoint = RedPointDataManager.GetInstance().GetEquipdatabyindex(Equipdata.index);
       
        // The dot shows only while the cached level is below its maximum and MoneyConfig reports
        // enough money for the cached cost.
        if (equipRedPoint.curLevel < equipRedPoint.maxLevel && MoneyConfig.isEnoughMoney(equipRedPoint.money, 1))
        {
            tipsIcon.gameObject.SetActive(true);
        }
        else
        {
            tipsIcon.gameObject.SetActive(false);
        }
    }
	public void updatedata()
	{
		// Returns early when createChildren has not built the labels yet.
		if(strongLabel==null)return;
        Dictionary<int, EquipVO> useList = PlayerData.getInstance().data.equipList;
		EquipVO equip = useList[Equipdata.index];
		
		int currLevel=(int)IntensifyData.ServerGoldStrongData[Equipdata.index-1].curLevel;
		strongLabel.text = "+" + (equip.Intensify != null && currLevel >= equip.Intensify.maxLevel ? equip.Intensify.maxLevel : currLevel);

        msg.RedPointEquip equipRedPoint = RedPointDataManager.GetInstance().GetEquipdatabyindex(Equipdata.index);
        // Red-point data is written and rechecked only when its cached level differs from the
        // server level.
        if (equipRedPoint.curLevel != IntensifyData.ServerGoldStrongData[Equipdata.index - 1].curLevel)
        {
            equipRedPoint.curLevel = IntensifyData.ServerGoldStrongData[Equipdata.index - 1].curLevel;
            equipRedPoint.money = IntensifyData.ServerGoldStrongData[Equipdata.index - 1].money;
        RedPointDataManager.GetInstance().SetEquipdataby(equipRedPoint);
            checkred();
        }
	}
}
