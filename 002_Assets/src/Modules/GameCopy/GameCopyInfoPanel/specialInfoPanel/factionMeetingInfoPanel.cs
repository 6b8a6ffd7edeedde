/*
 * Builds a collapsible side panel for a faction meeting copy: a title, a board, and a label whose
 * text comes from the scene config's "tips" format string filled with experience and contribution.
 * initUI shows the label with zeros and then sends "sPartyRewardInfo". When the mediator relays
 * "rPartyRewardInfo", updateInfo reads both values from the FactionMeetingManager singleton and
 * reformats the label. The arrow button slides the whole group 300 units left and back again.
 */
using AssemblyCSharp;
using PureMVC.Interfaces;
using UnityEngine;

public class factionMeetingInfoPanel: BaseCopyInfoPanel
{
    GameObject infoParent;
    UISprite btnExpand;
    UILabel copyAims;
    string copyAimsLabel;
    /// <summary>
    /// Fetched once when the panel is constructed; updateInfo reads PartyRewardInfo from this
    /// instance, so the values have to be stored there before "rPartyRewardInfo" is sent.
    /// </summary>
    FactionMeetingManager FM = FactionMeetingManager.GetInstance();
    /// <summary>
    /// Wraps this panel in a mediator so "rPartyRewardInfo" reaches updateInfo; removeMediator
    /// drops it by the same NAME constant.
    /// </summary>
    protected override void registerMediator()
    {
        AppFacade.getInstance().RegisterMediator(new factionMeetingInfoMediator(this));
    }
    protected override void removeMediator()
    {
        AppFacade.getInstance().RemoveMediator(factionMeetingInfoMediator.NAME);
    }

    protected override void initUI()
    {
        base.initUI();
        // Title, board and arrow all hang under infoParent, so one tween on it moves them
        // together.
        infoParent = new GameObject();
        infoParent.name = "infoParent";
        infoParent.transform.parent = gameObject.transform;
        infoParent.transform.localPosition = Vector3.zero;
        infoParent.transform.localScale = Vector3.one;
        spTitleBg = UICreate.createUISprite(infoParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x + 15f, 34f, null, MyUISettings.atlas2);
        spTitleBg.SetDimensions(40, 237);
        UILabel titleLabel = UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -12, 0, 40, 200, 24);
        UISprite board = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 150f, 7f, null, null);
        board.SetDimensions(260, 218);
        board.depth = 1;
        // Gives the board a collider matching its 260 by 218 sprite so it can receive touch
        // events.
        BoxCollider boxCollider = board.gameObject.AddComponent<BoxCollider>();
        boxCollider.size = new Vector3(260, 218);
        copyAims = UICreate.createLabelType(board.gameObject, "", 101, 0, 0, 1, 1, 20);
        copyAims.pivot = UIWidget.Pivot.TopLeft;
        copyAims.depth = 2;
        copyAims.transform.localPosition = new Vector3(-120, 96);
        // Format string: {0} receives the formatted experience and {1} the contribution, in that
        // order.
        copyAimsLabel = JsonUtil.getString(data, "tips");
        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0, 100, onArrowChange, MyUISettings.atlas2);
        btnExpand.depth = 2;
        btnExpand.SetDimensions(40, 57);
        // Zeros are shown until the reply to the notification sent on the next line arrives.
        updateNumInfo(0,0);
        AppFacade.getInstance().SendNotification("sPartyRewardInfo");
    }
    /// <summary>
    /// Toggles on the current sprite name. Collapsing moves infoParent to x -300 while the arrow's
    /// local x goes from 0 to 294, so the arrow's net shift is only -6 and it stays reachable to
    /// expand again.
    /// </summary>
    void onArrowChange(GameObject go)
    {
        UISprite arrow = go.GetComponent<UISprite>();
        if (arrow.spriteName == "renwulan_Btn1")
        {
            arrow.spriteName = "renwulan_Btn4right";
            TweenPosition tp = TweenPosition.Begin(infoParent, 0.1f, new Vector3(-300, 0, 0));
            tp.method = UITweener.Method.EaseIn;
            TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(294, 100, 0)).method = UITweener.Method.EaseIn;
        }
        else
        {
            arrow.spriteName = "renwulan_Btn1";
            TweenPosition tp = TweenPosition.Begin(infoParent, 0.1f, new Vector3(0, 0, 0));
            tp.method = UITweener.Method.EaseIn;
            TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(0, 100, 0)).method = UITweener.Method.EaseIn;
        }
    }

    void updateNumInfo(double exp,int mg)
    {
        // Experience is truncated to long before FormatCount, so 1234.9 is shown from 1234.
        copyAims.text = string.Format(copyAimsLabel, NumberUtil.FormatCount((long)exp),mg);
    }
    public void updateInfo()
    {
        updateNumInfo(FM.PartyRewardInfo.exp, FM.PartyRewardInfo.contribution);
    }
}
