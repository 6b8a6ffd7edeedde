/*
 * Builds a leaderboard window with NGUI: a column of board tabs on the left and a list of ranked
 * players on the right. OnStart loads the board configuration into menuDic, registers a
 * RankingMediator and calls initUI, which builds the tabs and header and requests the current
 * board through SendRankList. Each typed Set…Data method stores its payload in a field, stops
 * running coroutines and starts the matching list builder by name. Every builder calls
 * SetScrollView to replace the right-hand list, adds one row per entry and updates the shared "my
 * rank" label. removeGrid, also reachable through the static RemoveGrid delegate, empties the list
 * and shows an empty-list label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class RankingWindow : Window
{
    public delegate void RemoveContent();
    /// <summary>
    /// Set to this window's removeGrid in OnStart, so code holding no window reference can clear
    /// the list; it stays null until the first OnStart.
    /// </summary>
    public static RemoveContent RemoveGrid;

    private RankingMediator mediator;
    private UIScrollView titleDragList;
    public RankModelPanel modelPanel;
    public static GameObject rankWindow;
    /// <summary>
    /// Assigned in the constructor, so it always points at the most recently constructed window.
    /// </summary>
    public static RankingWindow instance;

    /// <summary>
    /// Board configuration keyed by menuData.id. The same keys, as strings, become the tab object
    /// names that RankClick parses back.
    /// </summary>
    private Dictionary<int, menuData> menuDic;
    private UILabel RankLab;//当前榜单
    private UILabel careerLab;//本职业
    private UISprite leftBG;
    private GameObject leftDrage;
    private UIPanel panel;
    /// <summary>
    /// Tab background sprites in the order they were created; SendRankList walks this list to
    /// restyle every tab.
    /// </summary>
    private List<UISprite> rankMsgList;
    /// <summary>
    /// Board currently selected. initUI requests whichever value it holds when OnStart runs, and
    /// RankClick and SetOpenData overwrite it.
    /// </summary>
    public RankTypeMenu RankID = RankTypeMenu.RankCE;
    /// <summary>
    /// Value part of the "my rank" line. Every list builder and removeGrid write to it.
    /// </summary>
    private UILabel rank;
    /// <summary>
    /// Scroll view currently showing ranked rows on the right. SetScrollView replaces it and
    /// removeGrid destroys it.
    /// </summary>
    private UIScrollView contentScrollView;

    /// <summary>
    /// Same RGB as the unselected tab label colour, used for all body text in the list.
    /// </summary>
    Color color1 = new Color(0.23529412f, 0.39215687f, 0.43137255f);
    public RankingWindow()
    {
        instance = this;
    }

    /// <summary>
    /// The mediator is registered before initUI, so it already exists when initUI's SendRankList
    /// sends the first request.
    /// </summary>
    protected override void OnStart()
    {
        RemoveGrid = removeGrid;
        setSize(870, 525);
        name = "ranking";
        List<menuData> list = RankingConfig.getRankConfig();
        menuDic = new Dictionary<int, menuData>();
        for (int i = 0; i < list.Count; i++)
        {
            // Dictionary.Add throws ArgumentException if two config entries share an id.
            menuDic.Add(list[i].id,list[i]);
        }
        mediator = new RankingMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        initUI();
    }

    private void loadAtlas(LoadParam param)
    {
    }

    /// <summary>
    /// A null argument selects RankCE. Otherwise the argument's ToString is parsed as an int and
    /// cast, so "3" becomes (RankTypeMenu)3. Non-numeric text makes int.Parse throw
    /// FormatException. The cast does not check the value, and a value missing from menuDic makes
    /// SendRankList throw KeyNotFoundException.
    /// </summary>
    public override void SetOpenData(object data)
    {
        if (data == null)
        {
            RankID = RankTypeMenu.RankCE;
        }
        else
        {
            RankID = (RankTypeMenu)int.Parse(data.ToString());
        }
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        btnClose.gameObject.SetActive(true);
        ChangeSprTitleTxt(LanUtil.getValue(LanUtil.getValue(310725)));
    }
    protected void initUI()
    {
		// Left side: an anchor object for the tab list, then a board sprite 826 by 495 behind the
		// whole content area.
		leftDrage = UICreate.createGameObject(content, 140f, -180f);
        leftBG = UICreate.createUISprite(content, "window_board", 431, -208);
        leftBG.SetDimensions(826, 495);

        // The tab list scrolls vertically inside its own panel, drawn one depth above the window.
        // NGUI reads baseClipRegion as centre x, centre y, width, height, so tabs are soft-clipped
        // to a 240 by 486 area.
        titleDragList = NGUITools.AddChild<UIScrollView>(leftDrage);
        titleDragList.movement = UIScrollView.Movement.Vertical;
        panel = titleDragList.GetComponent<UIPanel>();
        panel.depth = getParentDepth() + 1;
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.baseClipRegion = new Vector4 (-6f, -30f, 240, 486);

        GameObject child = UICreate.createGameObject(titleDragList.gameObject, 0f, 180f);
        // maxPerLine of 1 gives a single column. With cellHeight 67 and 66-high tabs, tabs stack
        // 67 units apart with a 1-unit gap, and a cellWidth of 0 does not matter in a single
        // column.
        UIGrid rankMsgGrid = child.AddComponent<UIGrid>();
        rankMsgGrid.maxPerLine = 1;
        rankMsgGrid.cellHeight = 67f;
        rankMsgGrid.cellWidth = 0f;
        rankMsgList = new List<UISprite>();
        // Tabs follow the dictionary's enumeration order. For a dictionary that is only added to,
        // this matches config order in practice, though Dictionary does not guarantee it.
        foreach (KeyValuePair<int, menuData> item in menuDic)
        {
            UISprite rankbg = UICreate.createUISprite(child, "btn8", 9, 0, RankClick);
            // The tab is named after its board id, which is how RankClick and SendRankList
            // identify it.
            rankbg.name = item.Key.ToString();
            rankbg.SetDimensions(225, 66);
            // Lets a drag that starts on a tab scroll the tab list instead of being taken by the
            // tab's click.
            rankbg.gameObject.AddComponent<UIDragScrollView>();
            rankbg.depth = -1;
            UILabel lab = UICreate.createLabel(rankbg.gameObject, item.Value.name, 0, 0, 100, 30,20);
            lab.fontSize = 24;
            lab.pivot = UIWidget.Pivot.Center;
            lab.transform.localPosition = new Vector3(-15, 0, 0);
            lab.effectStyle = UILabel.Effect.None;
            rankbg.spriteName = "btn8";
			lab.color = new Color(0.23529412f, 0.39215687f, 0.43137255f);
            rankMsgList.Add(rankbg);
        }
        // Header bar holding four column titles at x −246, −110, 63 and 226. careerLab and RankLab
        // are kept in fields because SendRankList rewrites their text for each board.
        UISprite ReadMeBG = UICreate.createUISprite(content, "board1", 544, 17, null);
        ReadMeBG.SetDimensions(600, 48);
        ReadMeBG.depth = abv.depth + 2;
        UILabel lab1 = UICreate.createLabelType(ReadMeBG.gameObject, LanUtil.getValue(201002), 127, -246, 0, 1, 1);
        lab1.fontSize = 24;
        lab1.effectStyle = UILabel.Effect.None;
        UILabel lab2 = UICreate.createLabelType(ReadMeBG.gameObject, LanUtil.getValue(201003), 127, -110, 0, 1, 1);
        lab2.fontSize = 24;
        lab2.effectStyle = UILabel.Effect.None;
        careerLab = UICreate.createLabelType(ReadMeBG.gameObject, LanUtil.getValue(201004), 127, 63, 0, 1, 1);
        careerLab.fontSize = 24;
        careerLab.effectStyle = UILabel.Effect.None;
        RankLab = UICreate.createLabelType(ReadMeBG.gameObject, LanUtil.getValue(201005), 127, 226, 0, 1, 1);
        RankLab.fontSize = 24;
        RankLab.effectStyle = UILabel.Effect.None;
        RankLab.pivot = UIWidget.Pivot.Center;

        // Vertical divider at x 235 that separates the tab column from the ranked list.
        UISprite jiangeLeft = UICreate.createUISprite(content, "window_jiange", 235, -208);
        jiangeLeft.SetDimensions(20, 495);
        jiangeLeft.depth = abv.depth + 1;

        // Bottom-right "my rank" caption. Its child label rank starts with text 201007, the same
        // text used when the player is not on the board.
        UILabel myRank = UICreate.createLabel(content, LanUtil.getValue(201006), 671, -488, 100, 30, 24);
        myRank.fontSize = 24;
        myRank.color = color1;
        myRank.effectStyle = UILabel.Effect.None;
        rank = UICreate.createLabel(myRank.gameObject, LanUtil.getValue(201007), 110, 0, 100, 30, 24);
        rank.color = color1;
        rank.effectStyle = UILabel.Effect.None;

        UILabel tip = UICreate.createLabel(content, LanUtil.getValue("201001"), 15, -488, 100, 30, 24);
        tip.color = color1;
        tip.effectStyle = UILabel.Effect.None;
        // Requests the initial board and styles its tab, after every label SendRankList writes to
        // has been created.
        SendRankList(RankID);
        setBglistbgActive(false);
	}

    /// <summary>
    /// Recovers the board id from the clicked tab's name, so tab 5 gives (RankTypeMenu)5. Clicking
    /// the tab that is already selected requests that board again.
    /// </summary>
    void RankClick(GameObject go)
    {
        RankID = (RankTypeMenu)int.Parse(go.name);
        SendRankList(RankID);
    }

    /// <summary>
    /// The header text and the notification use the RankID field, while the highlight compares
    /// against type. Every caller passes RankID, so the two agree.
    /// </summary>
    private void SendRankList(RankTypeMenu type)
    {
        RankLab.text = menuDic[(int)RankID].rankMsg;
        careerLab.text = menuDic[(int)RankID].rankType;
        for (int i = 0; i < rankMsgList.Count; i++)
        {
            // Compares tab names with the id as text; for type 2 only the tab named "2" gets
            // sprite btn7 and a brown label, and every other tab is reset to btn8 and the default
            // colour.
            if (rankMsgList[i].name == ((int)type).ToString())
            {
                rankMsgList[i].spriteName = "btn7";
                rankMsgList[i].GetComponentInChildren<UILabel>().color = new Color(0.50980395f, 0.27450982f, 0.039215688f);
            }
            else
            {
                rankMsgList[i].spriteName = "btn8";
                rankMsgList[i].GetComponentInChildren<UILabel>().color = new Color(0.23529412f, 0.39215687f, 0.43137255f);
            }
        }
        // Sends only the board id as the notification body. The ranked rows arrive later through
        // the Set…Data methods below.
        AppFacade.getInstance().SendNotification("sGetRankAttackList", (int)RankID);
        // Only the last group of six boards has an effect. It moves the tab panel up by 388 and
        // shifts clipOffset down by the same 388, which scrolls the tab list while the visible
        // window stays in place. This brings lower tabs into view. Other boards keep the current
        // scroll position.
        switch (RankID)
        {
            case RankTypeMenu.RankCE:
                break;
            case RankTypeMenu.RankLv:
                break;
            case RankTypeMenu.RankRide:
                break;
            case RankTypeMenu.RankPet:
                break;
            case RankTypeMenu.RankEquipStrong:
                break;
            case RankTypeMenu.RankFaYin:
                break;
            case RankTypeMenu.RankArtifact:
                break;
            case RankTypeMenu.RankOffLineExp:
            case RankTypeMenu.RankEquipInlay:
            case RankTypeMenu.RankWingCE:
            case RankTypeMenu.RankSkyStair:
            case RankTypeMenu.RankTodayDiamond:
            case RankTypeMenu.RankGirdGod:
                panel.transform.localPosition = new Vector3(0f, 388f, 0f);
                panel.clipOffset = new Vector2(0f, -388f);
                break;
        }
    }

    /// <summary>
    /// The mediator is looked up by the string "RankingMediator", so the string must match the name
    /// it was registered under, or the mediator stays registered after the window is destroyed.
    /// </summary>
    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator("RankingMediator");
        base.destroy();
    }
    /// <summary>
    /// Latest combat-power payload; SetCEList reads it on every step, so a new payload replaces it
    /// for any later restart.
    /// </summary>
    msg.RankCEList data_Ce;
    /// <summary>
    /// The as-cast returns null for any other message type, and SetCEList then throws when it reads
    /// data_Ce.list. StopAllCoroutines first cancels a builder that is still filling the previous
    /// board, so two builders never write rows or the rank label at the same time. StartCoroutine
    /// by string needs the exact method name, and a rename fails only at runtime.
    /// </summary>
    public void setAttackDatas(object obj)
    {
        data_Ce = obj as msg.RankCEList;
        StopAllCoroutines();
        StartCoroutine("SetCEList");
    }

    /// <summary>
    /// The other list builders below follow the same pattern. Row i is placed at y = −i × 62, so
    /// the fourth row (i = 3) sits at −186. Each row gets a 605 by 60 collider for clicks and
    /// drags, a RankUtil given the entry's human, and a medal or number from SetDragScrollView.
    /// </summary>
    private IEnumerator SetCEList()
    {
        // This local is the row container returned by SetScrollView, not the contentScrollView
        // field.
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < data_Ce.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            RankItem.AddComponent<RankUtil>().setData(data_Ce.list[i].human, null);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            // When the local player's role id matches a row, the "my rank" text uses the server's
            // index for that entry, not the row position.
            if (PlayerData.getInstance().data.roleId == data_Ce.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), data_Ce.list[i].index);
            }
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            UILabel msgLa;
            // Values above 9999 are divided by 10000 and rounded to two decimals before the unit
            // text 103022 is added. 123456 becomes 12.35 followed by that unit, and 9999 is shown
            // as is.
            if (data_Ce.list[i].ce > 9999)
            {
                msgLa = UICreate.createLabel(msgSp.gameObject, Math.Round(data_Ce.list[i].ce / 10000.0, 2) + LanUtil.getValue(103022), 0, 0, 100, 30,20);
            }
            else
            {
                msgLa = UICreate.createLabel(msgSp.gameObject, data_Ce.list[i].ce + "", 0, 0, 100, 30, 20);
            }
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            // The wait yields after every row, so rows appear over successive frames instead of in
            // one long frame.
            yield return new WaitForSeconds(0.01f);
        }
        // Also covers an empty list: with no rows the flag stays false and the default text is
        // restored.
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }

    /// <summary>
    /// Positions 0, 1 and 2 get medal sprites 1 to 3 at x −250. Every later row gets a number label
    /// of i + 1, so i = 3 shows "4". The number comes from the loop position, not from the server's
    /// index.
    /// </summary>
    void SetDragScrollView(int i, GameObject bgUtil,GameObject parent)
    {
        if (i == 0)
        {
            UICreate.createUISprite(bgUtil.gameObject, "iconx_paihang1", -250, 0).SetDimensions(52, 47);
        }
        else if (i == 1)
        {
            UICreate.createUISprite(bgUtil.gameObject, "iconx_paihang2", -250, 0).SetDimensions(52, 47);
        }
        else if (i == 2)
        {
            UICreate.createUISprite(bgUtil.gameObject, "iconx_paihang3", -250, 0).SetDimensions(52, 47);
        }
        else
        {
            UILabel rankNum = UICreate.createLabel(parent, (i + 1).ToString(), -260, 0, 100, 30, 30);
            rankNum.color = color1;
            rankNum.effectStyle = UILabel.Effect.None;
        }
        // bgUtil sits at the row origin, so the separator lands at y −30, the bottom edge of a
        // 60-high row within the 62-unit spacing.
        UISprite lina = UICreate.createUISprite(parent, "Line", 0, 0);
        lina.transform.localPosition = new Vector3(0, bgUtil.transform.localPosition.y - 30);
		lina.SetDimensions(650, 7);
        // Lets a drag on the row scroll the list. It relies on the BoxCollider that every builder
        // adds to the row before calling this method.
        parent.gameObject.AddComponent<UIDragScrollView>();
    }

    /// <summary>
    /// Coroutines are stopped before the view is destroyed, so no builder keeps adding rows to a
    /// destroyed parent. The empty-list label is created on the first call and only re-shown after
    /// that. The "my rank" text is reset as well.
    /// </summary>
    public void removeGrid()
    {
        StopAllCoroutines();
        if (contentScrollView != null)
        {
            GameObject.Destroy(contentScrollView.gameObject);
        }
        if (label == null)
        {
            label = UICreate.createLabel(leftBG.gameObject, LanUtil.getValue(201015), 290, 0, 100, 30, 30);
            label.transform.localPosition = new Vector3(-30, 0, 0);
            label.color = color1;
            label.effectStyle = UILabel.Effect.None;
        }
        else
        {
            label.gameObject.SetActive(true);
        }
        rank.text = LanUtil.getValue(201007);
    }

    /// <summary>
    /// Empty-list message shown by removeGrid. SetScrollView destroys it, and because of Unity's
    /// null comparison for destroyed objects, the next removeGrid call creates it again.
    /// </summary>
    UILabel label;
    /// <summary>
    /// Fully replaces the right-hand list. It destroys the empty-list label and any previous scroll
    /// view, then creates a vertical scroll view whose panel sits one depth above the window. The
    /// panel is soft-clipped to 610 by 450 around (165, −137). The returned child at (160, 55) is
    /// the container that rows are placed under.
    /// </summary>
    private GameObject SetScrollView()
    {
        if (label != null)
        {
            GameObject.Destroy(label.gameObject);
        }
        if (contentScrollView != null)
        {
            GameObject.Destroy(contentScrollView.gameObject);
        }
        contentScrollView = UICreate.createGameObject(content, 385, -93).AddComponent<UIScrollView>();
        contentScrollView.name = "contentScrollView";
        UIPanel fanwei1 = contentScrollView.GetComponent<UIPanel>();
        fanwei1.depth = getParentDepth() + 1;
        fanwei1.clipping = UIDrawCall.Clipping.SoftClip;
        contentScrollView.movement = UIScrollView.Movement.Vertical;
        fanwei1.baseClipRegion = new Vector4(165f, -137f, 610f, 450f);

        GameObject child = UICreate.createGameObject(contentScrollView.gameObject, 160, 55);
        return child;
    }

    /// <summary>
    /// Level board: same flow as SetCEList, but the value column text comes from ChangeoccManager
    /// using both the entry's level and its human.occ.
    /// </summary>
    msg.RankLvlList data_PlayerLv;
    public void setLevelDatas(object obj)
    {
        data_PlayerLv = obj as msg.RankLvlList;
        StopAllCoroutines();
        StartCoroutine("SetLvList");
    }
    private IEnumerator SetLvList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < data_PlayerLv.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            RankItem.AddComponent<RankUtil>().setData(data_PlayerLv.list[i].human, null);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            // The 265 x offset passed here is overridden two lines later, when the label is
            // centred on msgSp.
            UILabel msgLa = UICreate.createLabel(msgSp.gameObject, ChangeoccManager.GetInstance().GetLevellabbylvocc(data_PlayerLv.list[i].lvl , data_PlayerLv.list[i].human.occ), 265, 0, 100, 30, 20);
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == data_PlayerLv.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), data_PlayerLv.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }
    /// <summary>
    /// Ride board: the value column shows the grade-and-level text built by GetRideMsg.
    /// </summary>
    msg.RankRideList data_Ride;
    public void SetZuoQiData(object obj)
    {
        data_Ride = obj as msg.RankRideList;
        StopAllCoroutines();
        StartCoroutine("SetRideList");
    }
    private IEnumerator SetRideList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < data_Ride.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            RankItem.AddComponent<RankUtil>().setData(data_Ride.list[i].human, null);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            string msgLabSF = GetRideMsg(data_Ride.list[i]);
            UILabel msgLa = UICreate.createLabel(msgSp.gameObject, msgLabSF, 0, 0, 100, 30, 20);
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == data_Ride.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), data_Ride.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }

    /// <summary>
    /// Maps the ride grade to a text key: 161141 to 161150 for common through saint, then 201016
    /// and 201017 for the last two grades. Any other grade leaves the prefix empty. Level and
    /// suffix 201018 are always appended, so a common ride at level 5 gives text(161141) + "5" +
    /// text(201018).
    /// </summary>
    string GetRideMsg(msg.RankRide ride)
    {
        string str = "";
        switch (ride.grade)
        {
            case (int)Ride_grade.common:
                str = LanUtil.getValue(161141);
                break;
            case (int)Ride_grade.superiority:
                str = LanUtil.getValue(161142);
                break;
            case (int)Ride_grade.excellent:
                str = LanUtil.getValue(161143);
                break;
            case (int)Ride_grade.excepiton:
                str = LanUtil.getValue(161144);
                break;
            case (int)Ride_grade.rare:
                str = LanUtil.getValue(161145);
                break;
            case (int)Ride_grade.epic:
                str = LanUtil.getValue(161146);
                break;
            case (int)Ride_grade.splendid:
                str = LanUtil.getValue(161147);
                break;
            case (int)Ride_grade.lagend:
                str = LanUtil.getValue(161148);
                break;
            case (int)Ride_grade.myth:
                str = LanUtil.getValue(161149);
                break;
            case (int)Ride_grade.saint:
                str = LanUtil.getValue(161150);
                break;
            case (int)Ride_grade.phantom:
                str = LanUtil.getValue(201016);
                break;
            case (int)Ride_grade.ghost:
                str = LanUtil.getValue(201017);
                break;
        }

        str += ride.lvl + LanUtil.getValue(201018);

        return str;
    }

    /// <summary>
    /// Pet board: the ack value uses the same above-9999 abbreviation as combat power.
    /// </summary>
    msg.RankPetList data_Pet;
    public void SetfaqiData(object obj)
    {
        data_Pet = obj as msg.RankPetList;
        StopAllCoroutines();
        StartCoroutine("SetPetList");
    }
    private IEnumerator SetPetList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < data_Pet.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            RankItem.AddComponent<RankUtil>().setData(data_Pet.list[i].human, null);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            UILabel msgLa;
            if (data_Pet.list[i].ack > 9999)
            {
                msgLa = UICreate.createLabel(msgSp.gameObject, Math.Round(data_Pet.list[i].ack / 10000.0, 2) + LanUtil.getValue(103022), 265, 0, 100, 30, 20);
            }
            else
            {
                msgLa = UICreate.createLabel(msgSp.gameObject, data_Pet.list[i].ack + "", 265, 0, 100, 30, 20);
            }
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == data_Pet.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), data_Pet.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }
    /// <summary>
    /// Offline experience board, built with the same row flow; its field is named data_Online and
    /// its coroutine is "SetOnlineList".
    /// </summary>
    msg.RankOfflineList data_Online;
    public void SetOffLineData(object obj)
    {
        data_Online = obj as msg.RankOfflineList;
        StopAllCoroutines();
        StartCoroutine("SetOnlineList");
    }
    private IEnumerator SetOnlineList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < data_Online.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            RankItem.AddComponent<RankUtil>().setData(data_Online.list[i].human, null);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            string contrl = "";
            // Three display tiers. At 100000000 or more the value is divided by 1e8 with unit
            // 103023, so 250000000 gives 2.5. At 10000 or more it is divided by 1e4 with unit
            // 103022, so 56789 gives 5.68. Smaller values are shown unchanged.
            if (data_Online.list[i].exp >= 100000000)
            {
                contrl = System.Math.Round(data_Online.list[i].exp / 100000000.0 , 2) + LanUtil.getValue(103023);
            }
            else if (data_Online.list[i].exp >= 10000)
            {
                contrl = Math.Round(data_Online.list[i].exp / 10000.0, 2) + LanUtil.getValue(103022);
            }
            else
            {
                contrl = data_Online.list[i].exp.ToString();
            }
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            UILabel msgLa = UICreate.createLabel(msgSp.gameObject, contrl, 0, 0, 100, 30, 20);
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == data_Online.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), data_Online.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }
    /// <summary>
    /// FaYin board: the value column shows the entry's level as a plain number.
    /// </summary>
    msg.RankFayinLevelList data_Fayin;
    public void SetFaYinData(object obj)
    {
        data_Fayin = obj as msg.RankFayinLevelList;
        StopAllCoroutines();
        StartCoroutine("SetFaYinList");
    }
    private IEnumerator SetFaYinList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < data_Fayin.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            RankItem.AddComponent<RankUtil>().setData(data_Fayin.list[i].human, null);
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            UILabel msgLa = UICreate.createLabel(msgSp.gameObject, data_Fayin.list[i].level.ToString(), 0, 0, 100, 30, 20);
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == data_Fayin.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), data_Fayin.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }

    /// <summary>
    /// Gem board, stored under its own field: the value column shows the entry's level as a plain
    /// number.
    /// </summary>
    msg.RankGemList data_Gem;
    public void SetGemData(object obj)
    {
        data_Gem = obj as msg.RankGemList;
        StopAllCoroutines();
        StartCoroutine("SetGemList");
    }
    private IEnumerator SetGemList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < data_Gem.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            RankItem.AddComponent<RankUtil>().setData(data_Gem.list[i].human, null);
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            UILabel msgLa = UICreate.createLabel(msgSp.gameObject, data_Gem.list[i].level.ToString(), 0, 0, 100, 30, 20);
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == data_Gem.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), data_Gem.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }
    /// <summary>
    /// Strong board, stored under its own field: the value column shows the entry's level as a
    /// plain number.
    /// </summary>
    msg.RankStrongList data_Strong;
    public void SetStrongData(object obj)
    {
        data_Strong = obj as msg.RankStrongList;
        StopAllCoroutines();
        StartCoroutine("SetStrongList");
    }
    private IEnumerator SetStrongList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < data_Strong.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            RankItem.AddComponent<RankUtil>().setData(data_Strong.list[i].human, null);
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            UILabel msgLa = UICreate.createLabel(msgSp.gameObject, data_Strong.list[i].level.ToString(), 0, 0, 100, 30, 20);
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == data_Strong.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), data_Strong.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }
    /// <summary>
    /// Shenbing board, stored under its own field: the value column shows the entry's level as a
    /// plain number.
    /// </summary>
    msg.RankShenbingLevelList data_Shenbing;
    public void SetShenBingData(object obj)
    {
        data_Shenbing = obj as msg.RankShenbingLevelList;
        StopAllCoroutines();
        StartCoroutine("SetShenbingList");
    }
    private IEnumerator SetShenbingList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < data_Shenbing.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            RankItem.AddComponent<RankUtil>().setData(data_Shenbing.list[i].human, null);
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            UILabel msgLa = UICreate.createLabel(msgSp.gameObject, data_Shenbing.list[i].level.ToString(), 0, 0, 100, 30, 20);
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == data_Shenbing.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), data_Shenbing.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }

    /// <summary>
    /// Wing board: the ce value is shown raw, without the 10000 abbreviation that SetCEList
    /// applies.
    /// </summary>
    msg.RankWingCEList data_Wing;
    public void SetWingCEData(object obj)
    {
        data_Wing = obj as msg.RankWingCEList;
        StopAllCoroutines();
        StartCoroutine("SetWingList");
    }
    private IEnumerator SetWingList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < data_Wing.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            RankItem.AddComponent<RankUtil>().setData(data_Wing.list[i].human, null);
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            UILabel msgLa = UICreate.createLabel(msgSp.gameObject, data_Wing.list[i].ce.ToString(), 0, 0, 100, 30, 20);
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == data_Wing.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), data_Wing.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }
    /// <summary>
    /// Cross-server PvP score board. It is the only builder that passes a second argument, the
    /// entry's gradeName, to RankUtil.setData; the others pass null.
    /// </summary>
    msg.RankCrosspvpScoreList _data_CrosspvpScore;
    internal void SetTiantiData(object data)
    {
        _data_CrosspvpScore = data as msg.RankCrosspvpScoreList;
        StopAllCoroutines();
        StartCoroutine("SetTiantiList");
    }
    private IEnumerator SetTiantiList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < _data_CrosspvpScore.list.Count; i++)
        {
         
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            RankItem.AddComponent<RankUtil>().setData(_data_CrosspvpScore.list[i].human, _data_CrosspvpScore.list[i].gradeName);
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            UILabel msgLa = UICreate.createLabel(msgSp.gameObject, _data_CrosspvpScore.list[i].score.ToString(), 0, 0, 100, 30, 20);
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == _data_CrosspvpScore.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), _data_CrosspvpScore.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }
    /// <summary>
    /// Today's diamond board: players and positions are listed, but the value column always shows
    /// the fixed "— —" text.
    /// </summary>
    msg.RankTodayDiamondList diamon_data;
    internal void SetDiamondData(object body)
    {
        diamon_data = body as msg.RankTodayDiamondList;
        StopAllCoroutines();
        StartCoroutine("SetDiamonList");
    }
    private IEnumerator SetDiamonList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < diamon_data.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            RankItem.AddComponent<RankUtil>().setData(diamon_data.list[i].human, null);
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            UILabel msgLa = UICreate.createLabel(msgSp.gameObject,"— —", 0, 0, 100, 30, 20);
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == diamon_data.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), diamon_data.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }
    /// <summary>
    /// Girl-god combat board: the ce value is shown raw, with no abbreviation.
    /// </summary>
    msg.RankGirlGodCEList girlData;
    internal void SetGirlListData(object body)
    {
        girlData = body as msg.RankGirlGodCEList;
        StopAllCoroutines();
        StartCoroutine("SetGirlList");
    }
    private IEnumerator SetGirlList()
    {
        GameObject contentScrollView = SetScrollView();
        bool flasg = false;
        for (int i = 0; i < girlData.list.Count; i++)
        {
            GameObject RankItem = UICreate.createGameObject(contentScrollView, 0, -i * 62);
            RankItem.AddComponent<BoxCollider>().size = new Vector2(605, 60f);
            GameObject rankIconBgGO = UICreate.createGameObject(RankItem, 0, 0);
            SetDragScrollView(i, rankIconBgGO, RankItem);
            RankItem.AddComponent<RankUtil>().setData(girlData.list[i].human, null);
            GameObject msgSp = UICreate.createGameObject(RankItem, 223, 0);
            UILabel msgLa = UICreate.createLabel(msgSp.gameObject, girlData.list[i].ce.ToString(), 0, 0, 100, 30, 20);
            msgLa.pivot = UIWidget.Pivot.Center;
            msgLa.transform.localPosition = Vector2.zero;
            msgLa.color = color1;
            msgLa.effectStyle = UILabel.Effect.None;
            if (PlayerData.getInstance().data.roleId == girlData.list[i].human.objId)
            {
                flasg = true;
                rank.text = string.Format(LanUtil.getValue(201014), girlData.list[i].index);
            }
            yield return new WaitForSeconds(0.01f);
        }
        if (!flasg)
        {
            rank.text = LanUtil.getValue(201007);
        }
    }
}
