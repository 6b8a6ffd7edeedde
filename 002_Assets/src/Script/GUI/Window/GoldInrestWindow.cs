/*
 * Builds the gold-investment rebate window: a board, an invest button, the player's gold, one tier
 * button and a scrolling vertical grid of rebate rows. OnStart registers the mediator, builds the
 * fixed widgets in InitUI and requests the investment state. SetYuanBaoInrestInfo sets
 * instanceGoldRebate and ListData and redraws the rows. OnPopSelect, GiveRebateClick and
 * yuanBaoTouZi all read that shared state, so it must run before them. Claim buttons send
 * "sGetGoldRebate" with a 1-based row index, and the invest button sends "sInvestGold" after a
 * gold check and a confirmation.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class GoldInrestWindow : Window
{
    /// <summary>
    /// Registered with the facade in OnStart and removed by name in destroy, so the pair must stay
    /// balanced.
    /// </summary>
    private GoldInrestMediator mediator;
    private LuaButtonList buttonList;

    UIAtlas vipAtlas;
    Image vipBG;


    #region 定义控件（包括全部所需）

    PopupList listTouZi;              //投资列表
    private GoldInrestData instanceGoldRebate;                  //投资数据实例
    UILabel touZiLvl;                   //投资等级文本框
    UILabel rebateLab;                  //返利文本框
    UILabel goldLab;                    //元宝数额文本框
    UILabel bindGoldLab;                //绑定元宝数额文本框
    GameObject touZiInfo;               //显示信息层
    UIPanel panel;                      //投资信息层
    /// <summary>
    /// Tier labels as strings, rebuilt from GoldInrestData.inrestOption by CreateOption;
    /// yuanBaoTouZi parses the number before '(' in the selected entry.
    /// </summary>
    List<object> listOption = new List<object>();

    GameObject toRightGo;               //右上角
    /// <summary>
    /// Index of the selected tier button, parsed from the button's GameObject name in OnPopSelect;
    /// it picks the config tier and forms the level sent by goldInvestOK.
    /// </summary>
    private int onclikseled = 0;

    private List<UnityEngine.GameObject> inrestRebateGoldList = new List<UnityEngine.GameObject>();//返利查看
    private List<UISprite> sprbtnnew;
    int nowSelect = 0;

    Button touZiBtn;

    UISprite ContentBG;           // 背景

    /// <summary>
    /// Tier buttons made by CreateOption; each is named by its position ("0", "1", ...), which
    /// OnPopSelect matches and parses.
    /// </summary>
    private List<Button> listBtnOption = new List<Button>();

    UILabel myBuyLab;

    UIGrid grid;

    /// <summary>
    /// Reference to instanceGoldRebate.listGoldRebate taken in SetYuanBaoInrestInfo; OnPopSelect
    /// reads row names, info text and gold from it, so it must be set first.
    /// </summary>
    List<GoldRebate_C> ListData;

    /// <summary>
    /// 1-based rebate index sent with "sGetGoldRebate"; stays 0 when the clicked row name matches
    /// no case.
    /// </summary>
    int index;

    #endregion

    /// <summary>
    /// First tier button; OnPopSelect falls back to it when called with null.
    /// </summary>
    GameObject curGo = null;
    /// <summary>
    /// The mediator is registered before InitUI, whose last step sends "sGetInvestGold".
    /// </summary>
    protected override void OnStart()
    {

        gameObject.name = "GoldInrestWindow";
        setSize(1000, 527);
        mediator = new GoldInrestMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        InitUI();   
    }

    /// <summary>
    /// Keeps the atlas from the load result and runs InitUI, which builds the whole widget set
    /// again and sends another data request.
    /// </summary>
    void loadVipAtlas(LoadParam param)
    {
        vipAtlas = param.uiatlas;
        InitUI();
    }

    /// <summary>
    /// Creates the fixed widgets only; rows and the tier button come later from
    /// SetYuanBaoInrestInfo.
    /// </summary>
    void InitUI()
    {
        GameObject subContent = new GameObject("ButtonList");
        buttonList = subContent.AddComponent<LuaButtonList>();

        subContent.name = "ButtonList";
        subContent.layer = content.layer;
        subContent.transform.parent = content.transform;
        buttonList.setType(19, "GoldInrestWindow", "ButtonSwitch");

        //背景
        ContentBG = UICreate.createUISprite(content, "board2", 500, -258);
        ContentBG.SetDimensions(965, 500);
        ContentBG.depth = getParentDepth() + 1;

        Image bg = UICreate.createImage(ContentBG.gameObject, UrlManager.GetImagesPath("bg/tzfl_bg0.png"), -352, 0, 256, 496);
        bg.setDepth(getParentDepth() + 2);
        bg.setEnable(false, false);
        bg.isChangeColor = false;

        //options
        int options = GoldInrestData.inrestOption.Count;

        Image BG1 = UICreate.createImage(ContentBG.gameObject, UrlManager.GetImagesPath("bg/tzfl_bg1.png"), 132, 195, 700, 108);
        BG1.setDepth(getParentDepth() + 2);
        BG1.setEnable(false,false);
        BG1.isChangeColor = false;

        UISprite sprSegementHead = UICreate.createUISprite(content, "window_jiange", 316, -286);
        sprSegementHead.SetDimensions(69, 440);
        // A Z rotation of 180 degrees turns the divider sprite upside down.
        sprSegementHead.transform.localEulerAngles = new Vector3(0, 0, -180);

        //按钮
        touZiBtn = UICreate.createButton(BG1.gameObject, LanUtil.getValue(310851), 260, 0, 155, 53, 28);
        touZiBtn.styleName = "ButtonOrange";
        // The button stays wired to yuanBaoTouZi even when SetYuanBaoInrestInfo grays it.
        touZiBtn.onClick = yuanBaoTouZi;
        touZiBtn.FontSize = 24;
     
        // Anchor for the top-right group; the gold icon's offset is relative to this point.
        toRightGo = UICreate.createGameObject(content, 632f, -128f, 0);

        //右上角
        UISprite goldSpr = UICreate.createUISprite(toRightGo, "money_3", -585, -315);
        goldSpr.depth = ContentBG.depth + 5;

        // Starts with the current gold; setMoney and UpdateMoney refresh it later.
        goldLab = UICreate.createLabelType(goldSpr.gameObject, "" + PlayerData.getInstance().data.moneyData.gold, 132, 79, 0, 1, 1, 18);
        goldLab.pivot = UIWidget.Pivot.Left;
        goldLab.transform.localPosition = new Vector3(30, 0, 0);

        // The text found for key 310829 is used as the key of a second lookup.
        UILabel tips = UICreate.createLabel(ContentBG.gameObject, LanUtil.getValue(LanUtil.getValue(310829)), -20, 100, 245, 40, 19);
        tips.pivot = UIWidget.Pivot.Right;
        
        //创建选择的下层
        touZiInfo = UICreate.createGameObject(content, 580f, -156f, 0);
        touZiInfo.name = "touZiInfo";
        UIScrollView scrollView = touZiInfo.AddComponent<UIScrollView>();
        scrollView.movement = UIScrollView.Movement.Vertical;

        panel = scrollView.GetComponent<UIPanel>();
        panel.depth = getParentDepth() + 1;
        // Soft clipping shows rows only inside the clip rectangle centred at (51,-186), 695 by 320
        // units, with faded edges.
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.baseClipRegion = new Vector4(51, -186, 695, 320);

        AppFacade.getInstance().SendNotification("sGetInvestGold");
    }

    /// <summary>
    /// Redraws the tier button and gold, then replaces the grid with one row per entry of
    /// listGoldRebate. It colours each row and, for claimable rows, adds a claim button.
    /// </summary>
    public void SetYuanBaoInrestInfo()
    {      
        CreateOption();
        setMoney();

        instanceGoldRebate = GoldInrestData.getInstance();
        //清空显示信息层
        if (grid != null)
            Destroy(grid.gameObject);
        grid = NGUITools.AddChild<UIGrid>(touZiInfo);
        grid.arrangement = UIGrid.Arrangement.Vertical;
        grid.transform.localPosition = new Vector2(53, -85);
        // Rows are 105 high, so a 110 cell height leaves a 5-unit gap between rows.
        grid.cellHeight = 110;
        grid.cellWidth = 0;

        ListData = instanceGoldRebate.listGoldRebate;

        // When index equals 3 the invest button is grayed, but enabled stays true, so clicks still
        // reach yuanBaoTouZi.
        if (instanceGoldRebate.index == 3)
        {
            touZiBtn.SetBtnGray(true);
            touZiBtn.enabled = true;

        }
        //插入新的数据
        int n = 0;
        UISprite bg1 = null;
        inrestRebateGoldList.Clear();

        for (; n < ListData.Count; n++)//返利数据
        {
            GameObject newRebateGold = UICreate.createGameObject(grid.gameObject, 0f, 0f, 0f);
            // GiveRebateClick maps this name back: an entry with index 5 gives "Option4", which is
            // sent as 5.
            newRebateGold.name = "Option" + (ListData[n].index - 1);

            bg1 = UICreate.createUISprite(newRebateGold, "board3_1", 0, 0);
            bg1.SetDimensions(680, 105);
            bg1.depth = -1;

            GameObject item = UICreate.createGameObject(bg1.gameObject, -290, 0,0);
            ToolImage ti = item.AddComponent<ToolImage>();
            ti.Value = MoreUtil.PackVo(ListData[n].icon_id);


            UILabel getGold = UICreate.createLabel(newRebateGold, ListData[n].info, -230, 20, 100, 30, 20);
            getGold.effectStyle = UILabel.Effect.None;


            // Adds the rebate tag for this entry's rebate value, or none when it is 1.
            SetFanLiMsg(ListData[n].rebate, bg1);

            // "[1e1e1e]" is NGUI colour markup that draws the amount in dark gray.
            UILabel goldNumber = UICreate.createLabel(bg1.gameObject, "[1e1e1e]"+ListData[n].gold.ToString(), -230, -20, 100, 30, 22);
            goldNumber.pivot = UIWidget.Pivot.Left;
            goldNumber.fontSize = 24;
            goldNumber.depth = 3;
            goldNumber.overflowMethod = UILabel.Overflow.ResizeFreely;
            goldNumber.effectStyle = UILabel.Effect.None;

            UISprite goldSpr = UICreate.createUISprite(goldNumber.gameObject, "money_3", -152, -20);
            goldSpr.pivot = UIWidget.Pivot.Left;
            goldSpr.depth = 3;
            // ResizeFreely makes the label's width fit the text, so the icon sits 3 units after
            // it; a label 60 wide puts the icon at x=63.
            goldSpr.transform.localPosition = new Vector3(goldNumber.width + 3,0,0);
                 
            FinishLabel fLab = UICreate.createfinishlabel(bg1.gameObject, 2, 250, 0f, -0.01f);
            // State 0 shows a gray row with finish mark 9, state 1 shows a claim button, and any
            // other value shows the claimed look with finish mark 0.
            if (ListData[n].state == 0)//未达到领取条件
            {              
                fLab.gameObject.SetActive(true);
                fLab.changefinish(9);
                getGold.color = new Color32(130, 130, 130, 255);
            }
            else if (ListData[n].state == 1)//达到领取条件未领取
            {
                bg1.spriteName = "board3_2";
                getGold.color = new Color32(60, 100, 110, 255);
                fLab.gameObject.SetActive(false);

                // The red-dot child "hongdian" is what GiveRebateClick hides when the button is
                // pressed.
                Button btn = UICreate.createButton(newRebateGold, LanUtil.getValue("109307"), 200, -15, 154, 56, 28);
                btn.setSize(155, 55);
                btn.styleName = "ButtonOrange";
                btn.onClick = GiveRebateClick;
                UISprite spr = UICreate.createUISprite(btn.gameObject, "hongdian", 66, 19);
                spr.depth = 3;
            }
            else//已领取
            {
                getGold.color = new Color32(130, 70, 10, 255);
                bg1.spriteName = "board4_3";
                fLab.gameObject.SetActive(true);
                fLab.changefinish(0);
            }
            // The collider and UIDragScrollView let a drag that starts on a row scroll the
            // touZiInfo view.
            bg1.gameObject.AddComponent<BoxCollider>().size = new Vector2(bg1.width,bg1.height);
            bg1.gameObject.AddComponent<UIDragScrollView>();

            inrestRebateGoldList.Add(newRebateGold);
        }
        // Lays out the new rows top to bottom at cellHeight spacing.
        grid.Reposition();    
    }

    /// <summary>
    /// Destroys the previous tier buttons, rebuilds listOption from inrestOption and creates a
    /// button for entry 0 only. inrestOption needs at least one entry, because listOption[0] is
    /// read unconditionally.
    /// </summary>
    void CreateOption()
    {
        listOption = new List<object>();
        int See = 0;
        for (; See < listBtnOption.Count; See++)
        {
            Destroy(listBtnOption[See].gameObject);
        }
        listBtnOption.Clear();

        for (See = 0; See < GoldInrestData.inrestOption.Count; See++)
        {
            listOption.Add(GoldInrestData.inrestOption[See].ToString());
        }

        int angle = 0;

        int width = 150;
       
            // With angle 0 the button sits at x = -130 + 0*145 = -130.
            Button btnSelect = UICreate.createButton(ContentBG.gameObject, listOption[angle] + LanUtil.getValue(LanUtil.getValue(310850)), -130 + angle * 145, 105, width, 50, 22);
            string styleSheet = "ButtonMiddle";

            btnSelect.Selected = true;
            btnSelect.styleName = styleSheet;

            btnSelect.onClick = OnPopSelect;
            // OnPopSelect turns this name back into onclikseled with Convert.ToInt32.
            btnSelect.gameObject.name = angle.ToString();
            listBtnOption.Add(btnSelect);

        curGo = listBtnOption[0].gameObject;
    }

    /// <summary>
    /// Hides the pressed button's red dot and turns the row name into a 1-based index; for example,
    /// "Option4" gives 5. Only "Option12" also changes local data and redraws before the request is
    /// sent.
    /// </summary>
    void GiveRebateClick(GameObject go)   //领取额度请求
    {
        if(go.transform.FindChild("hongdian") != null)
            go.transform.FindChild("hongdian").gameObject.SetActive(false);

        index = 0;
        // The button's parent is the row object named in SetYuanBaoInrestInfo or OnPopSelect.
        switch (go.transform.parent.name) 
        { 
            case "Option0":
                index = 1;
                break;
            case "Option1":
                index = 2;
                break;
            case "Option2":
                index = 3;
                break;
            case "Option3":
                index = 4;
                break;
            case "Option4":
                index = 5;
                break;
            case "Option5":
                index = 6;
                break;
            case "Option6":
                index = 7;
                break;
            case "Option7":
                index = 8;
                break;
            case "Option8":
                index = 9;
                break;
            case "Option9":
                index = 10;
                break;
            case "Option10":
                index = 11;
                break;
            case "Option11":
                index = 12;
                break;
            case "Option12":
                index = 13;
                // Needs at least 13 entries in listGoldRebate; entry 12 is marked claimed (state
                // 2) so the redraw shows it claimed at once.
                instanceGoldRebate.listGoldRebate[12].state = 2;
                OnPopSelect(null);                
                break;
        }
        // The request goes out even when index is still 0.
        AppFacade.getInstance().SendNotification("sGetGoldRebate", index);   //向后台发送协议
    }

    /// <summary>
    /// The bind-gold label is written only when it is not null.
    /// </summary>
    public void UpdateMoney()     //更新元宝数据
    {
        goldLab.text = PlayerData.getInstance().data.moneyData.gold.ToString();
        if (bindGoldLab != null)
            bindGoldLab.text = PlayerData.getInstance().data.moneyData.bind_gold.ToString();
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
    }

    /// <summary>
    /// Rebate 0 adds a tag with text 310831, and rebate 1 adds nothing. Any other value adds a
    /// mirrored tag reading the value followed by text 310832; for example, 5 gives "5" plus that
    /// text.
    /// </summary>
    private static void SetFanLiMsg( int i,UISprite bg1)
    {
        if (i == 0)
        {
            UISprite picbg = UICreate.createUISprite(bg1.gameObject, "tab_bq0_1", -304, 26);
            picbg.SetDimensions(83, 32);
            picbg.depth = 5;
            UILabel label = UICreate.createLabel(picbg.gameObject, "", -37,5, 100, 30, 20);
            label.effectStyle = UILabel.Effect.None;
            label.fontSize = 18;
            label.text = LanUtil.getValue(310831);
            label.depth = 6;
        }
        else if (i == 1)
        {
            return;
        }
        else
        {
            UISprite picbg = UICreate.createUISprite(bg1.gameObject, "tab_bq0", -300, 24);
            picbg.SetDimensions(96, 32);
            picbg.depth = 5;
            // The tag background is flipped around Y, so it faces the other way from the rebate-0
            // tag.
            picbg.transform.localEulerAngles = new Vector3(0, 180, 0);
            UILabel label = UICreate.createLabel(picbg.gameObject, "", 43, 5, 100, 30, 20);
            // The label sits under the flipped background, and its own 180-degree Y turn cancels
            // that flip, so the text reads normally.
            label.transform.localEulerAngles = new Vector3(0, 180, 0);
            label.effectStyle = UILabel.Effect.None;
            label.fontSize = 14;
            label.text = i + LanUtil.getValue(310832);
            label.depth = 6;
        }

    }

    /// <summary>
    /// Marks the chosen tier button selected, then rebuilds the grid for that tier. If the tier
    /// level is above the current investment and some gold is invested, each row shows the current
    /// amount, an arrow and the target amount. Otherwise each row shows a single amount.
    /// </summary>
    private void OnPopSelect(GameObject go)
    {
        if (go == null)
            go = curGo;

        for (int i = 0; i < listBtnOption.Count; i++)
        {
            if (listBtnOption[i].gameObject.name == go.name)
            {
                listBtnOption[i].Selected = true;
            }
            else
            {
                listBtnOption[i].Selected = false;
            }
        }
        if (go == null)
        {
            if (grid != null)
                Destroy(grid.gameObject);
            return;
        }

        // The button name is a number string such as "0", set in CreateOption.
        onclikseled = Convert.ToInt32(go.name);

        //清空显示信息层
        if (grid != null)
            Destroy(grid.gameObject);

        grid = NGUITools.AddChild<UIGrid>(touZiInfo);
        grid.arrangement = UIGrid.Arrangement.Vertical;
        grid.transform.localPosition = new Vector2(53, -85);
        grid.cellHeight = 110;
        grid.cellWidth = 0;
        //插入新的数据
        int n = 0;
        UISprite bg1 = null;
        inrestRebateGoldList.Clear();

        // Config rows for the selected tier; their state decides each row's look in the upgrade
        // branch.
        List<GoldRebate_C> _listGoldRebate = instanceGoldRebate.ReadConfig(onclikseled);
        // The tier level is onclikseled + 1 + rebateNumber. If rebateNumber were 2 and the
        // selection 0, the level would be 3; an investment at index 2 would show the upgrade rows,
        // while one at index 3 would not.
        if (onclikseled + 1 + GoldInrestData.rebateNumber > instanceGoldRebate.index && instanceGoldRebate.inrestGold > 0)//大于等级
        {
            // Config of the tier just below, used for the difference shown when the current amount
            // is 0.
            List<GoldRebate_C> _lastGoldRebate = instanceGoldRebate.ReadConfig(onclikseled - 1);

            // Loops over ListData but indexes both config lists by n, so each must hold at least
            // ListData.Count entries.
            for (n = 0; n < ListData.Count; n++)//返利数据
            {
                GameObject newRebateGold = UICreate.createGameObject(grid.gameObject, 0f, 0f, 0f);
                newRebateGold.name = "Option" + (ListData[n].index - 1);

                bg1 = UICreate.createUISprite(newRebateGold, "board3_1", 0, 0);
                bg1.SetDimensions(680, 105);
                bg1.depth = -1;

                GameObject item = UICreate.createGameObject(bg1.gameObject, -290, 0, 0);
                ToolImage ti = item.AddComponent<ToolImage>();
                ti.Value = MoreUtil.PackVo(ListData[n].icon_id);

                UILabel getGold = UICreate.createLabel(newRebateGold, ListData[n].info, -230, 20, 100, 30, 20);
                getGold.effectStyle = UILabel.Effect.None;


                UISprite goldSpr = UICreate.createUISprite(newRebateGold.gameObject, "money_3", -157, -20);
                // Current amount, left of the arrow.
                UILabel goldNumberBG = UICreate.createLabel(goldSpr.gameObject, "[1e1e1e]" + ListData[n].gold.ToString(), 30, 0, 100, 30, 20);
                goldNumberBG.effectStyle = UILabel.Effect.None;

                UISprite arrow = UICreate.createUISprite(goldSpr.gameObject, "jiantou", 114, 0);
                arrow.SetDimensions(51, 37);

                FinishLabel fLab = UICreate.createfinishlabel(bg1.gameObject, 2, 250, 0f, -0.01f);

                // A nonzero current amount shows the target amount. A zero amount shows the target
                // minus the lower tier, for example 300 - 200 = 100.
                if (ListData[n].gold != 0)
                {
                    UILabel goldNumber = UICreate.createLabel(goldSpr.gameObject, "[1e1e1e]" + _listGoldRebate[n].gold.ToString(), 152, 0, 100, 30, 20);
                    goldNumber.effectStyle = UILabel.Effect.None;
                }
                else
                {
                    UILabel goldNumber = UICreate.createLabel(goldSpr.gameObject, "[1e1e1e]" + (_listGoldRebate[n].gold - _lastGoldRebate[n].gold).ToString(), 152, 0, 100, 30, 20);
                    goldNumber.effectStyle = UILabel.Effect.None;
                }               

                SetFanLiMsg(ListData[n].rebate, bg1);
                // The state comes from the target tier's config, not from ListData.
                if (_listGoldRebate[n].state == 0)//未达到领取条件
                {
                    fLab.gameObject.SetActive(true);
                    fLab.changefinish(9);
                    getGold.color = new Color32(130, 130, 130, 255);
                }
                else if (_listGoldRebate[n].state == 1)//达到领取条件未领取
                {
                    bg1.spriteName = "board3_2";
                    getGold.color = new Color32(60, 100, 110, 255);
                    fLab.gameObject.SetActive(false);

                    Button btn = UICreate.createButton(newRebateGold, LanUtil.getValue("109307"), 200, -15, 154, 56, 28);
                    btn.setSize(155, 55);
                    btn.styleName = "ButtonOrange";
                    btn.onClick = GiveRebateClick;
                    UISprite spr = UICreate.createUISprite(btn.gameObject, "hongdian", 66, 19);
                    spr.depth = 3;
                }
                else//已领取
                {
                    bg1.spriteName = "board4_3";
                    getGold.color = new Color32(130, 70, 10, 255);
                    fLab.gameObject.SetActive(true);
                    fLab.changefinish(0);
                }
                bg1.gameObject.AddComponent<BoxCollider>().size = new Vector2(bg1.width, bg1.height);
                bg1.gameObject.AddComponent<UIDragScrollView>();

                inrestRebateGoldList.Add(newRebateGold);
            }
        }
        else
        {
            // With gold already invested the rows come from the server data, otherwise from the
            // selected tier's config.
            List<GoldRebate_C> _ListGoldRebate;
            if (instanceGoldRebate.inrestGold > 0)
                _ListGoldRebate = instanceGoldRebate.listGoldRebate;
            else
                _ListGoldRebate = _listGoldRebate;

            for (n = 0; n < _ListGoldRebate.Count; n++)//返利数据
            {
                GameObject newRebateGold = UICreate.createGameObject(grid.gameObject, 0f, 0f, 0f);
                // Names and info text still come from ListData, so ListData must be at least as
                // long as the chosen list.
                newRebateGold.name = "Option" + (ListData[n].index - 1);

                bg1 = UICreate.createUISprite(newRebateGold, "board3_1", 0, 0);
                bg1.SetDimensions(680, 105);
                bg1.depth = -1;

                GameObject item = UICreate.createGameObject(bg1.gameObject, -290, 0, 0);
                ToolImage ti = item.AddComponent<ToolImage>();
                // Only this branch hides the item count on the icon.
                ti.showItemCount = false;
                ti.Value = MoreUtil.PackVo(_ListGoldRebate[n].icon_id);


                UILabel getGold = UICreate.createLabel(newRebateGold, ListData[n].info, -230, 20, 100, 30, 20);
                getGold.effectStyle = UILabel.Effect.None;

                UILabel goldNumber = UICreate.createLabel(bg1.gameObject, "[1e1e1e]" + _ListGoldRebate[n].gold.ToString(), -230, -20, 100, 30, 22);
                goldNumber.pivot = UIWidget.Pivot.Left;
                goldNumber.fontSize = 24;
                goldNumber.depth = 3;
                goldNumber.overflowMethod = UILabel.Overflow.ResizeFreely;
                goldNumber.effectStyle = UILabel.Effect.None;

                UISprite goldSpr = UICreate.createUISprite(goldNumber.gameObject, "money_3", -152, -20);
                goldSpr.pivot = UIWidget.Pivot.Left;
                goldSpr.depth = 3;
                goldSpr.transform.localPosition = new Vector3(goldNumber.width + 3, 0, 0);

                FinishLabel fLab = UICreate.createfinishlabel(bg1.gameObject, 2, 250, 0f, -0.01f);
                if (_ListGoldRebate[n].state == 0)//未达到领取条件
                {
                    fLab.gameObject.SetActive(true);
                    fLab.changefinish(9);
                    getGold.color = new Color32(130, 130, 130, 255);
                }
                else if (_ListGoldRebate[n].state == 1)//达到领取条件未领取
                {
                    bg1.spriteName = "board3_2";
                    getGold.color = new Color32(60, 100, 110, 255);
                    fLab.gameObject.SetActive(false);

                    Button btn = UICreate.createButton(newRebateGold, LanUtil.getValue("109307"), 200, -15, 154, 56, 28);
                    btn.setSize(155, 55);
                    btn.styleName = "ButtonOrange";
                    btn.onClick = GiveRebateClick;
                    UISprite spr = UICreate.createUISprite(btn.gameObject, "hongdian", 66, 19);
                    spr.depth = 3;
                }
                else//已领取
                {
                    bg1.spriteName = "board4_3";
                    getGold.color = new Color32(130, 70, 10, 255);
                    fLab.gameObject.SetActive(true);
                    fLab.changefinish(0);
                }
                SetFanLiMsg(_ListGoldRebate[n].rebate, bg1);
                bg1.gameObject.AddComponent<BoxCollider>().size = new Vector2(bg1.width, bg1.height);
                bg1.gameObject.AddComponent<UIDragScrollView>();

                inrestRebateGoldList.Add(newRebateGold);
            }
        }
        grid.Reposition();    
    }

    /// <summary>
    /// Same gold refresh as UpdateMoney, without the bind-gold label.
    /// </summary>
    public void setMoney()
    {
        goldLab.text = "" + PlayerData.getInstance().data.moneyData.gold;
    }


    void updateSeleted(int indexnew)
    {

    }

    /// <summary>
    /// Reads "yuanBaoMsg" from the VIP config JSON and asks, through "menuOpen", for a 600 by 350
    /// SystemMsgWindow with title text 109422.
    /// </summary>
    void YiWenClick(GameObject go)
    {
        string strsMsg = JsonUtil.getString(VipConfig.getVipConfig(), "yuanBaoMsg");
        AppFacade.getInstance().SendNotification("menuOpen",
                new ModuleParam("SystemMsgWindow", 0, 0, null, new SystemMsgData(strsMsg,
             LanUtil.getValue(109422), "SubWindowActvity", 600, 350, 0)));
    }


    /// <summary>
    /// 投资购买元宝审核
    /// </summary>    
    void yuanBaoTouZi(GameObject go)
    {
        // The cost is the number before '(' in the selected label, minus inrestGold once index is
        // nonzero; for example, "1000" with 300 invested needs 700.
        int needGold;
        if (instanceGoldRebate.index == 0)
            needGold = int.Parse(listOption[onclikseled].ToString().Split('(')[0]);
        else
            needGold = int.Parse(listOption[onclikseled].ToString().Split('(')[0]) - instanceGoldRebate.inrestGold;

        if (PlayerData.getInstance().data.moneyData.gold >= needGold)
        {
            // A cost of 0 means nothing to add, so the player sees text 109214 and no request is
            // made.
            if (needGold == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("109214"));
                return;
            }
                // Turns on the cancel option before either prompt is shown; the two prompts differ
                // only in text, 109439 for a first investment and 109440 for a top-up.
                MyAlert.cancelEnable = true;
            if (instanceGoldRebate.index == 0)
            {
                MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(109439), needGold), goldInvestOK);
            }
            else
            {
                MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(109440), needGold), goldInvestOK);
            }
           
        }
        else
        {
            // Not enough gold opens the recharge prompt with the amount needed.
            ChargePromptWindow.getInstance().ShowWindow(needGold, 1, null);
        }
    }

    /// <summary>
    /// 确定投资消耗元宝
    /// </summary>
    void goldInvestOK()  
    {
        // Sends the same tier level that OnPopSelect compares with index; for example, selection 0
        // with rebateNumber 2 sends 3.
        AppFacade.getInstance().SendNotification("sInvestGold", (onclikseled + 1 + GoldInrestData.rebateNumber));
    }

    /// <summary>
    /// Clears red point 126 when VipProxy.isInrestGold is false, then unregisters the mediator
    /// before the base teardown.
    /// </summary>
    public override void destroy()
    {
        if (!VipProxy.isInrestGold)
        {
            RedPointManager.GetInstance().SetState(126, false);
        }
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
    }
}
