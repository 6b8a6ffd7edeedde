/*
 * Renders one tier of the newer single-recharge activity with the same layout as
 * SingleRechargeCell, but without the claim-count label. setData stores a
 * msg.ActivityRechargeItem, and initData picks the career's reward list for the inner strip and
 * then calls Toupdata. Claim state comes from ActivityManager's ActivityRechargeValuenew. A click
 * on a claimable row registers the cell on SingleRechargeNewWindow.instance and sends
 * "S_SINGLERECHARGENEW" with the tier index, so the "R_singlerechargenew" reply can refresh this
 * row through SingleRechargeNewMediator.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class SingleRechargeNewCell : DragListCell
{
    private UILabel MesLabel;
    private UISprite boadSprite;
    private object data;
    private Button GetGradereward;
    private DragList dragList;
    private msg.ActivityRechargeItem ActivityRechargeItem;
    /// <summary>
    /// Set by CheckiscanGet; on click it chooses between sending a claim and opening the charge
    /// window.
    /// </summary>
    private bool iscanGet;
	private string mes = LanUtil.getValue(266103);


    private int awardtype;

	protected override void createChildren ()
	{
		base.transform.localScale = Vector3.one;
		// The row's own click is bound to an empty handler, so only the button acts.
		onClick = new UIEventListener.VoidDelegate(onAllClick);

		base.createChildren();

        this.boadSprite = UICreate.createUISprite(base.gameObject, "board5_1", 0f, 0f, null,null);
        boadSprite.SetDimensions(710, 158);
        boadSprite.depth = 1;
        boadSprite.name = "itemBg";

        this.MesLabel = UICreate.createLabelType(base.gameObject, "", 101020, -331, 53, 1, 1, 20);
        this.MesLabel.pivot = UIWidget.Pivot.Left;
        this.MesLabel.depth = 3;
        this.MesLabel.effectStyle = UILabel.Effect.None;
        this.MesLabel.fontSize = 24;

        this.GetGradereward = UICreate.createButton(base.gameObject, LanUtil.getValue(266021), 273, -20, 154, 56, 28);
        this.GetGradereward.transform.localPosition = new Vector3(260f, -20f, 10f);
        this.GetGradereward.name = "GetGradereward";
        this.GetGradereward.setDepth(3);
        this.GetGradereward.onClick = new UIEventListener.VoidDelegate(this.onClickHandler);
        this.GetGradereward.setSize(150, 55);

        this.dragList = new DragList(base.gameObject, new Vector4(188f, -2f, 470f, 90f), DragList.Vertical, "dragList");
        dragList.setCell<RechargeitemCell>(90, 90, 1, 1, 0f, 0);
        dragList.setLocation(-293, -25, 0);
        dragList.setBarVisible(false);
        // Needs BaseHoliDayWindow.instance to be set when the cell is built.
        dragList.depth = BaseHoliDayWindow.instance.getParentDepth() + 2;
	}

    private void onClickHandler(GameObject go)
    {
        if (iscanGet)
        {
            if (SingleRechargeNewWindow.instance != null)
            {
                // Stored so SingleRechargeNewWindow.Toupdata can refresh this exact row after the
                // claim reply.
                SingleRechargeNewWindow.instance._SingleRechargeCell = this;
            }
            AppFacade.getInstance().SendNotification("S_SINGLERECHARGENEW", ActivityRechargeItem.index);
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null, null));
        }
    }

	public void onAllClick (GameObject go)
	{

	}
	

    protected override void setData(object v)
    {
        this.data = v;
        initData();
    }

    private void initData()
    {
        ActivityRechargeItem = data as msg.ActivityRechargeItem;
        msg.ActivityAwardList talist;
        // Careers 1 to 3 choose award_1 to award_3; any other value uses award_1.
        switch (PlayerData.getInstance().data.career)
        {
            case 1:
                talist = ActivityRechargeItem.award_1;
                break;

            case 2:
                talist = ActivityRechargeItem.award_2;
                break;

            case 3:
                talist = ActivityRechargeItem.award_3;
                break;

            default:
                talist = ActivityRechargeItem.award_1;
                break;
        }
        MesLabel.text = string.Format(mes, ActivityRechargeItem.value);
        List<object> list = new List<object>();
        foreach(msg.ActivityAward item in talist.awardList)
        {
            list.Add(item);
        }
        dragList.setListData(list);
        // Called last because it reads the ActivityRechargeItem assigned above.
        Toupdata();
    }

    //检查是否可领取
    private msg.ActivityRechargeValueItem CheckiscanGet(int index)
    {
        // Cleared first, so a null value list leaves the tier unclaimable.
        iscanGet = false;
        msg.ActivityRechargeValueItem data = null;
        if (ActivityManager.GetInstance().ActivityRechargeValuenew == null)
        {
            return null;
        }
        foreach (msg.ActivityRechargeValueItem item in ActivityManager.GetInstance().ActivityRechargeValuenew.valueList)
        {
            // Any entry with a matching index makes the tier claimable, whatever its value;
            // SingleRechargeCell also requires a non-zero value.
            if (item.index == index )
            {
                iscanGet = true;
                data = item;
                break;
            }
        }
        return data;
    }


    public void Toupdata()
    {
        msg.ActivityRechargeValueItem tempdata = CheckiscanGet(ActivityRechargeItem.index);
        // A null result means no matching entry, the same case in which iscanGet stays false, so
        // the button shows the recharge text.
        if (tempdata == null)
        {
            GetGradereward.setText(LanUtil.getValue(266067));
            GetGradereward.SetStyleName("ButtonOrange");
            boadSprite.spriteName = "board5_1";
            boadSprite.SetDimensions(710, 158);
            MesLabel.color = new Color32(60, 100, 110, 255);
        }
        else
        {
            // The button text joins two localized pieces around the entry's value; for example, a
            // value of 5 sits between strings 266106 and 266107.
            GetGradereward.setText(LanUtil.getValue(266106) + tempdata.value + LanUtil.getValue(266107));
            GetGradereward.FontSize = 24;
            GetGradereward.SetStyleName("ButtonOrange");
            boadSprite.spriteName = "board5_2";
            boadSprite.SetDimensions(710, 158);
            MesLabel.color = new Color32(60, 100, 110, 255);
        }
    }

    public override void clean()
    {
        if (boadSprite != null)
        {
            // Only the sprite reference is cleared before the base cleanup.
            boadSprite = null;
        }
        base.clean();
    }
}
