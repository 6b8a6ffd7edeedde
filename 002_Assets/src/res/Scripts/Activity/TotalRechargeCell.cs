/*
 * List cell for one cumulative-recharge tier: a background, a requirement label, a claim button, a
 * nested vertical list of reward items and a finish label. setData stores the tier, picks the
 * reward list for the player's career, fills the nested list and calls Toupdata. Toupdata looks up
 * the tier's claim value in the activity manager and switches the background, button and label
 * state to match. Clicking a claimable tier records the cell in TotalRechargeWindow.instance and
 * sends S_SingleRechargeT with the tier index; otherwise the click opens the charge window.
 */
using System.Collections.Generic;

using UnityEngine;

public class TotalRechargeCell : DragListCell {
    UILabel MesLabel;
    UISprite boadSprite;
    private object data;


    private Button GetGradereward;

    private DragList dragList;
    private msg.ActivityRechargeItem ActivityRechargeItem;

    /// <summary>
    /// Set by CheckiscanGet: true only when a claim value exists for this tier, whatever that value
    /// is.
    /// </summary>
    private bool iscanGet = false;

    private FinishLabel state;

    private int awardtype;

    /// <summary>
    /// Read once per cell instance; used as the format string, with the tier's value as its
    /// argument.
    /// </summary>
    private string mes = LanUtil.getValue(266109);

    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();

        boadSprite = UICreate.createUISprite(gameObject, "board5_1",0,0);
        boadSprite.SetDimensions(710, 158);
        boadSprite.depth = 1;
        boadSprite.name = "itemBg";
        

        MesLabel = UICreate.createLabelType(gameObject, "", 101020, -331, 53, 1, 1, 20);
        MesLabel.pivot = UIWidget.Pivot.Left;
        MesLabel.depth = 3;
        MesLabel.effectStyle = UILabel.Effect.None;
        MesLabel.fontSize = 24;

        GetGradereward = UICreate.createButton(gameObject, LanUtil.getValue(266021), 273, -20, 154, 56, 28);
        GetGradereward.transform.localPosition = new Vector3(260, -20, 10);
        GetGradereward.name = "GetGradereward";
        GetGradereward.setDepth(3);
        GetGradereward.onClick = onClickHandler;
        GetGradereward.setSize(150, 55);

        // Nested list holding the reward items of this tier.
        dragList = new DragList(gameObject, new Vector4(188f, -2f,470, 90), DragList.Vertical, "dragList");
        dragList.setCell<RechargeitemCell>(90, 90, 1, 1);


        dragList.setLocation(-293, -25, 0);
        dragList.setBarVisible(false);
        dragList.depth = BaseHoliDayWindow.instance.getParentDepth() + 2;
        // Pins the nested panel's render queue to start at 3496 instead of letting NGUI assign it.
        dragList.uiPanel.renderQueue = UIPanel.RenderQueue.StartAt;
        dragList.uiPanel.startingRenderQueue = 3496;
        state = UICreate.createfinishlabel(gameObject, 0, 288, -20, -0.01f);
        state.gameObject.SetActive(false);
    }
    private void onClickHandler(GameObject go)
    {
        // iscanGet reflects the last CheckiscanGet call, which Toupdata makes.
        if (iscanGet)
        {
            if (TotalRechargeWindow.instance != null)
            {
                // Tells the window which cell sent the claim.
                TotalRechargeWindow.instance._TotalRechargeCell = this;
            }
            AppFacade.getInstance().SendNotification("S_SingleRechargeT",ActivityRechargeItem.index);
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow"));
        }
    }


    public void onAllClick(GameObject go)
    {
    }


    protected override void setData(object v)
    {
        data = v;
        initData();
    }

    private void initData()
    {
        ActivityRechargeItem = data as msg.ActivityRechargeItem;
        msg.ActivityAwardList award;
        // Careers 1 to 3 choose award_1 to award_3; any other career falls back to award_1.
        switch (PlayerData.getInstance().data.career)
        {
            case 1:
                award = ActivityRechargeItem.award_1;
                break;
            case 2:
                award = ActivityRechargeItem.award_2;
                break;
            case 3:
                award = ActivityRechargeItem.award_3;
                break;
            default:
                award = ActivityRechargeItem.award_1;
                break;
        }
        // For example, with a tier value of 500 the first placeholder in mes becomes 500.
        MesLabel.text = string.Format(mes, ActivityRechargeItem.value); 
        List<object> list = new List<object>();
        foreach (var s in award.awardList)
        {
            list.Add(s);
        }
        dragList.setListData(list);
        Toupdata();
    }

    /// <summary>
    /// Linear search of ActivityRechargeTValue.valueList for the entry with this index, where the
    /// first match wins. It returns null, leaving iscanGet false, when no value list exists or
    /// nothing matches.
    /// </summary>
    private msg.ActivityRechargeValueItem CheckiscanGet(int index)
    {
        iscanGet = false;
        msg.ActivityRechargeValueItem ActivityRechargeValueItem = null;
        if (ActivityManager.GetInstance().ActivityRechargeTValue == null)
            return null;
        foreach (msg.ActivityRechargeValueItem id in ActivityManager.GetInstance().ActivityRechargeTValue.valueList)
        {
            if (id.index == index)
            {
                iscanGet = true;
                ActivityRechargeValueItem = id;
                break;
            }
        }

        return ActivityRechargeValueItem;
    }

    public void Toupdata()
    {
        msg.ActivityRechargeValueItem canGet = CheckiscanGet(ActivityRechargeItem.index);
        boadSprite.spriteName = "board5_1";
        boadSprite.SetDimensions(710, 158);
        // No value entry is shown the same way as value 0: button hidden, finish label set to 9.
        if (canGet == null)
        {
            GetGradereward.gameObject.SetActive(false);
            state.gameObject.SetActive(true);
            state.changefinish(9);
            MesLabel.color = new Color32(60, 100, 110, 255);
        }
        else
        {
            // Shown by default, then hidden again for any value other than 1.
            GetGradereward.gameObject.SetActive(true);
            state.gameObject.SetActive(false);

            if (canGet.value == 0)
            {
                GetGradereward.gameObject.SetActive(false);
                state.gameObject.SetActive(true);
                state.changefinish(9);
                boadSprite.spriteName = "board5_1";
                MesLabel.color = new Color32(60, 100, 110, 255);
            }
            else if (canGet.value == 1)
            {
                state.gameObject.SetActive(false);
                // Value 1 means claimable, so the button shows text 266028 in the orange style on
                // the board5_2 background.
                GetGradereward.setText(LanUtil.getValue(266028));
                GetGradereward.SetStyleName("ButtonOrange");
                boadSprite.spriteName = "board5_2";
                boadSprite.SetDimensions(710, 158); 
                MesLabel.color = new Color32(60, 100, 110, 255);
            }
            else
            {
                // Any other value gives the board5_3 background, a finish label set to 0 and a
                // brown requirement label.
                GetGradereward.gameObject.SetActive(false);
                state.gameObject.SetActive(true);
                boadSprite.spriteName = "board5_3";
                boadSprite.SetDimensions(710, 158);
                state.changefinish(0);
                MesLabel.color = new Color32(130, 70, 10, 255);
            }
        }
    }

    /// <summary>
    /// Drops the background reference before the base cleanup.
    /// </summary>
    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }


}
