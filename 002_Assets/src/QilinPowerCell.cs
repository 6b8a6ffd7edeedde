/*
 * Builds and fills one row of a horizontally dragged list that shows a single QilinPower goal.
 * Each row has a condition text, a currency icon, reward text with current/maximum progress, up to
 * five recommended items for the player's career, and a claim button or status badge.
 * createChildren lays out every widget once, with the optional ones hidden. setData then stores
 * the row object, and initData reads the YulingNode's id to look up the condition, awardtype,
 * Recommend and award entries under "100000002.QilinPower.<id>" in the activity config. The node's
 * state picks one of three looks, and the claim button sends the node id in an "S_getYulingAward"
 * notification.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class QilinPowerCell : DragListCell
{
    private UILabel MesLabel;

    private UILabel awardlabel;

    private UILabel RecommendLabel;

    /// <summary>
    /// Badge created with type 3 and shown only while the node's state is 0.
    /// </summary>
    private FinishLabel state;

    /// <summary>
    /// Badge created with type 0 and shown for any state other than 0 or 1.
    /// </summary>
    private FinishLabel finishState;

    private UISprite boadSprite;

    /// <summary>
    /// Five reusable item icons, created once and hidden; initData reveals one per recommended item
    /// id.
    /// </summary>
    private List<PackImage> iconlist;

    /// <summary>
    /// Row object from setData, read back by initData as a YulingNode.
    /// </summary>
    private object data;

    private NumberImage GradeImage;

    private YulingNode YulingNode;

    private Button GetGradereward;

    /// <summary>
    /// Currency icon placed just right of MesLabel; its sprite follows the config awardtype, and a
    /// click shows a floating hint.
    /// </summary>
    private UISprite fayin;

    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();
        boadSprite = UICreate.createUISprite(gameObject, "board5_1", 0, 0);
        boadSprite.SetDimensions(750, 158);
        boadSprite.depth = 1;
        boadSprite.name = "itemBg";
        this.iconlist = new List<PackImage>();
        // Icons sit 100 units apart starting at x = -310, so the five centres are -310, -210,
        // -110, -10 and 90.
        for (var i = 0; i < 5; i++)
        {
            PackImage icon = UICreate.createGameObject(gameObject, -310 + i * 100, -25, 10).AddComponent<PackImage>();
            icon.setPackImageDepth(3);
            icon.showItemCount = false;
            icon.gameObject.SetActive(false);
            UISprite bgSprite = UICreate.createUISprite(icon.gameObject, "tab_bq0_1", -8, 26);
            bgSprite.SetDimensions(70, 32);
            bgSprite.depth = 15;
            // Each icon carries a small tag sprite with the localized text 310125.
            UILabel label = UICreate.createLabelType(bgSprite.gameObject, LanUtil.getValue(310125), 101024, -28, 3, 50, 20, 20);
            label.depth = 20;
            iconlist.Add(icon);
        }
        MesLabel = UICreate.createLabelType(gameObject, "", 124024, -348, 52, 1, 1, 20);
        MesLabel.pivot = UIWidget.Pivot.Left; MesLabel.depth = 3;
        // awardlabel is a child of MesLabel, so its x offset is relative to MesLabel; initData
        // moves it again once the condition text changes the label width.
        awardlabel = UICreate.createLabelType(MesLabel.gameObject, "", 124024, MesLabel.width + 38, 52, 1, 1, 20);
        awardlabel.pivot = UIWidget.Pivot.Left; awardlabel.depth = 3;
        this.state = UICreate.createfinishlabel(gameObject, 3, 300f, -20f, 0);
        this.state.gameObject.SetActive(false);
        this.state.setDepth(3);
        finishState = UICreate.createfinishlabel(gameObject, 0, 300f, -20f, 0);
        finishState.gameObject.SetActive(false);
        finishState.setDepth(3);
        GetGradereward = UICreate.createButton(gameObject, LanUtil.getValue(266021), 380, -20, 154, 56, 28);
        // Replaces the position given to createButton, putting the button at x 290 and z 10.
        this.GetGradereward.transform.localPosition = new Vector3(290, -20, 10);
        this.GetGradereward.SetStyleName("ButtonOrange");
        this.GetGradereward.name = "GetGradereward";
        this.GetGradereward.setDepth(3);
        this.GetGradereward.onClick = onClickHandler;
        this.GetGradereward.setSize(150, 50);
        this.GetGradereward.isHaveGetEffect = true;
        this.GetGradereward.gameObject.SetActive(false);
        // Placed using MesLabel's width while the label is still empty; initData recomputes the x
        // offset after filling the text.
        fayin = UICreate.createUISprite(MesLabel.gameObject, "money_1", MesLabel.width + 20, 52, onfayinClick);
        fayin.depth = 2;
        fayin.SetDimensions(30, 32);
    }

    private void onClickHandler(GameObject go)
    {
        // The button becomes visible only in initData for state 1, so YulingNode is already set
        // whenever it can be clicked.
        AppFacade.getInstance().SendNotification("S_getYulingAward", YulingNode.id);
    }

    public void onAllClick(GameObject go)
    {
    }

    public void onTipClick(GameObject go)
    {
        // The icon's GameObject name holds the item id, as set in initData, and is resolved back
        // to a ToolVO for the detail view.
        ToolVO vo = MoreUtil.getVoById(go.name);
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, vo);
    }

    public void onfayinClick(GameObject go)
    {
        FloatTextControl.addCenterMulti(LanUtil.getValue(266022));
    }

    protected override void setData(object v)
    {
        this.data = v;
        initData();
    }

    private void initData()
    {
        YulingNode = data as YulingNode;
        // Hides every icon first, so a reused cell does not keep icons left over from a node that
        // had more recommended items.
        for (var i = 0; i < iconlist.Count; i++)
        {
            iconlist[i].gameObject.SetActive(false);
        }
        string condition = JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(),
            "100000002.QilinPower." + YulingNode.id + ".condition");
        MesLabel.text = condition;
        // MesLabel.width now reflects the new condition text, so the award text starts 38 units
        // past its end; for example, width 200 puts it at x 238.
        awardlabel.transform.localPosition = new Vector3(MesLabel.width + 38, 0, 0);

        int awardtype = JsonUtil.getInt(ActivityManager.GetInstance().GetActivityconfig(), "100000002.QilinPower." + YulingNode.id + ".awardtype");
        // awardtype 1 selects money_1 at 48 by 37; any other value selects money_2 at 43 by 37.
        if (awardtype == 1)
        {
            fayin.spriteName = "money_1";
            fayin.SetDimensions(48,37);
        }
        else
        {

            fayin.spriteName = "money_2";
            fayin.SetDimensions(43, 37);
        }
        fayin.transform.localPosition = new Vector3(MesLabel.width + 20, 0, 0);
        List<object> list = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(),
            "100000002.QilinPower." + YulingNode.id + ".Recommend") as List<object>;
        if (list != null)
        {
            // Recommend holds one inner list per career: career 1 reads index 0, and career 3
            // reads index 2.
            List<object> wupin = list[PlayerData.getInstance().data.career - 1] as List<object>;
            if (wupin != null)
            {
                for (int j = 0; j < wupin.Count; j++)
                {
                    // Each icon is named after its item id so onTipClick can look the item up
                    // again, and SetQueue is handed to setHoteffActive as the callback for the
                    // icon's effect object.
                    iconlist[j].Value = MoreUtil.getVoById(wupin[j].ToString());
                    iconlist[j].gameObject.SetActive(true);
                    iconlist[j].name = wupin[j].ToString();
                    iconlist[j].setHoteffActive(true, SetQueue, 1);
                }
            }
        }
        // State 0 gives grey text, board5_1 and the state badge; state 1 gives the claim button
        // with its effect and board5_2; any other value gives brown text, board5_3 and
        // finishState.
        if (YulingNode.state == 0)
        {
            GetGradereward.gameObject.SetActive(false);
            GetGradereward.delectGetEffect();
            state.gameObject.SetActive(true);
            finishState.gameObject.SetActive(false);
            MesLabel.color = new Color(130/255f, 130 / 255f, 130 / 255f);
            awardlabel.color = new Color(130 / 255f, 130 / 255f, 130 / 255f);
            boadSprite.spriteName = "board5_1";
        }
        else if (YulingNode.state == 1)
        {
            GetGradereward.gameObject.SetActive(true);
            GetGradereward.addGetEffect();
            state.gameObject.SetActive(false);
            finishState.gameObject.SetActive(false);
            boadSprite.spriteName = "board5_2";
            MesLabel.color = new Color(60 / 255f, 100 / 255f, 110 / 255f);
            awardlabel.color = new Color(60/ 255f, 100/ 255f, 110/ 255f);
        }
        else
        {
            GetGradereward.gameObject.SetActive(false);
            GetGradereward.delectGetEffect();
            state.gameObject.SetActive(false);
            finishState.gameObject.SetActive(true);
            boadSprite.spriteName = "board5_3";
            MesLabel.color = new Color(130 / 255f, 70 / 255f, 10 / 255f);
            awardlabel.color = new Color(130 / 255f, 70 / 255f, 10 / 255f);
        }
        // The award text is followed by "[-]", which closes a preceding NGUI colour tag, and then
        // the progress; for example, curVal 3 and maxVal 5 give "(3/5)".
        awardlabel.text = JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(),
            "100000002.QilinPower." + YulingNode.id+ ".award") + "[-]" + "(" + YulingNode.curVal + "/" + YulingNode.maxVal + ")";
    }

    private void SetQueue(GameObject go)
    {
        // Moves the effect object to render queue 3450 and applies clipping to it.
        EffectUtil.SetRenderQueue(go.transform, 3450);
        EffectUtil.SetClip(go);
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
