/*
 * Builds the chat expression picker inside ChatManager's ExpressionUI, with tab buttons on the
 * left and three switchable content areas on the right: expression icons, bag equipment, and past
 * chat lines. InitExpressionUI must run first, since it creates the background and calls
 * InitLeftUI then InitRightUI. InitRightUI creates the drag lists, the scroll panel and the
 * history container that OnTabBtnClick later toggles by button name. Choosing the Past tab
 * rebuilds the history labels from ChatManager.HistoryChat. Clicking a history line sends its text
 * to ChatManager's input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class ChatExpressionView : MonoBehaviour
{
    /// <summary>
    /// Resolved in the field initializer, so the ChatManager singleton is fetched when the
    /// component is constructed, before Awake runs.
    /// </summary>
    ChatManager CM = ChatManager.GetInstance();
    private Transform Parent;

    private Dictionary<string, object> config;
    private GameObject exPicParent;   //表情图                  
    private GameObject HistoryParent;   //历史嘲讽               
    private GameObject PackParent;   //装备背包                   


    DragList ExpressiondragList;
    DragList EquipdragList;
    private UITable PackParentUITable;

    Vector3 HistoryPos = new Vector3(165, -52f);
    private List<UILabel> HistorycontentList = new List<UILabel>();
    private GameObject exContent; //拖动的panel	
    /// <summary>
    /// Holds the Hashtable last shown in the bag list so refreshPack can tell whether the pack data
    /// object has changed.
    /// </summary>
    private Hashtable equielist;
    /// <summary>
    /// Filled by CreateTabButton and walked on every tab click to set selection and label colour.
    /// </summary>
    private List<Button> tablist;

    void Awake()
    {
        config = ConfigManager.getInstance().getMiniJson("Expression") as Dictionary<string, object>;
    }

    // Use this for initialization
    void Start()
    {
        Parent = CM.ExpressionUI.transform;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void InitExpressionUI()
    {
        // Set again here so the UI can be built even if this is called before Start has assigned
        // Parent.
        Parent = CM.ExpressionUI.transform;

        // The listener sits on this component's own GameObject, so a click on that object closes
        // the expression UI.
        UIEventListener CloseExUIBtnLs = this.gameObject.AddComponent<UIEventListener>();
        CloseExUIBtnLs.onClick += exOnClick; ;
    
        UISprite bg = UICreate.createUISprite(Parent.gameObject, "window_bg", -5, -87, null, MyUISettings.atlas4);
        bg.SetDimensions(745, 290);
        bg.depth = 1;

        InitLeftUI();
        InitRightUI();
    }

 

    private void exOnClick(GameObject go)
    {
        CM.CloseExpressionUI();
    }

    public void InitLeftUI()
    {
        GameObject LeftParent = new GameObject();
        LeftParent.transform.parent = Parent;
        LeftParent.name = "LeftParent";
        LeftParent.transform.localPosition = new Vector3(28, 0f, 0);
        LeftParent.transform.localScale = Vector3.one;
        UISprite LBG = UICreate.createUISprite(LeftParent, "board2");
        LBG.depth = 2;
        LBG.SetDimensions(144, 260);
        LBG.transform.localPosition = new Vector3(-321, -88);


        tablist = new List<Button>();
        int lsindex = 0;

        // Tabs stack downward 60 units apart on x -312: expression at y 0, Bag at -60, Past at
        // -120, and the close button below them at -180.
        Button btn1 = CreateTabButton(LeftParent.transform, "expression", LanUtil.getValue(265002), -312, 0);
        btn1.setDepth(3);
        btn1.setSize(160, 64);
        btn1.labelPoint = new Vector3(-10, 0, 0);
        btn1.styleName = "ButtonProperty";
        lsindex -= 60;

        Button btn3 = CreateTabButton(LeftParent.transform, "Bag", LanUtil.getValue(265003), -312, lsindex);
        btn3.setDepth(3);
        btn3.setSize(160, 64);
        btn3.labelPoint = new Vector3(-10, 0, 0);
        btn3.styleName = "ButtonProperty";
        lsindex -= 60;

        Button btn4 = CreateTabButton(LeftParent.transform, "Past", LanUtil.getValue(265004), -312, lsindex);
        btn4.setDepth(3);
        btn4.setSize(160, 64);
        btn4.labelPoint = new Vector3(-10, 0, 0);
        btn4.styleName = "ButtonProperty";
        lsindex -= 60;

        // Only the expression tab starts selected, with the brown label colour; the other tabs get
        // the blue one, matching the list that InitRightUI leaves visible.
        for (int i = 0; i < tablist.Count; i++)
        {
            tablist[i].Selected = "expression" == tablist[i].name;
            tablist[i].changeLabelColor("expression" == tablist[i].name ? new Color(130f / 255f, 70f / 255, 10f / 255, 1f) : new Color(20f / 255f, 90f / 255, 130f / 255f, 1f));
        }

        UISprite CloseExUIBtn = UICreate.createUISprite(Parent.gameObject, "btn8", -312, lsindex, exOnClick);
        CloseExUIBtn.gameObject.name = "CloseExUIBtn";
        // The button is created under Parent and then moved under LeftParent, so its local
        // position is set again after the reparenting.
        CloseExUIBtn.transform.parent = LeftParent.transform;
        CloseExUIBtn.SetDimensions(160, 64);
        CloseExUIBtn.transform.localPosition = new Vector3(-312, lsindex);
        CloseExUIBtn.depth = 3;

        string txt = LanUtil.getValue(265005).Replace(" ", "");
        if (txt.Length == 2)
        {
            txt = LanUtil.StringProfile(txt[0].ToString(), "", txt[1].ToString());
        }
        UISprite Close_icon = UICreate.createUISprite(CloseExUIBtn.gameObject, "chat_icon_arrow", -10, 0, null, CM.uiAtlas);
        Close_icon.depth = 4;
    }

    /// <summary>
    /// The size and depth set here are defaults that callers override, as InitLeftUI does with
    /// 160x64 and depth 3. tablist must already exist, because each button is added to it.
    /// </summary>
    private Button CreateTabButton(Transform parent, string objName, string btnName, int btnx = 0, int btny = 0)
    {
        Button button = UICreate.createButton(parent.gameObject, btnName, btnx, btny, 154, 56, 28); ;
        button.transform.name = objName;
        button.styleName = "ButtonChatTab";
        button.groupName = "ExpressionTabBtn";
        button.effectStyle(UILabel.Effect.None, new Color(0, 190f / 255f, 240f / 255f, 1));
        button.onClick = OnTabBtnClick;
        button.setSize(124, 56);
        button.setDepth(2);
        tablist.Add(button);
        return button;
    }

    /// <summary>
    /// Works by GameObject name ("expression", "Bag", "Past"), so those names must match the ones
    /// CreateTabButton assigned. InitRightUI must already have run, or the content fields used
    /// below are null.
    /// </summary>
    private void OnTabBtnClick(GameObject go)
    {
        if (go.name == "Past")
        {
            // The history is rebuilt before it is shown, so it reflects the current ChatManager
            // history each time the tab is opened.
            refreshHistory();
        }

        HistoryParent.SetActive(go.name == "Past");
        ExpressiondragList.SetActive(go.name == "expression");
        EquipdragList.SetActive(go.name == "Bag");
        // Scrolls the shared panel back to its start so one tab's scroll offset does not carry
        // over to another.
        exContent.GetComponent<UIScrollView>().ResetPosition();
        for (int i = 0; i < tablist.Count; i++)
        {
            tablist[i].Selected = go.name == tablist[i].name;
            tablist[i].changeLabelColor(go.name == tablist[i].name ? new Color(130f / 255f, 70f / 255, 10f / 255, 1f) : new Color(20f / 255f, 90f / 255, 130f / 255f, 1f));
        }
    }


    public void InitRightUI()
    {
        GameObject RightParent = new GameObject();
        RightParent.transform.parent = Parent;
        RightParent.name = "RightParent";
        RightParent.transform.localPosition = Vector3.zero;
        RightParent.transform.localScale = Vector3.one;

        UISprite RBG = UICreate.createUISprite(RightParent, "board2");
        RBG.depth = 2;
        RBG.SetDimensions(566, 260);
        RBG.transform.localPosition = new Vector3(68f, -85);

        // The clipped vertical scroll panel holds only the history container. Both drag lists are
        // parented to RightParent instead.
        exContent = initDragPanel(RightParent.transform, "ExContent", 560, 250);
        exContent.transform.localPosition = new Vector3(38, -88);

        ExpressiondragList = new DragList(RightParent, new Vector4(248, -100, 560, 250), DragList.Horizontal, "dragList");
        ExpressiondragList.setCell<ChatexCell>(58, 70, 8, 8, 0, 0);  //第1,2参数为CELL大小，第3,4参数为cell之间的距离，第5个参数为大于0时是相对坐标，仅用于cell高或宽只有1px时使用
        // (int)12.5 truncates to 12.
        ExpressiondragList.setLocation(-177, (int)12.5, 0);
        ExpressiondragList.setBarVisible(false);
        int depth = 24;
        ExpressiondragList.depth = depth;
        ExpressiondragList.dragable(true);

        Dictionary<string, object> config = ConfigManager.getInstance().getMiniJson("Expression") as Dictionary<string, object>;
        List<object> pList = new List<object>();
        // The list data is the key of each entry in the "Expression" config, in the dictionary's
        // enumeration order.
        foreach (KeyValuePair<string, object> kvp in config)
        {
            pList.Add(kvp.Key);
        }

        ExpressiondragList.setListData(pList);
        ExpressiondragList.SetActive(true);

        //装备
        EquipdragList = new DragList(RightParent, new Vector4(225, -80, 550, 240), DragList.Horizontal, "dragList");
        EquipdragList.setCell<ChatEquipCell>(88, 88, 6, 6, 0, 0);  //第1,2参数为CELL大小，第3,4参数为cell之间的距离，第5个参数为大于0时是相对坐标，仅用于cell高或宽只有1px时使用
        EquipdragList.setLocation(-172, -11, 0);
        EquipdragList.setBarVisible(false);
        EquipdragList.depth = 24;
        EquipdragList.dragable(true);
        // The list data is the values of the pack Hashtable, whose enumeration order is not
        // defined, so the bag cell order can vary.
        equielist = PackListUtil.getInstance().getDataProvides(1);
        List<object> equipList = new List<object>();
        foreach (object obj in equielist.Values)
        {
            equipList.Add(obj);
        }
        EquipdragList.setListData(equipList);
        // At startup only the expression list is visible; the bag list and history stay hidden
        // until their tabs are clicked.
        EquipdragList.SetActive(false);
        //历史
        HistoryParent = new GameObject();
        HistoryParent.gameObject.name = "HistoryParent";
        HistoryParent.transform.parent = exContent.transform;
        HistoryParent.transform.localPosition = Vector3.zero;
        HistoryParent.transform.localScale = Vector3.one;

        HistoryParent.SetActive(false);
    }



    private void OnExPicObjClick(GameObject go)
    {
        ChatManager.GetInstance().AddExpressionToInput(go.name);
    }

    /// <summary>
    /// GetComponent&lt;UIPanel&gt; depends on NGUI's UIScrollView bringing a UIPanel along when it
    /// is added. The clip area is sizeX by sizeY centred at (25, -7), with 4-unit soft edges.
    /// </summary>
    public GameObject initDragPanel(Transform parent, String name, float sizeX, float sizeY)
    {
        GameObject panelParent = new GameObject();
        panelParent.name = "DragPanel";
        panelParent.transform.parent = parent;
        panelParent.transform.localScale = Vector3.one;
        UIScrollView sv = panelParent.AddComponent<UIScrollView>();
        sv.movement = UIScrollView.Movement.Vertical;
        UIPanel panel = panelParent.GetComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.clipOffset = new Vector2(0, 0);
        panel.clipSoftness = new Vector2(4, 4);
        panel.clipRange = new Vector4(25, -7, sizeX, sizeY);
        panel.depth = 24;
        panelParent.transform.localPosition = new Vector3(60, -70, 0);

        return panelParent;
    }

    //背包刷新
    public void refreshPack()
    {
        Hashtable tempeqlist = PackListUtil.getInstance().getDataProvides(1);
        // Compares by reference: a different Hashtable object rebuilds the bag list, while the
        // same instance leaves it untouched.
        if (equielist == tempeqlist)
        {

        }
        else
        {
            equielist = tempeqlist;
            List<object> equipList = new List<object>();
            foreach (object obj in equielist.Values)
            {
                equipList.Add(obj);
            }
            EquipdragList.setListData(equipList);
        }
    }

    //历史刷新
    public void refreshHistory()
    {
        HistorycontentList.Clear();
        List<string> chatlist = CM.HistoryChat;
        // Returns before deleC when there is no history, so labels built earlier stay under
        // HistoryParent.
        if (chatlist.Count == 0)
            return;
        float offsetY = 75;
        deleC(HistoryParent);

        for (int i = 0; i < chatlist.Count; i++)
        {
            UILabel newContent = UICreate.createLabelType(HistoryParent, chatlist[i], 125, 0, -6, 1, 1, 20);
            newContent.fontSize = 22;
            newContent.spacingX = 1;
            newContent.spacingY = 4;
            newContent.pivot = UIWidget.Pivot.TopLeft;

            newContent.gameObject.name = "ChatContent";
            // Labels wider than 300 are capped at 300 and grow in height to wrap. Shorter ones
            // keep their natural size.
            if (newContent.width > 300)
            {
                newContent.width = 300;
                newContent.overflowMethod = UILabel.Overflow.ResizeHeight;
            }
            else
            {
                newContent.overflowMethod = UILabel.Overflow.ResizeFreely;
            }
            BoxCollider collider = newContent.gameObject.AddComponent<BoxCollider>();
            collider.size = newContent.localSize;
            // With a TopLeft pivot, the collider is centred half the size right and down. For
            // example, a 200x30 label gets its centre at (100, -15).
            collider.center = new Vector3(newContent.width / 2, -newContent.height / 2);

            UIEventListener HistoryEvent = newContent.gameObject.AddComponent<UIEventListener>();
            HistoryEvent.onClick = HistoryClick;
            newContent.gameObject.AddComponent<UIDragScrollView>().scrollView = exContent.GetComponent<UIScrollView>();
            HistorycontentList.Add(newContent);

            UISprite newContentBG = UICreate.createUISprite(HistoryParent, "hy_chatbg1", 26, -2, null, CM.uiAtlas);
            newContentBG.pivot = UIWidget.Pivot.TopRight;
            // Anchored to the label so the bubble background follows the label's final size.
            newContentBG.SetAnchor(newContent.gameObject, -10, -10, 22, 10);
            newContentBG.transform.localPosition = new Vector3(26f, -2f);
            newContentBG.gameObject.name = "CCBG";
        }

        for (int i = 0; i < HistorycontentList.Count; i++)
        {
            UILabel content = HistorycontentList[i];
            // x = 260 - width right-aligns every line at x 260. With heights 30 and 52, the lines
            // start at y 75, 20 and -57, since each step subtracts 25 plus the height.
            content.transform.localPosition = new Vector3(260 - content.width, offsetY);
            offsetY -= 25 + content.height;
        }
    }

    public void deleC(GameObject parentObj)
    {
        // Unity's Destroy is deferred to the end of the frame, so childCount stays the same during
        // this loop and every child is visited.
        for (int i = 0; i < parentObj.transform.childCount; i++)
        {
            GameObject itemObj = parentObj.transform.GetChild(i).gameObject;
            UnityEngine.Object.Destroy(itemObj);
        }
    }

    //点击历史小时
    private void HistoryClick(GameObject go)
    {
        UILabel txtL = go.GetComponent<UILabel>();
        // isNeedBan is cleared before the history text is added to the input.
        ChatManager.GetInstance().isNeedBan = false;
        ChatManager.GetInstance().AddExpressionToInput(txtL.text);
    }
}
