/*
 * A tabbed window with five sub-panels. OnStart requests the atlas, and InitUI runs only from that
 * load callback, where it builds the tabs and panels, applies function locks and selects the
 * starting tab. SetOpenData sets tabIndex and the manager's sub-selection, which InitUI later
 * reads. onChangeBtn switches panels by using each tab button's name as its index.
 * Mediator-forwarded calls such as rUpdateBossList route server data to a specific panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using msg;
using PureMVC.Patterns;
using AssemblyCSharp;

public class ObtainTreasureView : Window
{
    /// <summary>
    /// Static, so each window that starts overwrites it for every reader.
    /// </summary>
    public static Dictionary<string, object> config;
    private UIAtlas uiAtlas;
    private List<Button> lsTabBtns;
    private List<UISprite> btn1;
    private List<ObtainTreasureBasePanel> lsSubPanel;
    private ObtainTreasureBasePanel curSubPanel;
    private int curSelectIndex;

    /// <summary>
    /// Per-tab open flags. InitUI recomputes the first four from arrFunType; the fifth keeps its
    /// initial true.
    /// </summary>
    private bool[] arrIsTabOpen = new bool[] { true, true, false, false, true };

    /// <summary>
    /// Function keys aligned by index with the tabs. "NONE" marks a tab that is always open; other
    /// keys are checked against FunctionManager.
    /// </summary>
    private string[] arrFunType = new string[] { "NONE","NONE","Motouzhijia","XuwuJingdi" };
    

 
    /// <summary>
    /// One-based tab to select when InitUI runs; the default of 1 selects the first tab.
    /// </summary>
    private int tabIndex=1;

    protected override void OnStart()
    {
        base.OnStart();
        setSize(869, 521);
        // InitUI is reached only through the loadAtlas callback, so lsTabBtns and lsSubPanel exist
        // only after this load completes.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("obtainTreasure", "").Replace("?", ""), loadAtlas, null, null, null, 2);
        config = ConfigManager.getInstance().getMiniJson("ObtainTreasure") as Dictionary<string, object>;
        AppFacade.getInstance().RegisterMediator(new ObtainTreasureMediator(this));
    }

    public override void destroy()
    {
        base.destroy();
        AppFacade.getInstance().RemoveMediator("ObtainTreasureMediator");
    }

    private void loadAtlas(LoadParam param)
    {
        this.uiAtlas = param.uiatlas;
        InitUI();
    }

    /// <summary>
    /// A null argument becomes 1. "tab|sub" sets both values, e.g. "3|2" gives tabIndex 3 and
    /// openSubSelectIndex 2. A plain "4" sets tabIndex 4, while "0" or a negative value keeps the
    /// previous tabIndex. The sub-selection is reset to 0 on every call before parsing.
    /// </summary>
    public override void SetOpenData(object data)
    {
        if (data == null)
        {
            int i = 1;
            data = i;
        }
        base.SetOpenData(data);
        ObtainTreasureManager.getinstance().openSubSelectIndex = 0;
        if (data != null)
        {
            string tempData = data.ToString();
            if (tempData.Contains("|")) 
            {
               string[] arr= tempData.Split('|');
               tabIndex = int.Parse(arr[0]);
               ObtainTreasureManager.getinstance().openSubSelectIndex = int.Parse(arr[1]);
            }
            else 
            {
                if (int.Parse(tempData) > 0)
                {
                    tabIndex = int.Parse(tempData);
                }
            }
        }
    }

    private void InitUI()
    {
        lsTabBtns = new List<Button>();
        btn1 = new List<UISprite>();
        for (int i = 0; i < ObtainTreasureConst.MAIN_WINDOW_TAB_LABEL.Length; i++)
        {
            createTabBtn(i);
        }
        UISprite spriteBoard = UICreate.createUISprite(gameObject, "window_board", 434, -303);
        spriteBoard.SetDimensions(833, 437);

        UISprite spriteLine = UICreate.createUISprite(gameObject, "window_jiange", 370, -303);
        spriteLine.SetDimensions(30, 437);
        spriteLine.transform.localEulerAngles = new Vector3(0,0,180);
        lsSubPanel = new List<ObtainTreasureBasePanel>();

        // The casts below rely on each INDEX_ constant equaling its panel's position in this add
        // order.
        lsSubPanel.Add(UICreate.create<ObtainSingleTreasurePanel>(gameObject, 0, 0));//TarY
        lsSubPanel[ObtainTreasureConst.INDEX_SINGLE_TREASURE].depth = getParentDepth() + 1;
        (lsSubPanel[ObtainTreasureConst.INDEX_SINGLE_TREASURE] as ObtainSingleTreasurePanel).init(uiAtlas);


        lsSubPanel.Add(UICreate.create<fieldView>(gameObject, 0, 0));//YeWai
        lsSubPanel[ObtainTreasureConst.INDEX_WILD_TREASURE].depth = getParentDepth() + 1;
        (lsSubPanel[ObtainTreasureConst.INDEX_WILD_TREASURE] as fieldView).Init(uiAtlas, ObtainTreasureManager.getinstance().config);

        lsSubPanel.Add(UICreate.create<demonHomeView>(gameObject, 0, 0));//MoTou
        lsSubPanel[ObtainTreasureConst.INDEX_MO_TOU].depth = getParentDepth() + 1;
        (lsSubPanel[ObtainTreasureConst.INDEX_MO_TOU] as demonHomeView).Init(uiAtlas, ObtainTreasureManager.getinstance().config);

        lsSubPanel.Add(UICreate.create<ForbiddenView>(gameObject, 0, 0));//XuWu
        lsSubPanel[ObtainTreasureConst.INDEX_XU_WU].depth = getParentDepth() + 1;
        (lsSubPanel[ObtainTreasureConst.INDEX_XU_WU] as ForbiddenView).Init(uiAtlas, ObtainTreasureManager.getinstance().config);

        // 灵兽次元空间
        lsSubPanel.Add(UICreate.create<ObtainLingShouTreasurePanel>(gameObject, 0, 0));//lingshou
        lsSubPanel[ObtainTreasureConst.INDEX_LINGSHOU].depth = getParentDepth() + 1;
        (lsSubPanel[ObtainTreasureConst.INDEX_LINGSHOU] as ObtainLingShouTreasurePanel).init(uiAtlas);


        // All panels start hidden; onChangeBtn activates exactly one.
        for (int i = 0; i < lsSubPanel.Count; i++)
        {
            lsSubPanel[i].gameObject.SetActive(false);
        }


        // Locks are checked only for the entries in arrFunType. A locked tab gets a lock icon but
        // stays clickable, and onChangeBtn then shows a warning instead of switching.
        for (int i = 0; i < arrFunType.Length; i++)
        {
            if (arrFunType[i] != "NONE")
            {
                arrIsTabOpen[i] = FunctionManager.GetInstance().IsOpenedFunction(arrFunType[i]);
                if (!arrIsTabOpen[i])
                {
                    createLock(lsTabBtns[i].gameObject);
                }
            }
            else 
            {
                arrIsTabOpen[i] = true;
            }
        }

        //默认选中
        if (tabIndex <= ObtainTreasureConst.MAIN_WINDOW_TAB_LABEL.Length && tabIndex > 0)
        {
            // Converts the one-based tabIndex to a zero-based index, e.g. 3 becomes 2;
            // out-of-range values fall back to 0. If the chosen tab is locked, onChangeBtn only
            // warns and no panel is shown.
            curSelectIndex = tabIndex - 1;
            for (int i = 0; i < lsTabBtns.Count; i++)
            {
                lsTabBtns[i].Selected = (i + 1) == tabIndex;
            }

        }
        else
        {
            curSelectIndex = 0;
        }
        onChangeBtn(lsTabBtns[curSelectIndex].gameObject);
    }

    private void createLock(GameObject obj)
    {
        // Places the lock at a fixed offset inside the tab button, above the button's own sprites.
        UISprite suo = UICreate.createUISprite(obj, "suo", 70, 20);
        suo.depth = 3;
        suo.SetDimensions(14, 18);
    }

    Color colorNoSelect = new Color(70f / 255f, 80f / 255f, 90f / 255f);

    /// <summary>
    /// The button name is set to its index string, which onChangeBtn parses. Tabs are placed every
    /// 155 units from x 96, e.g. tab 2 sits at 406. The tab1_2 sprite is the selected-tab highlight
    /// and starts hidden.
    /// </summary>
    private void createTabBtn(int i)
    {
        lsTabBtns.Add(UICreate.createButton(gameObject, LanUtil.getValue(ObtainTreasureConst.MAIN_WINDOW_TAB_LABEL[i]), 0, 0, 154, 56, 28));
        lsTabBtns[i].styleName = "ButtonSwitch";
        lsTabBtns[i].setSize(150, 55);
        lsTabBtns[i].setLocation(96 + i * 155, -48, -10);
        lsTabBtns[i].onClick = onChangeBtn;
        lsTabBtns[i].name = i + "";
        lsTabBtns[i].effectStyle(UILabel.Effect.None, Color.white);
        lsTabBtns[i].FontSize = 24;

        UISprite spriteLine = UICreate.createUISprite(lsTabBtns[i].gameObject, "window_bgBtn_line", 78, 0);
        spriteLine.SetDimensions(4, 60);
        btn1.Add(UICreate.createUISprite(lsTabBtns[i].gameObject, "tab1_2", 0, 0));
        btn1[i].SetDimensions(152, 55);
        btn1[i].depth = 0;
        btn1[i].gameObject.SetActive(false);
    }
    public void rUpdateSingleInfo(CopyInfo info)
    {
        (lsSubPanel[ObtainTreasureConst.INDEX_SINGLE_TREASURE] as ObtainSingleTreasurePanel).updateCopyInfo(info);
    }

    public void rUpdateSingleBoss()
    {
        (lsSubPanel[ObtainTreasureConst.INDEX_SINGLE_TREASURE] as ObtainSingleTreasurePanel).updateBoss();
    }

    /// <summary>
    /// Locked tabs return before anything changes. Otherwise the old panel is hidden, the new one
    /// is shown and refreshed, and Selected plus the highlight sprite are synced across all tabs.
    /// </summary>
    private void onChangeBtn(GameObject go)
    {
        if (!arrIsTabOpen[int.Parse(go.name)])
        {
            FunctionManager.GetInstance().ShowWarn(arrFunType[int.Parse(go.name)]);
            return;
        }
        if (curSubPanel != null)
        {
            curSubPanel.gameObject.SetActive(false);
        }
        curSelectIndex = int.Parse(go.name);
        curSubPanel = lsSubPanel[curSelectIndex];
        curSubPanel.gameObject.SetActive(true);
        curSubPanel.updateBaseInfo();

        for (int i = 0; i < lsTabBtns.Count; i++)
        {
            lsTabBtns[i].Selected = i == curSelectIndex;
            btn1[i].gameObject.SetActive(i == curSelectIndex ? true : false);
        }
    }

    /// <summary>
    /// Type 5 goes to the lingshou panel and type 3 to the XuWu panel; any other type is used
    /// directly as a panel index, e.g. type 1 refreshes lsSubPanel[1].
    /// </summary>
    internal void rUpdateBossList(object body)
    {
        BossList msg = body as BossList;
        if (msg.type == 5)
        {
            lsSubPanel[ObtainTreasureConst.INDEX_LINGSHOU].refreshInfo(msg);
        }
        else if (msg.type == 3)
        {
            lsSubPanel[ObtainTreasureConst.INDEX_XU_WU].refreshInfo(msg);
        }
        else
        {
            lsSubPanel[(int)msg.type].refreshInfo(msg);
        }
    }

    internal void rEnterOtSuccess()
    {
        // Re-broadcasts the successful scene entry as ObtainTreasureEnter with true.
        AppFacade.getInstance().SendNotification("ObtainTreasureEnter",true);
    }
}
