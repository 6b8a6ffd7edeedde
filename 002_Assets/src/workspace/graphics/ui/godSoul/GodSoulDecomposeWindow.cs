/*
 * Lets the player pick a quality filter, see the god souls of that quality queued for decomposing,
 * and send them as one batch. Choosing a filter loads the souls from GodSoulManager into datas and
 * the drag list, and clicking a cell removes it from datas through the mediator. The experience
 * label shows the current total plus the queued gain. The auto-decompose checkbox only sends its
 * state on to the command layer. When the mediator reports success, the window sends a menuOpen
 * notification naming itself.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class GodSoulDecomposeWindow : SubWindow
{
    private CheckBox checkBox;
    private DragList dragList;
    private UISprite btnArrow;
    private UILabel labExp;
    private UILabel labfilter;
    private GameObject filterList;
    private GameObject filterSelect;
    private string[] filters;
    private string[] selectFilters;
    private List<GodSoulVO> datas;
    private GodSoulDecomposeMediator mediator;

    protected override void OnStart()
    {
        base.OnStart();
        InitUI();
        // The mediator is registered after InitUI, so notifications only arrive once the widgets
        // exist.
        mediator = new GodSoulDecomposeMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
    }

    public void InitUI()
    {
        this.setSize(600, 440);
        this.abt = LanUtil.getValue(LanUtil.getValue(310468));
        updateReaderQ(3400);

        // Dropdown entries, in the same order as the qualities in OnClickSelect: index 0 Orange, 1
        // Purple, 2 Blue, each tinted by its colour tag.
        filters = new string[] { 
            "[ff7800]" + LanUtil.getValue(LanUtil.getValue(310227)),
            "[ff00f5]" + LanUtil.getValue(LanUtil.getValue(310469)), 
            "[00a5ff]" + LanUtil.getValue(LanUtil.getValue(310470)), 
        };

        // Texts shown in the closed dropdown for the chosen entry, in the same order as filters.
        selectFilters = new string[]{
            "[ff7800]" + LanUtil.getValue(LanUtil.getValue(310471)),
            "[ff00f5]" + LanUtil.getValue(LanUtil.getValue(310472)), 
            "[00a5ff]" + LanUtil.getValue(LanUtil.getValue(310473)), 
        };

        UISprite bg = UICreate.createUISprite(content, "window_board", 300, -118);
        // The collider plus the UIDragPanelContents added below let a drag anywhere on the board
        // scroll the list panel.
        bg.gameObject.AddComponent<BoxCollider>();
        bg.autoResizeBoxCollider = true;
        bg.SetDimensions(565, 350);
        bg.depth = -2;

        UISprite desc = UICreate.createUISprite(content, "board2", 300, -263);
        desc.SetDimensions(565, 60);
        desc.depth = 0;

        dragList = new DragList(content, new Vector4(225, -90, 565, 290), DragList.Horizontal, "dragList");
        dragList.isHorizontalPage = false;
		dragList.setCell<GodSoulDecomposeItem>(91, 91, 6, 1);
        dragList.setLocation(73, 0, -2);
        dragList.depth = getParentDepth() + 1;
        dragList.setBarVisible(false);

        UIDragPanelContents contents = bg.gameObject.AddComponent<UIDragPanelContents>();
        contents.draggablePanel = dragList.uiDPanel;
        
        bool autoDecompose = true;
        checkBox = UICreate.createCheckBox(content, "[3c646e]"+LanUtil.getValue(LanUtil.getValue(310474)), 51, -262);
        checkBox.Selected = autoDecompose;
        checkBox.onSelect = OnSelect;

        GameObject consumeBg = UICreate.createGameObject(content, 175, -328);
        UILabel lab1 = UICreate.createLabelType(consumeBg, LanUtil.getValue(LanUtil.getValue(310475)));
        lab1.pivot = UIWidget.Pivot.Left;
        lab1.effectStyle = UILabel.Effect.None;
        UIAtlasImage icon = UICreate.createUIAtlasImage(consumeBg, UrlManager.ModuleAtlasPath("godSoul", "money1"), 70, 0, 28, 29);
        UISprite board2 = UICreate.createUISprite(consumeBg, "board2", 135, 0);
        board2.SetDimensions(180, 35);
        board2.depth = -1;
        // Shows 0 until the first filter selection calls UpdateData.
        labExp = UICreate.createLabelType(consumeBg, "0", 1024, 88, 0, 200, 30);
        labExp.effectStyle = UILabel.Effect.None;

        GameObject helper = UICreate.createGameObject(content, 60, -323);
        // Clicks on the help sprite go to OnBtnClick, which tells it apart from the decompose
        // button by object name.
        UICreate.createUISprite(helper, "shuoming", 0, 0, OnBtnClick);

        Button btnDecompose = UICreate.createButton(content, "[82460a]" + LanUtil.getValue(LanUtil.getValue(310476)), 505, -328, 154, 56);
        btnDecompose.name = "BtnDecompose";
        btnDecompose.setDepth(2);
        btnDecompose.onClick = OnBtnClick;
        btnDecompose.effectStyle(UILabel.Effect.None, Color.white);

        GameObject filter = UICreate.createGameObject(content, 485, -80);
        // Its own panel at parent depth + 2 draws the dropdown above the list, which sits at + 1.
        filter.AddComponent<UIPanel>().depth = getParentDepth() + 2;

        filterList = UICreate.createGameObject(filter, 0, 0);
        filterSelect = UICreate.createGameObject(filter, -20, -180);

        UISprite filterBg = UICreate.createUISprite(filterSelect, "btnsmall_kuang", 2, 0);
        filterBg.SetDimensions(135, 40);

        labfilter = UICreate.createLabelType(filterSelect, "");
        labfilter.effectStyle = UILabel.Effect.None;

        btnArrow = UICreate.createUISprite(filterSelect, "down1", 88, 0, openFilterList);
        // Auto-resize is off so the widened collider set next is kept; shifted 70 units left, it
        // covers the selected label as well as the arrow, so a click anywhere on the box toggles
        // the list.
        btnArrow.autoResizeBoxCollider = false;
        BoxCollider boxCollider = btnArrow.GetComponent<BoxCollider>();
        boxCollider.center = new Vector3(-70, 0, 0);
        boxCollider.size = new Vector3(175, 30);

        UISprite h = UICreate.createUISprite(filterList, "window_bg1", 0, -55);
        h.SetDimensions(170, 185);
        h.depth = -1;

        for (int i = 0; i < filters.Length; i++)
        {
            // Each button's name is its index, which OnClickSelect parses back.
            Button filterBtn = UICreate.createButton(filterList, filters[i], 0, -57 * i, 154, 56);
            filterBtn.name = i.ToString();
            filterBtn.onClick = OnClickSelect;
            filterBtn.effectStyle(UILabel.Effect.None, Color.white);

            // Selecting entry 2 here loads the Blue souls on open and closes the list; it must run
            // after labfilter, btnArrow, dragList and labExp exist, which is why the buttons are
            // made last.
            if (i == 2) OnClickSelect(filterBtn.gameObject);
        }
    }

    void OnClickSelect(GameObject go)
    {
        // go.name holds the index given at creation, 0 to 2.
        int index = int.Parse(go.name);
        labfilter.text = selectFilters[index];

        GodSoulQuality[] querys = new GodSoulQuality[] { GodSoulQuality.Orange, GodSoulQuality.Purple, GodSoulQuality.Blue };
        // The souls of the chosen quality are fetched and then ordered with GodSoulVO.CompareTo.
        datas = GodSoulManager.GetInstance().GetDecompose(querys[index]);
        datas.Sort((left, right) => left.CompareTo(right));

        // Cells hide themselves when clicked, so as many existing cells as there are souls are
        // shown again before the new data is set.
        List<ListCell> cells = dragList.getTileList.cellList;
        for (int i = 0; i < datas.Count; i++)
        {
            if (cells.Count > i) cells[i].gameObject.SetActive(true);
        }

        dragList.setListData(datas.ConvertAll<object>(d => d));
        // Called after every pick, this flips the arrow and hides the list, since the list is open
        // when an entry is clicked.
        openFilterList(btnArrow.gameObject);

        UpdateData();
    }

    //更新经验值显示
    public void UpdateData()
    {
        // Shows the current experience, then appends the sum of expDescompose over datas in the
        // [41ff00] colour; exp 500 with 30 and 20 queued reads 500[41ff00]+50, and with nothing
        // queued the plus part is left off.
        labExp.text = GodSoulManager.GetInstance().exp.ToString();

        long exp = 0;
        if(datas!=null)
        {
            for (int i = 0; i < datas.Count; i++)
            {
                exp += datas[i].expDescompose;
            }
        }
        if(exp>0)
            labExp.text += "[41ff00]+" + exp;
    }

    public void RemoveDecompose(GodSoulVO vo)
    {
        // Does nothing while datas is null.
        if (datas == null) return;
        // Only datas changes; the list widget keeps its data, and the clicked cell has already
        // hidden itself.
        datas.Remove(vo);
        UpdateData();
    }

    void openFilterList(GameObject go)
    {
        // The sprite name doubles as the toggle state: up1 means the list is closed and down1 that
        // it is open, and any other sprite name leaves both unchanged.
        if (btnArrow.spriteName == "up1")
        {
            btnArrow.spriteName = "down1";
            filterList.SetActive(true);
        }
        else if (btnArrow.spriteName == "down1")
        {
            btnArrow.spriteName = "up1";
            filterList.SetActive(false);
        }
    }

    void OnSelect(CheckBox go, bool state)
    {
        // The bool goes as the body of sGodSoulDecomposeAuto, which GodSoulCommand casts to bool
        // for sAutoDecompose.
        AppFacade.getInstance().SendNotification("sGodSoulDecomposeAuto", state);
    }

    void OnBtnClick(GameObject go)
    {
        if (go.name == "shuoming")
        {
            RuleData data = GodSoulUtil.GetRule();
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, data));
        }
        else if (go.name == "BtnDecompose")
        {
            // With nothing queued, a tip is shown and a menuOpen for this window is sent instead
            // of a request.
            if (datas == null || datas.Count == 0)
            {
                FloatTextControl.Show(LanUtil.getValue(LanUtil.getValue(310477)));
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GodSoulDecomposeWindow", 2, 0, null, null));
                return;
            }
            List<string> uuids = new List<string>();
            // The batch is sent as the uuids of all souls left in datas.
            datas.ForEach(d => uuids.Add(d.uuid));

            GodSoulManager.GetInstance().Decompose(uuids, false);
        }
    }

    /// <summary>
    /// 分解成功
    /// </summary>
    public void DecomposeSuccess()
    {
        // Runs on godSoulDecomposeSuccess from the mediator.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GodSoulDecomposeWindow",-1,2));
    }

    void LoadFinish(GameObject go)
    {
        EffectUtil.resetRendererQueue(go.transform);
    }

    public override void destroy()
    {
        // Removes the mediator by the name it registered under and releases the god soul atlas
        // before the base teardown.
        AppFacade.getInstance().RemoveMediator("GodSoulDecomposeMediator");
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("godSoul", "uiatlas"));
        LoadManager.UnloadUnusedAssets();

        base.destroy();
    }
}
