/*
 * Shows the cross-server invade panel, with progress bars for the player's personal rob goals on
 * the left and a ranked server list on the right. OnStart registers a SpaninvadeMediator and loads
 * the SkyStair atlas. The UI is built only in the load callback, which ends by requesting world
 * server and personal rob data. Initdata, setList and SetBtnstate refresh the view from data held
 * on SpanManager and rely on OnInitUI having created dictBar, spRankBg and the buttons. destroy
 * removes the mediator before the base teardown.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class SpaninvadeWindow : Window
{


    /// <summary>
    /// Keyed by each goal's "id" from config. Initdata looks bars up by the keys "1", "2" and "3".
    /// </summary>
    private Dictionary<string, StyleProgressBar> dictBar = new Dictionary<string, StyleProgressBar>();
    private GameObject dragObj;
    private GameObject DragParent;

    private LuaButtonList buttonList;
    private UIScrollView uisv;
    private DragList _list;

    private GameObject spRankBg;
    private UIAtlas atlas;
    private SpaninvadeMediator mediator;
    private Button btnSteal;
    private Button btnSubmit;

    protected override void OnStart()
    {
        base.OnStart();

        mediator = new SpaninvadeMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);

        this.transform.name = "SpaninvadeWindow";
        setSize(870, 521);
        // Any "?" is stripped from the atlas path before loading. loadAtlas runs when loading
        // completes.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("SkyStair", "").Replace("?", ""), loadAtlas);
    }

    private void loadAtlas(LoadParam param)
    {
        // The atlas must be stored before OnInitUI, because the tool icon sprite is created from
        // it.
        atlas = param.uiatlas;
        OnInitUI();
    }

    private void OnInitUI()
    {

        GameObject heads = new GameObject();
        buttonList = heads.AddComponent<LuaButtonList>();
        heads.name = "ButtonList";
        heads.layer = content.layer;
        heads.transform.parent = content.transform;
        buttonList.setType(30, "SpaninvadeWindow", "ButtonSwitch");


        UISprite board2 = UICreate.createUISprite(this.gameObject, "board2", 0, 0);
        board2.SetDimensions(830, 434);
        board2.transform.localPosition = new Vector3(436, -299);

        UISprite window_jiange = UICreate.createUISprite(this.gameObject, "window_jiange", 0, 0);
        window_jiange.SetDimensions(40, 428);
        window_jiange.transform.localPosition = new Vector3(269, -302);

        GameObject middleLeft = UICreate.createGameObject(this.gameObject);
        middleLeft.transform.localPosition = new Vector3(162, -320);

        GameObject contents = UICreate.createGameObject(middleLeft.gameObject, 0, 200);

        // Creates one label and one bar per configured goal, 60 units apart. Goal 0 has its label
        // at y -42 and its bar at -68; goal 1 has them at -102 and -128.
        for (int i = 0; i < SkyStairConfig.getInvadeGoalsList().Count; i++)
        {
            UILabel lb = UICreate.createLabelType(contents.gameObject, JsonUtil.getString(SkyStairConfig.getInvadeGoalsList()[i], "title"), 107, -120, -42 - i * 60, 220, 20, 20);
            lb.depth = 5;
            lb.pivot = UIWidget.Pivot.Left;
            lb.overflowMethod = UILabel.Overflow.ResizeHeight;
            StyleProgressBar proBar = UICreate.create<StyleProgressBar>(contents.gameObject, -4, -68 - i * 60);

            proBar.styleName = "ProgressBarBlue";
            proBar.setDepth(NGUITools.CalculateNextDepth(this.gameObject));
            proBar.setBgSize(233, 23);
            proBar.setFgSize(230, 20);
            proBar.setFgPosition(-115, 0);
            // Bars start full, showing max/max (for example "10/10" for maxValue 10), until
            // Initdata puts in the player's values. long.Parse throws if maxValue is not numeric.
            proBar.setValue(long.Parse(JsonUtil.getString(SkyStairConfig.getInvadeGoalsList()[i], "maxValue")));

            proBar.setMax(long.Parse(JsonUtil.getString(SkyStairConfig.getInvadeGoalsList()[i], "maxValue")));
            proBar.setText(long.Parse(JsonUtil.getString(SkyStairConfig.getInvadeGoalsList()[i], "maxValue")) + "/" + long.Parse(JsonUtil.getString(SkyStairConfig.getInvadeGoalsList()[i], "maxValue")));
            dictBar[JsonUtil.getString(SkyStairConfig.getInvadeGoalsList()[i], "id")] = proBar;
        }

        GameObject areaImg = UICreate.createGameObject(middleLeft.gameObject, -8, -64);
        UISprite board1 = UICreate.createUISprite(areaImg.gameObject, "board1", 0, 0);
        board1.depth = 2;
        board1.SetDimensions(266, 51);
        UILabel lbImg = UICreate.createLabelType(board1.gameObject, LanUtil.getValue(288041), 127, 0, 0, 1, 1, 20);
        lbImg.depth = 3;
        // The grid sprite uses SkyStairMgr.atlas, while the icon on it uses the atlas loaded for
        // this window.
        UISprite single_grid = UICreate.createUISprite(areaImg.gameObject, "single_grid", 0, -80, null, SkyStairMgr.atlas);
        single_grid.depth = 2;
        UISprite tooIcon = UICreate.createUISprite(single_grid.gameObject, "toolBG_4", 0, 0, null, atlas);
        tooIcon.depth = 3;
        UIAtlasImage icon = UICreate.createUIAtlasImage(areaImg.gameObject, UrlManager.ModuleAtlasPath("equippart", "icon_yingzhao"), 0, -80, 72, 72);
        icon.name = "yinzaoicon";
        // Clicks reach onButton under the name "yinzaoicon", which opens HellYuLingWindow.
        icon.onClick = onButton;
        icon.setDepth(4);
      
        spRankBg = UICreate.createGameObject(this.gameObject);
        spRankBg.transform.localPosition = new Vector3(570, -320);
        UISprite board21 = UICreate.createUISprite(spRankBg.gameObject, "board1", -2, 211f);
        board21.depth = 2;
        board21.SetDimensions(564, 51);
        UILabel lb1 = UICreate.createLabelType(board21.gameObject, LanUtil.getValue("288042"), 127, 0, 0, 1, 1,23);
        lb1.depth = 3;

        // Clicking this sprite opens the rule description through showDesView.
        UISprite desIcon = UICreate.createUISprite(this.gameObject, "yiwen", 57, -550, showDesView);

        UISprite board22 = UICreate.createUISprite(spRankBg.gameObject, "board1", -415, 211f);
        board22.depth = 2;
        board22.SetDimensions(266, 51);
        UILabel lb12 = UICreate.createLabelType(board22.gameObject, LanUtil.getValue(288040), 127023, 0, 0, 1, 1, 20);
        lb12.depth = 3;

        // Filled with 0 and held only in a local, so nothing in this class updates it later.
        UILabel infoTxt = UICreate.createLabelType(this.gameObject, string.Format(LanUtil.getValue(288036),0), 101022, 0, 0, 1, 1, 20);
        infoTxt.depth = 2;
        infoTxt.pivot = UIWidget.Pivot.Left;
        infoTxt.transform.localPosition = new Vector3(85, -550, 0);
        btnSteal = UICreate.createButton(this.gameObject, LanUtil.getValue(288039), 776, -552);
        btnSteal.name = "btnSteal";
        btnSteal.styleName = "ButtonOrange";
        btnSteal.onClick = onButton;
        btnSubmit = UICreate.createButton(this.gameObject, LanUtil.getValue(288038), 613, -552);
        btnSubmit.name = "btnSubmit";
        btnSubmit.styleName = "ButtonOrange";
        btnSubmit.onClick = onButton;

        // Requests the server list and personal rob data. setList and Initdata read the results
        // from SpanManager.
        AppFacade.getInstance().SendNotification("sGetWorldServer");
        AppFacade.getInstance().SendNotification("sgetPersionalRob");

    }

    public void Initdata()
    {

        // Without personal rob data the bars keep their initial full state.
        if (SpanManager.GetInstance().mPersionalRob != null)
        {
            // Bar "1" shows finishRobNum, "2" robValue and "3" defendValue; any further bar is set
            // to 0.
            for (int i = 0; i < dictBar.Count; i++)
            {
                int val = 0;
                switch (i + 1)
                {
                    case 1:
                        val = SpanManager.GetInstance().mPersionalRob.finishRobNum;
                        break;
                    case 2:
                        val = SpanManager.GetInstance().mPersionalRob.robValue;
                        break;
                    case 3:
                        val = SpanManager.GetInstance().mPersionalRob.defendValue;
                        break;
                }

                dictBar[(i + 1).ToString()].setValue(val);

                // For example, robValue 3 with maxValue 10 shows "3/10".
                dictBar[(i + 1).ToString()].setText(val + "/" + long.Parse(JsonUtil.getString(SkyStairConfig.getInvadeGoalsList()[i], "maxValue")));

                dictBar[(i + 1).ToString()].setMax(long.Parse(JsonUtil.getString(SkyStairConfig.getInvadeGoalsList()[i], "maxValue")) );
            }
        }
    }

    public void setList()
    {

        // The drag list is built on the first call only; later calls just replace its data.
        if (_list == null)
        {
            _list = new DragList(spRankBg.gameObject, new Vector4(-4, -155, 558, 368), DragList.Horizontal, "dragList");
            _list.setLocation(0, 154);
            _list.setBarVisible(false);
            _list.dragable(true);
            _list.depth = this.getParentDepth() + 1;
            _list.setCell<SpanInvadeRankItem>(55, 530, 1, 1, 0, 0);
        }

        // Places this player's own server first, then the others sorted by boom from highest to
        // lowest. For example, booms 800, 300 and 1200 end up as 1200, 800, 300.
        if (SpanManager.GetInstance().mWorldServer != null)
        {
            List<object> others = new List<object>();
            List<object> now = new List<object>();

            for (int i = 0; i < SpanManager.GetInstance().mWorldServer.list.Count; i++)
            {
                if (SpanManager.GetInstance().mWorldServer.list[i].psId == ServerConfig.psId)
                {
                    now.Add(SpanManager.GetInstance().mWorldServer.list[i]);
                }
                else
                {
                    others.Add(SpanManager.GetInstance().mWorldServer.list[i]);
                }
            }


            // Returning 1 when the first boom is smaller puts larger values first.
            others.Sort(delegate(System.Object one, System.Object two)
            { if ((one as msg.SingleServer).boom < (two as msg.SingleServer).boom) { return 1; } else if ((one as msg.SingleServer).boom > (two as msg.SingleServer).boom) { return -1; } else { return 0; } });

            now.AddRange(others);
            _list.setListData(now);
        }
    }
    public void SetBtnstate()
    {
        // With no server selected, the buttons are left as they are.
        if (SpanManager.GetInstance().nowSpanInvadeRankItem == null)
        {
            return;
        }
        msg.SingleServer tmpServer = SpanManager.GetInstance().nowSpanInvadeRankItem._SingleServer;
        btnSteal.SetBtnGray(false);
        // On the player's own server, steal gets its own label and stays active. On another server
        // with boom under 500, the button is labelled and grayed; otherwise the label depends on
        // whether the player's level is under 390.
        if (tmpServer.psId == ServerConfig.psId)
        {
            btnSteal.setText(LanUtil.getValue(288059));

        }
        else
        {
            if (tmpServer.boom < 500)
            {
                btnSteal.setText(LanUtil.getValue(288060));
            }
            else
            {
                btnSteal.setText(PlayerData.getInstance().data.level < 390 ? LanUtil.getValue(288061) : LanUtil.getValue(288062));
            }
            btnSteal.SetBtnGray(tmpServer.boom < 500);
        }

        // Submit is grayed while itemId is 0, matching onButton, which navigates only when itemId
        // is nonzero.
        btnSubmit.SetBtnGray(SpanManager.GetInstance().mPersionalRob.itemId == 0);
    }
    void onButton(GameObject go)
    {
        // Buttons are told apart by the GameObject names set in OnInitUI.
        if (go.name == "btnSteal")
        {
            if (SpanManager.GetInstance().nowSpanInvadeRankItem == null)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(288063));
                return;
            }
            else
            {
                ToSteal();
            }
        }
        else if (go.name == "btnSubmit")
        {
            // With a nonzero itemId, navigation continues to the configured "NPCPos" in NPC-talk
            // mode. Otherwise the message shown depends on whether finishRobNum has reached 2.
            if (SpanManager.GetInstance().mPersionalRob.itemId != 0)
            {
                List<object> otherNpc = JsonUtil.getMiniObject(SkyStairConfig.getInvadeConfig(), "NPCPos") as List<object>;
                SpanManager.GetInstance().navigateContinue(RolePlayer.NPC_TALK, otherNpc, 810040001);
            }
            else
            {
                FloatTextControl.addCenterMulti(SpanManager.GetInstance().mPersionalRob.finishRobNum >= 2 ? LanUtil.getValue(288064) : LanUtil.getValue(288065));
            }


        }
        else if (go.name == "yinzaoicon")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellYuLingWindow", 0, 0, null, 2008));
        }
    }



    public void ToSteal()
    {
        msg.SingleServer tmpServer = SpanManager.GetInstance().nowSpanInvadeRankItem._SingleServer;
        // The boom threshold of 500 applies only to other servers, the same rule SetBtnstate uses
        // to gray the button.
        if (tmpServer.psId != ServerConfig.psId)
        {
            if (tmpServer.boom < 500)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(288066));
                return;
            }
        }

        // A level under 390 uses "DcollectPos", otherwise "HcollectPos". The first entry goes with
        // the server id in "sEnterSpanScene", and then navigation continues over the whole list in
        // hook mode.
        List<object> otherNpc = JsonUtil.getMiniObject(SkyStairConfig.getInvadeConfig(), PlayerData.getInstance().data.level < 390 ? "DcollectPos" : "HcollectPos") as List<object>;

        AppFacade.getInstance().SendNotification("sEnterSpanScene", new List<object>() { SpanManager.GetInstance().nowSpanInvadeRankItem._SingleServer.psId, otherNpc[0] });

        SpanManager.GetInstance().navigateContinue(RolePlayer.HOOK, otherNpc, -1);
    }

    void showDesView(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0,null, new RuleData() { m_des = LanUtil.getValue(288037) }));
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        abv.gameObject.SetActive(true);
    }

    public override void destroy()
    {
        // Removes the mediator by name so it no longer handles notifications once the window is
        // gone.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
    }



}
