/*
 * Renders one tier of a recharge reward activity inside a list. Each tier has a caption derived
 * from its value, a vertical DragList of RechargeitemCell rewards chosen by the player's career,
 * and a button or badge for its claim status. setData casts the row to ActivityRechargeFItem.
 * initData then fills the caption and rewards and calls Toupdata, which looks up this tier's
 * status in ActivityManager's ActivityRechargeFValue under the current GroupRechargeCell group.
 * When the tier is claimable, the button registers this cell with GroupRechargeWindow and sends
 * "S_SingleRechargeF" with the tier index; otherwise it opens ChargeWindow.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class RechargeFCell : DragListCell
{
    private UILabel MesLabel;

    private UISprite boadSprite;

    private object data;

    private Button GetGradereward;

    private DragList dragList;

    private ActivityRechargeFItem ActivityRechargeFItem;

    /// <summary>
    /// Written only by CheckiscanGet; true only when the matched value item has value 1.
    /// </summary>
    private bool iscanGet;

    private FinishLabel state;

    private int awardtype;

    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();

        boadSprite = UICreate.createUISprite(gameObject, "board5_1", 0, 0);
        boadSprite.SetDimensions(710, 158);
        boadSprite.depth = 1;
        boadSprite.name = "itemBg";

        MesLabel = UICreate.createLabelType(gameObject, "", 101024, -331, 53, 1, 1, 20);
        MesLabel.pivot = UIWidget.Pivot.Left;
        MesLabel.depth = 3;
        MesLabel.effectStyle = UILabel.Effect.None;
        MesLabel.color = new Color32(60, 100, 110, 255);

        GetGradereward = UICreate.createButton(gameObject, LanUtil.getValue(266021), 273, -20, 154, 56, 28);
        GetGradereward.transform.localPosition = new Vector3(260, -20, 10);
        GetGradereward.name = "GetGradereward";
        GetGradereward.setDepth(3);
        GetGradereward.onClick = onClickHandler;
        GetGradereward.setSize(150, 50);

        dragList = new DragList(gameObject, new Vector4(188, -2, 470, 90), DragList.Vertical, "dragList");
        dragList.setCell<RechargeitemCell>(90, 90, 1, 1, 0, 0);
        dragList.setLocation(-293, -25, 0);
        dragList.setBarVisible(false);
        // Depth is taken from BaseHoliDayWindow.instance, so that window must exist when the cell
        // is built.
        dragList.depth = BaseHoliDayWindow.instance.getParentDepth()+3;

        state = UICreate.createfinishlabel(gameObject, 0, 288, -20,-0.01f);
        state.gameObject.SetActive(false);
}

    private void onClickHandler(GameObject go)
    {
        if (iscanGet)
        {
            if (GroupRechargeWindow.instance!=null)
            {
                // Records this cell on the window, when one is open, before the claim is sent.
                GroupRechargeWindow.instance._RechargeFCell = this;
            }
            AppFacade.getInstance().SendNotification("S_SingleRechargeF", ActivityRechargeFItem.index);
        }
        else
        {
            // Opens the charge window whenever the last status check did not find a claimable
            // tier.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null));
        }
    }

    public void onAllClick(GameObject go)
    {
    }

    protected override void setData(object v)
    {
        this.data = v;
        initData();
    }

    private void initData()
    {
        ActivityRechargeFItem = data as ActivityRechargeFItem;
        ActivityAwardList awardlist;
        // Careers 1, 2 and 3 pick award_1, award_2 and award_3; any other career falls back to
        // award_1.
        switch (PlayerData.getInstance().data.career)
        {
            case 1: awardlist = ActivityRechargeFItem.award_1; break;
            case 2: awardlist = ActivityRechargeFItem.award_2; break;
            case 3: awardlist = ActivityRechargeFItem.award_3; break;
            default:awardlist = ActivityRechargeFItem.award_1; break;
        }
        // Values 0 and 1 have their own texts; any other value is formatted into text 266066, so 5
        // fills the placeholder with 5.
        switch (ActivityRechargeFItem.value)
        {
            case 0:
                MesLabel.text = LanUtil.getValue(266064);
                break;
            case 1:
                MesLabel.text = LanUtil.getValue(266065);
                break;
            default:
                MesLabel.text = string.Format(LanUtil.getValue(266066), ActivityRechargeFItem.value);
                break;
        }

        List<object> list = new List<object>();
        // Rewards are copied into a List<object>, the form given to setListData.
        foreach (ActivityAward ActivityAward in awardlist.awardList)
        {
            list.Add(ActivityAward);
        }

        dragList.setListData(list);
        // The GameObject takes the tier index as its name, for example "3".
        name = "" + ActivityRechargeFItem.index;
        Toupdata();
    }

    private ActivityRechargeValueItem CheckiscanGet(int index)
    {
        // Reset first, so a missing status list or an unmatched tier leaves the cell not
        // claimable.
        iscanGet = false;
        ActivityRechargeValueItem vo = null;
        if (ActivityManager.GetInstance().ActivityRechargeFValue == null) return null;
        foreach (ActivityRechargeFList fListItem in ActivityManager.GetInstance().ActivityRechargeFValue.list)
        {
            // Only lists whose index matches the current group's item list are searched. Inside
            // one, the first value item with this tier's index is taken, and the break leaves only
            // the inner loop.
            if (fListItem.index == ActivityManager.GetInstance().GroupRechargeCell._ActivityRechargeFItemList.index)
            {
                foreach (ActivityRechargeValueItem valueItem in fListItem.valueList)
                {
                    if (valueItem.index == index)
                    {
                        if (valueItem.value == 1)
                        {
                            iscanGet = true;
                        }
                        vo = valueItem;
                        break;
                    }
                }
            }
        }
        return vo;
    }

    public void Toupdata()
    {
        // Starts from the default look, and the branches below then override it.
        GetGradereward.gameObject.SetActive(true);
        state.gameObject.SetActive(false);
        ActivityRechargeValueItem vo = CheckiscanGet(ActivityRechargeFItem.index);
        boadSprite.spriteName = "board5_1";
        boadSprite.SetDimensions(710,158);
        // No status, or value 0, shows the badge after changefinish(9). Value 1 shows the claim
        // button with text 266028 on board5_2. Any other value shows the badge on board5_3 with
        // brown text.
        if (vo == null)
        {
            GetGradereward.gameObject.SetActive(false);
            state.gameObject.SetActive(true);
            state.changefinish(9);
            MesLabel.color = new Color32(60, 100, 110, 255);
        }
        else
        {
            GetGradereward.gameObject.SetActive(true);
            state.gameObject.SetActive(false);
            if (vo.value == 0)
            {
                GetGradereward.gameObject.SetActive(false);
                state.gameObject.SetActive(true);
                state.changefinish(9);
                boadSprite.spriteName = "board5_1";
                MesLabel.color = new Color32(60, 100, 110, 255);
            }
            else if (vo.value == 1)
            {
                state.gameObject.SetActive(false);
                GetGradereward.setText(LanUtil.getValue(266028));
                GetGradereward.SetStyleName("ButtonOrange");
                boadSprite.spriteName = "board5_2";
                boadSprite.SetDimensions(710, 158);
                MesLabel.color = new Color32(60, 100, 110, 255);
            }
            else
            {
                GetGradereward.gameObject.SetActive(false);
                state.gameObject.SetActive(true);
                boadSprite.spriteName = "board5_3";
                boadSprite.SetDimensions(710, 158);
                MesLabel.color = new Color32(130, 70, 10, 255);
            }
        }
    }

    public override void clean()
    {
        // Drops the board reference before the base cleanup runs.
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }
}
