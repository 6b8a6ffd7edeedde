/*
 * Defines the cell for one equipment part in the compound list. setData takes an item id, resolves
 * it through MoreUtil.PackVo to an EquipVO for the icon, and shows the part's name from the
 * "Inlay" config. A click stores this cell and the id's quality and career in CompoundCenter and
 * sends "GetCompoundInfo1", which EquipCompoundMediator routes to InitShowdata. Those nowgrada and
 * nowocc values are part of the filter in EquipCompoundChoiceEquip.
 */
using UnityEngine;
using PureMVC.Patterns;
using AssemblyCSharp;

public class EquipCompoundPartCell : DragListCell
{
	private UILabel indexLabel;
	private UILabel nameLabel;
	private UILabel scoreLabel;
	private UISprite boadSprite;
	private PackImage icon;
	public string id;
	public EquipVO Equipdata; 
	protected override void createChildren()
	{
		transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();
		boadSprite = UICreate.createUISprite(gameObject, "board6", 0, 0);
        boadSprite.SetDimensions(350, 115);
		boadSprite.name = "itemBg";
		nameLabel = UICreate.createLabel(gameObject, "", -5, -5, 100, 30, 24);
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
		nameLabel.effectStyle = UILabel.Effect.None;
		nameLabel.transform.localPosition = new Vector3(-20f, 2f, 0);
		icon = UICreate.createGameObject(gameObject, -115, 0, 0).AddComponent<PackImage>();
		icon.setPackImageDepth(2);
		icon.isCountLabelShow = false;
		icon.cellType = PackConfig.cellClickType.NONE;
	}
	private void onAllClick(GameObject go)
    {
        CompoundCenter.nowEquipCompoundPartCell = this;
        CompoundCenter.nowgrada = ToolUtil.getEquipsquality(id);
        CompoundCenter.nowocc = ToolUtil.getItemCareer(id);
        AppFacade.getInstance().SendNotification("GetCompoundInfo1");
    }
	public void SetWingRefinWindow()
	{
		// The wing window is refreshed only when an instance exists, and otherwise nothing
		// happens.
		if(WingRefinWindow._instance!=null)
		{
			WingRefinWindow._instance.GetBodyWingData();
		}
	}
	protected override void setData(object v)
	{
		id = v.ToString();
		initData();
	}

	private void initData()
	{
		Equipdata = MoreUtil.PackVo(id) as EquipVO;
		icon.Value = Equipdata;
        // The config key is the part followed by ".name", shown in a fixed dark colour tag.
        nameLabel.text = "[3C646E]"+JsonUtil.getString(ConfigManager.getInstance().getMiniJson("Inlay"), Equipdata.part + ".name");
	}
	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}
		
		base.clean();
	}
}
