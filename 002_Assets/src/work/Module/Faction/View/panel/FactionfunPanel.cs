/*
 * Builds the faction's main function page: a background map with five clickable building buttons,
 * captioned scroll sprites, a bottom board showing the faction's name, level and star or power,
 * and a wage-claim button. Every button routes to onClickHandler, which switches on the clicked
 * object's name and sends either a "menuOpen" notification with a module name or "SgetWages".
 * SetReceiveBtn and SetshowData are public, so outside code such as FactionWindow.Updatashowdata
 * can call them. Both do nothing until OnInitUI has built their controls. OnInitUI ends by sending
 * "sFactionSkill".
 */
using UnityEngine;
using AssemblyCSharp;

public class FactionfunPanel : BasePanel
{
    GameObject LeftPanel;
    GameObject RightPanel;
    UILabel FactionNametxt;
    UILabel FactionLvtxt;
    UILabel Factioncombattxt;
    /// <summary>
    /// Kept as a field so SetReceiveBtn can enable or gray it after creation.
    /// </summary>
    Button ReceiveBtn;

    protected override void OnStart()
    {
        base.OnStart();
        this.name = "FactionfunPanel";
        OnInitUI();
    }
    private void OnInitUI()
    {

        //背景
        Image img1 = UICreate.createImage(gameObject, UrlManager.GetImagesPath("faction/factionmap.png"), 440, -230, 840, 445);
        img1.setEnable(false);
        img1.setGray(false);

        //按钮

        //会堂
        CustomInlayButton button = UICreate.createCustomInlayButton(gameObject, "hall", "bp-dt", "bp-dt", "bp-dt", 194, -100, onClickHandler, "league");
        button.depth = 2;
        AdduiBtnScale(button.gameObject);

        //仓库
        button = UICreate.createCustomInlayButton(gameObject, "Warehouse", "bp-ck", "bp-ck", "bp-ck", 534, -95, onClickHandler, "league");
        button.depth = 2;
        AdduiBtnScale(button.gameObject);
        // Red points on the warehouse and skill buttons use depth 5 so they draw above the button
        // at depth 2.
        var warehouse = UICreate.createRedPoint(button.gameObject, "FactionWarehouse", 66, 29);
        warehouse.depth = 5;
        //技能
        button = UICreate.createCustomInlayButton(gameObject, "Skill", "bp-jn", "bp-jn", "bp-jn", 740, -176, onClickHandler, "league");
        button.depth = 2;
        AdduiBtnScale(button.gameObject);
        var skill = UICreate.createRedPoint(button.gameObject, "FactionSkill", 55, 28);
        skill.depth = 5;
        //任务
        button = UICreate.createCustomInlayButton(gameObject, "task", "bp-rw", "bp-rw", "bp-rw", 480, -376, onClickHandler, "league");
        button.depth = 2;
        AdduiBtnScale(button.gameObject);
        //联盟
        button = UICreate.createCustomInlayButton(gameObject, "league", "bp-sl", "bp-sl", "bp-sl", 574, -236, onClickHandler, "league");
        button.depth = 2;
        AdduiBtnScale(button.gameObject);
        var mission = UICreate.createRedPoint(button.gameObject, "FactionCopyEntry", 66, 29);

        // Five scroll sprites at depth 2, each with a caption label at depth 3 from language ids
        // 108161 to 108165. The fourth is taller (142) and gives its label a height of 100 instead
        // of 48.
        UISprite spline = UICreate.createUISprite(gameObject, "tab_juanzhou", 66, -85);
        spline.SetDimensions(72, 116);
        spline.depth = 2;
        UILabel lableconiliprofile = UICreate.createLabelType(spline.gameObject, LanUtil.getValue(108161), 107026, -12, 0, 38, 48);
        lableconiliprofile.depth = 3;
        spline = UICreate.createUISprite(gameObject, "tab_juanzhou", 411, -85);
        spline.SetDimensions(72, 116);
        spline.depth = 2;
        lableconiliprofile = UICreate.createLabelType(spline.gameObject, LanUtil.getValue(108162), 107026, -12, 0, 38, 48);
        lableconiliprofile.depth = 3;
        spline = UICreate.createUISprite(gameObject, "tab_juanzhou", 634, -129);
        spline.SetDimensions(72, 116);
        spline.depth = 2;
        lableconiliprofile = UICreate.createLabelType(spline.gameObject, LanUtil.getValue(108163), 107026, -12, 0, 38, 48);
        lableconiliprofile.depth = 3;
        spline = UICreate.createUISprite(gameObject, "tab_juanzhou", 491, -218);
        spline.SetDimensions(72, 142);
        spline.depth = 2;
        lableconiliprofile = UICreate.createLabelType(spline.gameObject, LanUtil.getValue(108164), 107026, -12, 0, 35, 100);
        lableconiliprofile.depth = 3;
        spline = UICreate.createUISprite(gameObject, "tab_juanzhou", 356, -363);
        spline.SetDimensions(72, 116);
        spline.depth = 2;
        lableconiliprofile = UICreate.createLabelType(spline.gameObject, LanUtil.getValue(108165), 107026, -12, 0, 38, 48);
        lableconiliprofile.depth = 3;


        // Bottom board 842x51 at y -430. The name label is left-pivoted at x 64 and the combat
        // label right-pivoted at x 798, so their text grows inward from the board's edges.
        UISprite spline1 = UICreate.createUISprite(gameObject, "board1", 440, -430);
        spline1.SetDimensions(842, 51);
        spline1.depth = 2;
        FactionNametxt = UICreate.createLabelType(this.gameObject, "", 101024, 64, -429);
        FactionNametxt.pivot = UIWidget.Pivot.Left;
        FactionNametxt.effectStyle = UILabel.Effect.None;
        Factioncombattxt = UICreate.createLabelType(this.gameObject, "", 101024, 798, -429);
        Factioncombattxt.pivot = UIWidget.Pivot.Right;
        Factioncombattxt.effectStyle = UILabel.Effect.None;
        UILabel lab = UICreate.createLabelType(gameObject, "", 107024, 23, -485);
        lab.pivot = UIWidget.Pivot.Left;
        lab.text = LanUtil.getValue(108168);
        lab.effectStyle = UILabel.Effect.None;

        // "[82460a]" is an NGUI color tag that tints the caption. The name "ReceiveBtn" is what
        // onClickHandler matches. The button is created at 154x56 and then resized to 150x50.
        this.ReceiveBtn = UICreate.createButton(gameObject, "[82460a]" + LanUtil.getValue(108169), 780, -483, 154, 56, fontSize: 28);
        ReceiveBtn.name = ("ReceiveBtn");
        ReceiveBtn.setDepth(3);
        ReceiveBtn.onClick = this.onClickHandler;
        ReceiveBtn.setSize(150, 50);
        ReceiveBtn.effectStyle(UILabel.Effect.None, Color.white);
        var receivered = UICreate.createRedPoint(ReceiveBtn.gameObject, "GuildWelfare", 68, 18);
        receivered.depth = 5;
        // Sets the initial state from _FactionMemberEx.wages: true enables the button, false
        // disables it and grays it.
        SetReceiveBtn(FactionManager.GetInstance()._FactionMemberEx.wages);
        // Fills the labels now if faction info has already arrived, because SetshowData otherwise
        // returns without change.
        SetshowData();

        //传入请求 
        AppFacade.getInstance().SendNotification("sFactionSkill", null);

    }

    /// <summary>
    /// Does nothing while ReceiveBtn is null, i.e. before OnInitUI. Enabled and gray are always set
    /// as opposites.
    /// </summary>
    public void SetReceiveBtn(bool isenable)
    {
        if (ReceiveBtn == null)
        { }
        else
        {
            ReceiveBtn.enable = isenable;
            ReceiveBtn.SetBtnGray(!isenable);
        }
    }

    /// <summary>
    /// Returns without change when MFactionInfo is null or the labels are not built yet.
    /// </summary>
    public void SetshowData()
    {
        if (FactionManager.GetInstance().MFactionInfo == null)
        { }
        else
        {
            if (FactionNametxt == null)
            { }
            else
            {
                // Produces "<108111>: name      <108112>: level", using language ids for the
                // captions.
                FactionNametxt.text = LanUtil.getValue("108111") + (": ") + FactionManager.GetInstance().MFactionInfo.introduce.name + "      " + LanUtil.getValue("108112") + (": ") + FactionManager.GetInstance().MFactionInfo.introduce.level;

                // When star > 0, shows the star count with suffix 266092. Otherwise it shows force
                // with suffix 201005. For example, star 0 and force 12000 yield
                // "<108166>:12000<201005>".
                if (FactionManager.GetInstance().MFactionInfo.introduce.star > 0) Factioncombattxt.text = LanUtil.getValue(108166) + ":" + FactionManager.GetInstance().MFactionInfo.introduce.star + LanUtil.getValue(266092);
                else Factioncombattxt.text = LanUtil.getValue(108166) + ":" + FactionManager.GetInstance().MFactionInfo.introduce.force + LanUtil.getValue(201005);
            }
        }
    }

    /// <summary>
    /// The parameter hides Component.gameObject, so the scale component goes on the passed button,
    /// not on this panel. Pressed scale is 1.1 and hover scale is 1.0.
    /// </summary>
    public void AdduiBtnScale(GameObject gameObject)
    {
        UIButtonScale but = gameObject.AddComponent<UIButtonScale>();
        but.pressed = new Vector3(1.1f, 1.1f, 1.1f);
        but.hover = new Vector3(1.0f, 1.0f, 1.0f);
    }


    private void onClickHandler(GameObject go)
    {
        // Any name without a matching case falls through and does nothing.
        switch (go.name)
        {

            case "Warehouse":
                // Clears red point state 192 before opening the warehouse panel.
                RedPointManager.GetInstance().SetState(192, false); 
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBagPanel", 0, 0));
                break;
            case "Skill":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionSkillPanel", 0, 0));
                break;
            case "task":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskGuildWindow", 0, 0));
                break;
            case "league":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopyFactionWindow", 0, 0));
                break;
            // This matches only an object literally named "default"; it is not the switch's
            // default branch.
            case "default":
                break;
            case "hall":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionUpLevelPanel", 0, 0));
                break;
            case "ReceiveBtn"://领取工资
                AppFacade.getInstance().SendNotification("SgetWages", null);
                break;
        }

    }



    /// <summary>
    /// Only forwards to the base dispose.
    /// </summary>
    public override void dispose()
    {
        base.dispose();
    }

    /// <summary>
    /// Unity calls OnDestroy when this object is destroyed, and it forwards to dispose.
    /// </summary>
    public void OnDestroy()
    {
        dispose();
    }
}
