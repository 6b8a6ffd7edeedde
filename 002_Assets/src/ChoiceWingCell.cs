/*
 * List cell for picking a wing item; it shows the icon and the plain name. On click it sends
 * "sGetonEquip" with the uuid if WingRefinWindow has an instance, and otherwise stores the item in
 * CompoundCenter's wing slot fields. Both paths then send "menuOpen" for "CompoundChoiceWing".
 */
using UnityEngine;
using AssemblyCSharp;

public class ChoiceWingCell : DragListCell
{
    private UILabel indexLabel;
    private UILabel nameLabel;
    private UILabel scoreLabel;
    private UISprite boadSprite;
    private ToolImage icon;

    private object data;
    EquipVO Equipdata;
    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();
        boadSprite = UICreate.createUISprite(gameObject, "board6", 0, 0);
        boadSprite.GetComponent<UISprite>().SetDimensions(260, 100, 1);
        boadSprite.name = "itemBg";
		nameLabel = UICreate.createLabelType(gameObject, "", 104024, -5, -5, 1, 1, 20);
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        nameLabel.transform.localPosition = new Vector3(36, 2, 0);


        icon = UICreate.createGameObject(gameObject, -85, 0).AddComponent<ToolImage>();
        icon.setPackImageDepth(2);
        icon.setSize(60, 60);
        icon.cellType = PackConfig.cellClickType.DEFAULT;


    }

    void onAllClick(GameObject go)
    {

        if (WingRefinWindow._instance != null)
        {
            AppFacade.getInstance().SendNotification("sGetonEquip", Equipdata.uuid);
        }
        else
        {
            // The three shared statics are updated together so that later readers see the button
            // art, the icon and the data of the same item.
            CompoundCenter.nowWingAtlasbtn.Url = Equipdata.url;
            CompoundCenter.nowWingAtlasicon.Value = Equipdata;
            CompoundCenter.nowChoicWingdata = Equipdata;
        }
        // Sent on both branches, after either the refine notification or the slot update.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("CompoundChoiceWing"));
    }

    protected override void setData(object v)
    {
        this.data = v;
        initData();
    }
    void initData()
    {
        Equipdata = data as EquipVO;
        icon.Value = Equipdata;

        // Plain name, with no color tag, unlike ChoicEquipCell.
        nameLabel.text = Equipdata.name;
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
