/*
 * A drag-list cell that shows one skill-book item, the success-rate bonus it adds, and the owned
 * count against the required count. Clicking it selects the item's group only when enough are
 * owned, and otherwise shows a shortage message.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 技能书描述
/// </summary>
public class HellRateCell : DragListCell
{

    /// <summary>
    /// Starts as true and becomes false only in setData when the owned count reaches the required
    /// count.
    /// </summary>
    private bool isPoorCount = true;
    private int group;
    private ToolImage img;
    private UIAtlasImage sprSkill;
    private UILabel labDesc;

    protected override void createChildren()
    {
        onClick = OnClickThis;

        base.createChildren();

        UISprite spr_box = UICreate.createUISprite(this.gameObject, "tips_kuang", 0, 0);
        spr_box.depth = -1;
        spr_box.SetDimensions(285, 82);

        img = UICreate.create<ToolImage>(this.gameObject, -100, 0, 0);
        img.Value = MoreUtil.PackVo("205910004");
        img.scale = 0.7f;
        img.cellType = PackConfig.cellClickType.DEFAULT;

        labDesc = UICreate.createLabelType(this.gameObject, "성공률 +30%", 139, -45, 0, 200, 50, 22);
    }
    void OnClickThis(GameObject go) 
    {

        // With too few items the click only shows a 2-second floating message.
        if (isPoorCount)
        {
            string tips = LanUtil.getValue("아이템부족");
            FloatTextControl.Show(tips, 2);
        }
        else
        {
            // Sends the chosen group, then sends the menuOpen notification for HellRateWindow.
            AppFacade.getInstance().SendNotification("setRateGroup", group);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellRateWindow", 0, 2, null, null));
        }
    }

    void Init()
    {
    }

    protected override void setData(object data)
    {
        SkillRateVO vo = data as SkillRateVO;

        group = vo.group;

        // addRate is a fraction. For example, 0.3 shows as 30.
        labDesc.text = string.Format(LanUtil.getValue("성공률 +{0}%"), vo.addRate * 100);

        img.Value = MoreUtil.PackVo(vo.id);

        long count = PackListUtil.getInstance().getDragInfoVO(vo.id, true).counts;

        img.SetNeedCount(count, vo.count);

        if (count >= vo.count)
        {
            isPoorCount = false;
        }
    }
}
