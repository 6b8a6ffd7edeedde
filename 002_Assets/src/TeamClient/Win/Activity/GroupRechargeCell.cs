/*
 * List cell for one group-recharge tier. It shows the tier's count text, a red dot when that tier
 * has a claimable entry, and a lit or unlit look. Selection is shared through
 * ActivityManager.GroupRechargeCell, so clicking a cell unlights the one selected before it. The
 * click also sends "ShowChoiceMes", which GroupRechargeMediator passes to the window as
 * Toinitdata.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;

public class GroupRechargeCell : DragListCell
{
    private UILabel indexLabel;
    private UILabel scoreLabel;
    private UISprite boadSprite;
    private UIAtlasImage NameSprite;
    private UILabel nameLabel;
    private string mes = LanUtil.getValue(266029);
    private object data;
    public ActivityRechargeFItemList _ActivityRechargeFItemList;
    private UISprite redpoint;

    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();
        boadSprite = UICreate.createUISprite(gameObject, "btn13", 0, 0);
        boadSprite.GetComponent<UISprite>().SetDimensions(130, 50, 1);
        boadSprite.name = "itemBg";
        nameLabel = UICreate.createLabelType(gameObject, "", 101020, 2, 0, 1, 1, 20);
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        nameLabel.spacingX = 2;
        nameLabel.color = new Color32(130, 130, 130, 255);

        redpoint = UICreate.createUISprite(gameObject, "hongdian", 55, 12);
        redpoint.depth = 3;
        redpoint.gameObject.SetActive(false);
    }

    /// <summary>
    /// The previous selection is unlit only when it is a different cell, so clicking the lit cell
    /// again just relights it.
    /// </summary>
    public void onAllClick(GameObject go)
    {
        if (ActivityManager.GetInstance().GroupRechargeCell != null)
        {
            if (ActivityManager.GetInstance().GroupRechargeCell != this)
            {
                ActivityManager.GetInstance().GroupRechargeCell.resetSelecte(false);
            }
        }
        ActivityManager.GetInstance().GroupRechargeCell = this;
        ActivityManager.GetInstance().GroupRechargeCell.resetSelecte(true);
        AppFacade.getInstance().SendNotification("ShowChoiceMes");
    }

    protected override void setData(object v)
    {
        data = v;
        initData();
    }

    /// <summary>
    /// Tiers 1 and 4 use the end-cap sprite btn11, and tier 4 is turned 180 degrees around Y to
    /// mirror it. That rotation is kept when resetSelecte swaps sprites.
    /// </summary>
    private void initData()
    {
        _ActivityRechargeFItemList = data as ActivityRechargeFItemList;
        if (_ActivityRechargeFItemList.index == 1)
        {
            boadSprite.spriteName = "btn11";
        }
        if (_ActivityRechargeFItemList.index == 4)
        {
            boadSprite.spriteName = "btn11";
            boadSprite.transform.localEulerAngles = new Vector3(0, 180, 0);
        }
        nameLabel.text = string.Format(mes, _ActivityRechargeFItemList.objCount);
        checkred();
    }

    public void checkred()
    {
        redpoint.gameObject.SetActive(false);
        // Finds the manager's entries for this cell's tier index; the dot shows if any entry there
        // has value 1.
        foreach (var item in ActivityManager.GetInstance().ActivityRechargeFValue.list)
        {
            if (item.index == _ActivityRechargeFItemList.index)
            {
                foreach (var data in item.valueList)//0  未领取     1   可领取       2  已领取
                {
                    if (data.value == 1)
                    {
                        redpoint.gameObject.SetActive(true);
                        break;
                    }
                }
            }
        }
    }

    public void resetSelecte(bool light)
    {
        // End tiers 1 and 4 switch between btn12 when lit and btn11 when unlit, and other tiers
        // between btn14 and btn13. The label colour changes along with the sprite.
        boadSprite.spriteName = light ? ((_ActivityRechargeFItemList.index == 1 || _ActivityRechargeFItemList.index == 4) ? "btn12" : "btn14") : ((_ActivityRechargeFItemList.index == 1 || _ActivityRechargeFItemList.index == 4) ? "btn11" : "btn13");
        nameLabel.color = (light ? new Color32(60, 100, 110, 255) : new Color32(130, 130, 130, 255));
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
