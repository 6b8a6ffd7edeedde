/*
 * Builds the window for choosing items to decompose, keeps the choices in FayinDecomposeManager
 * and sends the decompose request through the facade. OnStart loads the manager's selection data,
 * builds the widgets, registers the mediator and then fills the bag list. The quality checkboxes
 * and each list cell write into the manager, and UpdateRecycleExp reads the total gain back to
 * show it next to the current telvarelHua count. The decompose button plays cell and star effects,
 * shows the shade and sends sFayinDecompose. UpdateData and TanFenJieSay are public for outside
 * callers, and destroy removes the mediator and any star effect still alive.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class FayinDecomposeWindow : Window
{
    private bool isComplete = false;
    /// <summary>
    /// Base depth copied from abu.depth in InitUI; the board, bag image and strip behind the labels
    /// are drawn one above it.
    /// </summary>
    private int deth=0;

    //数据-------------------
    private FayinDecomposeMediator fayinDecomposeMediator;

    private LuaButtonList buttonList;

    private AssemblyCSharp.DragList draglist;

    private CheckBox[] checkBoxs;
    private UILabel labJinghua;
    private UILabel labCanGetJ;
    private Button btnDecompose;
    private GameObject m_goShade;
    private UIAtlasImage jinghua;

    /// <summary>
    /// Removes the mediator before the base teardown so it stops receiving notifications for a
    /// dismantled window, and destroys any star effect still waiting for its timed removal.
    /// </summary>
    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator("FayinDecomposeMediator");

        DestroyEffect2();

        base.destroy();
    }

    public override void onClose(GameObject gameobject)
    {
        base.onClose(gameobject);
        FuBenManager.getInstance().isFailPopUpStop = false;
    }

    /// <summary>
    /// Order matters: the manager's selection data must exist before InitUI because the checkboxes
    /// read IsDecomposeQuality, and UpdateData needs the labels and drag list that InitUI creates.
    /// </summary>
    protected override void OnStart()
    {
        FayinDecomposeManager.GetIntance().InitDecomposeData();
        InitUI();
        fayinDecomposeMediator = new FayinDecomposeMediator(this);
        AppFacade.getInstance().RegisterMediator(fayinDecomposeMediator);
        UpdateData();
    }

    protected void InitUI()
    {
        // deth has to be read here, before any widget below takes its depth from it.
        deth = abu.depth;
        setSize(1000, 524);
        gameObject.name = "FayinDecomposeWindow";

        m_lineGo = new List<GameObject>();

        buttonList = UICreate.create<LuaButtonList>(content, -140, 30);
        buttonList.setType(21, "FayinDecomposeWindow", "ButtonSwitch");

        //总背景块
        var board = UICreate.createUISprite(content, "board2", 500, -233);
        board.SetDimensions(952, 434);
        board.depth = deth + 1;

        GameObject go = UICreate.createGameObject(content, 793, -233);

        var slot = UICreate.createUISprite(content, "window_jiange", 575, -231);
        slot.SetDimensions(78, 428);
        slot.depth = 6;

        Image imgBagBg = UICreate.createImage(go.gameObject, UrlManager.GetImagesPath("bg/fayinBall.png"), 0, 61, 363, 275);
        imgBagBg.setDepth(deth + 1);
        imgBagBg.setEnable(false, false);

        UISprite bg = UICreate.createUISprite(go.gameObject, "board2", 0, -110);
        bg.depth = deth + 1;
        bg.SetDimensions(360, 50);

        // Horizontal drag list of FayinDecomposeRow cells 160 by 150; each row receives one group
        // of up to four items from UpdateBagData.
        draglist = new DragList(content, new Vector4(223, -118.8f, 613, 410), DragList.Horizontal, "dragList");
        draglist.setLocation(86, -120, 0);
        draglist.setCell<FayinDecomposeRow>(160, 150, 1, 1, 0);
        draglist.setBarVisible(false);
        draglist.depth = PopupUtil.getNewDepth();
        draglist.isNeedRePostion = true;
        // The hook is static, so cell clicks go to whichever window assigned it last.
        FayinDecomposeCell.OnClick = SelectFayin;
        // onComplete hides the shade once the list reports completion.
        draglist.onComplete = onComplete;

        FayinDecomposeCell.OnClick = SelectFayin;

        // labJinghua shows the current total; labCanGetJ and the jinghua icon are its children and
        // UpdateRecycleExp places them from its width.
        labJinghua = UICreate.createLabelType(go.gameObject, "0", 107, -56, -111, 1, 1, 26);
        labJinghua.overflowMethod = UILabel.Overflow.ShrinkContent;
        labJinghua.pivot = UIWidget.Pivot.BottomRight;

        labCanGetJ = UICreate.createLabelType(labJinghua.gameObject, "0", 107, 10, -111, 1, 1, 26);
        labCanGetJ.overflowMethod = UILabel.Overflow.ShrinkContent;
        labCanGetJ.pivot = UIWidget.Pivot.BottomRight;

        jinghua = UICreate.createUIAtlasImage(labJinghua.gameObject, UrlManager.ModuleAtlasPath("fayin", "fayin_jinghua"), 136, -111, 30, 36);
        jinghua.setPivot(UIWidget.Pivot.BottomRight);

        var lableHint = UICreate.createLabelType(go.gameObject, LanUtil.getValue(310365), 107, -369, -111, 300, 30, 26);
        lableHint.alignment = NGUIText.Alignment.Right;
        lableHint.effectStyle = UILabel.Effect.None;

        var popLable = UICreate.createLabelType(go.gameObject, LanUtil.getValue("151021"), 116, -121, -179, 305, 100, 20);
        popLable.spacingY = 10;
        popLable.effectStyle = UILabel.Effect.None;

        btnDecompose = UICreate.createButton(content, LanUtil.getValue("151022"), 795, -482, 153, 55, 28);
        btnDecompose.gameObject.name = "BtnDecompose";
        btnDecompose.effectStyle(UILabel.Effect.None, Color.white);
        btnDecompose.onClick = OnBtnClick;
        btnDecompose.styleName = "ButtonOrange";

        //legend
        GameObject goLegend = UICreate.createGameObject(content, 393, -483, 0);

        // Four quality filters are laid out right to left, 120 units apart. Each checkbox is named
        // by its index so OnSelect can turn the name back into a quality, and each starts from the
        // manager's saved state.
        checkBoxs = new CheckBox[4];
        for (int i = 0; i < checkBoxs.Length; i++)
        {
            checkBoxs[i] = UICreate.createCheckBox(goLegend, LanUtil.getValue(151000 + i), (-120 * i), 0);
            checkBoxs[i].onSelect = OnSelect;
            checkBoxs[i].transform.name = i.ToString();
            checkBoxs[i].Selected = FayinDecomposeManager.GetIntance().IsDecomposeQuality(i + 1);
        }

        // Transparent shade on a panel 25 above the parent depth, with an 870 by 75 collider over
        // the checkbox row. It starts active, onComplete hides it, and OnBtnClick shows it again
        // when a request is sent.
        m_goShade = UICreate.createGameObject(goLegend, 52, -3.4f);
        m_goShade.AddComponent<UIPanel>().depth = getParentDepth() + 25;
        m_goShade.AddComponent<BoxCollider>().size = new Vector3(870, 75, 0);
        UISprite spShade = UICreate.createUISprite(m_goShade, "board9", 0, 0);
        spShade.color = new Color(0, 0, 0, 0);
        m_goShade.gameObject.SetActive(true);
        UICreate.createEffect(go.gameObject, UrlManager.ModelPath("GUI_faying_liuguang", "effects/mainUI"), -315, 4, -2);

    }

    private void onComplete(GameObject go)
    {
        isComplete = true;
        m_goShade.gameObject.SetActive(false);
    }

    /// <summary>
    /// Called by a cell when an item is toggled. addNum is not used; the gain label is recomputed
    /// from the manager's whole selection.
    /// </summary>
    private void SelectFayin(bool isSelected, FayinVO fayinVO, double addNum)
    {
        if (isSelected)
            FayinDecomposeManager.GetIntance().AddDecompose(fayinVO);
        else
            FayinDecomposeManager.GetIntance().RemoveDecompose(fayinVO);

        UpdateRecycleExp();
    }

    /// <summary>
    /// Reads the total gain from the manager and lays out the "+N" label and the icon after
    /// labJinghua. With no gain the label is hidden and the icon sits at labJinghua's width plus
    /// 55. Otherwise, with labJinghua 40 wide, a gain of 12.7 shows "+12" because the int cast
    /// truncates, at x 45; if that label is 30 wide, the icon goes to 40 + 30 + 60 = 130.
    /// </summary>
    private void UpdateRecycleExp()
    {
        canGetCount = FayinDecomposeManager.GetIntance().GetRecycleExp();
        if (labCanGetJ != null)
        {
            if (canGetCount <= 0)
            {
                labCanGetJ.gameObject.SetActive(false);
                jinghua.transform.localPosition = new Vector3(labJinghua.width + 55, 0);
            }
            else {
                labCanGetJ.gameObject.SetActive(true);
                labCanGetJ.text = string.Format("{0}{1}", "+", ((int)canGetCount).ToString());
                labCanGetJ.transform.localPosition = new Vector3(labJinghua.width + 5, 0);
                jinghua.transform.localPosition = new Vector3(labJinghua.width + labCanGetJ.width + 60, 0);
            }
        }
    }

    /// <summary>
    /// Checkbox i maps to quality i+1, so the checkbox named "2" sets quality 3. After the manager
    /// saves it, every existing row is told through DecomposeQualityChange.
    /// </summary>
    private void OnSelect(CheckBox go, bool state)
    {
        string name = go.transform.name;
        int quality = int.Parse(name) + 1;
        FayinDecomposeManager.GetIntance().SetDecomposeQuality(quality, state);

        List<ListCell> cells = draglist.getTileList.cellList;
        // Returns before the loop when the list has no cell list yet.
        if (cells == null)
            return;

        for (int i = 0; i < cells.Count; i++)
        {
            FayinDecomposeRow row = cells[i] as FayinDecomposeRow;
            row.DecomposeQualityChange();
        }
    }

    /// <summary>
    /// An empty selection only shows a floating message and sends nothing.
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        string name = go.transform.name;
        if (name == "BtnDecompose")
        {
            List<string> uuids = FayinDecomposeManager.GetIntance().GetDecomposeUuid();
            if (uuids.Count == 0)
            {
                FloatTextControl.Show(LanUtil.getValue(151010));
            }
            else
            {
                // Only rows whose position is visible inside their parent panel play the cell
                // effect, so rows scrolled out of view skip it.
                List<ListCell> cells = draglist.getTileList.cellList;
                for (int i = 0; i < cells.Count; i++)
                {
                    FayinDecomposeRow row = cells[i] as FayinDecomposeRow;
                    UIPanel panel = NGUITools.FindInParents<UIPanel>(row.transform);
                    bool isVisible = panel.IsVisible(row.transform.position);
                    if (isVisible)
                        row.PlayDecomposeEffect();
                }

                // Cancelling first keeps repeated clicks from queuing several star effects. The
                // star effect starts 0.4 seconds after the cell effects.
                CancelInvoke("PlayDecomposeEffect2");
                Invoke("PlayDecomposeEffect2", 0.4f);

                ResolveFayin msgA = new ResolveFayin();
                msgA.uuids = uuids;
                // The gain shown now is kept in oleTelvarel for TanFenJieSay, because a later
                // UpdateTelvarelHua resets canGetCount to 0.
                m_goShade.gameObject.SetActive(true);
                oleTelvarel = canGetCount;
                AppFacade.getInstance().SendNotification("sFayinDecompose", msgA);
            }
        }
    }

    /// <summary>
    /// Plays the decompose effect over the window; LoadFnish adjusts its render queue once it has
    /// loaded.
    /// </summary>
    public void PlayResolveFayinEffect()
    {
        UICreate.createEffect(content, UrlManager.ModelPath("GUI_fenjie", "effects/mainUI"), 800, -200, -500, LoadFnish);
    }

    public void LoadFnish(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3590);
    }

    public GameObject m_diLineGo;//底部的小竖线
    List<GameObject> m_lineGo;//存储已合成的线

    private double canGetCount = 0;

    private UIEffect effect2;

    /// <summary>
    /// Refreshes the totals before the list, and UpdateTelvarelHua also clears the pending gain
    /// display.
    /// </summary>
    public void UpdateData()
    {
        UpdateTelvarelHua();
        UpdateBagData();
    }

    /// <summary>
    /// Re-syncs the manager's selection, sorts the bag with ToCompare and cuts it into rows of
    /// four. Ten items give rows of 4, 4 and 2, and an empty bag gives no rows. The red point state
    /// is true whenever the bag holds any item.
    /// </summary>
    public void UpdateBagData()
    {
        //刷新选中的数据
        FayinDecomposeManager.GetIntance().UpdateDecomposeData();

        List<FayinVO> vo = FayinManager.GetInstance().bagData.GetData();

        if (vo.Count > 1)
        {
            vo.Sort(ToCompare);
        }

        List<List<FayinVO>> list = new List<List<FayinVO>>();
        List<FayinVO> rlist = new List<FayinVO>();
        for (int i = 0; i < vo.Count; i++)
        {
            FayinVO value = vo[i];
            rlist.Add(value);
            if (rlist.Count == 4 || i == vo.Count - 1)
            {
                list.Add(rlist);
                rlist = new List<FayinVO>();
            }
        }

        draglist.setListData(list.ConvertAll<object>((g) => g));


        UICreate.createRedPoint(content, "fayinFenJie", 9999, 9999);


        bool state = vo.Count > 0;
        RedPointManager.GetInstance().SetState(390, state);
    }

    /// <summary>
    /// Puts every type 1 item after all other types; within the same side, higher quality comes
    /// first, then higher id. A type 2 quality 3 item sorts before a type 1 quality 5 item, and two
    /// type 2 quality 4 items with ids 7 and 9 sort as 9 then 7. Items matching on side, quality
    /// and id return 0.
    /// </summary>
    private int ToCompare(FayinVO oneV, FayinVO twoV)
    {
        if (oneV.type == 1)
        {
            if (twoV.type == 1)
            {

                if (oneV.quality > twoV.quality)
                {
                    return -1;
                }
                else if (oneV.quality < twoV.quality)
                {
                    return 1;
                }
                else
                {
                    if (oneV.id > twoV.id)
                    {
                        return -1;
                    }
                    else if (oneV.id < twoV.id)
                    {
                        return 1;
                    }
                    else
                        return 0;
                }

            }
            else
            {
                return 1;
            }
        }
        else
        {
            if (twoV.type == 1)
            {
                return -1;
            }
            else
            {
                if (oneV.quality > twoV.quality)
                {
                    return -1;
                }
                else if (oneV.quality < twoV.quality)
                {
                    return 1;
                }
                else
                {

                    if (oneV.id > twoV.id)
                    {
                        return -1;
                    }
                    else if (oneV.id < twoV.id)
                    {
                        return 1;
                    }
                    else
                        return 0;

                }
            }
        }
    }


    /// <summary>
    /// Shows the current telvarelHua total and clears the pending gain. canGetCount returns to 0,
    /// labCanGetJ is hidden and the icon goes back to width plus 55, the same layout as the empty
    /// case in UpdateRecycleExp.
    /// </summary>
    public void UpdateTelvarelHua()
    {
        double jinghuaCount = FayinManager.GetInstance().telvarelHua;
        labJinghua.text = jinghuaCount.ToString();

        canGetCount = 0;
        labCanGetJ.gameObject.SetActive(false);
        jinghua.transform.localPosition = new Vector3(labJinghua.width + 55, 0);
    }

    private double oleTelvarel =0;
    /// <summary>
    /// Shows the gain saved when the last request was sent, not the current selection.
    /// </summary>
    public void TanFenJieSay() {
        FloatTextControl.Show(string.Format(LanUtil.getValue(151009), oleTelvarel));
    }

    /// <summary>
    /// Replaces any previous star effect and schedules its removal one second later. Cancelling the
    /// pending removal first keeps an older timer from destroying the new effect early.
    /// </summary>
    private void PlayDecomposeEffect2()
    {
        DestroyEffect2();
        effect2 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_fayin_xingguang", "effects/mainUI"), 525, -268, -2);

        CancelInvoke("DestroyEffect2");
        Invoke("DestroyEffect2", 1);
    }

    /// <summary>
    /// Does nothing when effect2 is unset or already destroyed, because Unity's object check is
    /// false in both cases.
    /// </summary>
    private void DestroyEffect2()
    {
        if (effect2)
        {
            GameObject.Destroy(effect2.gameObject);
            effect2 = null;
        }
    }

}
