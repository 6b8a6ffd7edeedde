/*
 * Builds a scrolling list of goal rows for one activity, plus a side area that sums up and claims
 * the overall reward. TigerPowerPanel reads the server node list from ActivityManager. It drops
 * nodes whose id has no entry in the activity config, orders the rest and hands them to a
 * DragList, which binds each entry to a TigerPowerCell through setData. Each cell reads its
 * condition, award, award type and recommended icons from the same config under its node id, then
 * switches buttons and colors by node state. Claims from the rows and from the panel both go out
 * as the S_getYulingAward notification.
 */
using UnityEngine;
using System;
using PureMVC.Interfaces;
using System.Collections.Generic;
using AssemblyCSharp;



/// <summary>
/// One list row. createChildren builds the layout once and rows are reused; each rebind through
/// setData redraws the texts, colors, buttons and recommended icons for the bound node.
/// </summary>
public class TigerPowerCell : DragListCell
{

    private UILabel MesLabel;
    private UILabel awardlabel;
    private UILabel RecommendLabel;
    private FinishLabel state;
    private FinishLabel finishState;
    private UISprite boadSprite;
    /// <summary>
    /// Icons made for the current node. Their number depends on the config entry, so they are
    /// destroyed and rebuilt on every rebind.
    /// </summary>
    private List<Image> iconlist;
    private object data;

    private NumberImage GradeImage;

    private msg.YulingNode YulingNode;
    private Button GetGradereward;
    private UISprite fayin ;
	private Button GoGradereward;
    /// <summary>
    /// Award type read in initData and kept for onfayinClick, so the hint shown on tap matches the
    /// node last bound.
    /// </summary>
    private int awardtype;

    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        // Taps on the row itself go to an empty handler; only the buttons and icons react.
        onClick = onAllClick;
        base.createChildren();

        boadSprite = UICreate.createUISprite(gameObject, "board5_1", 0, 0);
        boadSprite.SetDimensions(750, 158);
        boadSprite.depth = 1;
        boadSprite.name = "itemBg";

        iconlist = new List<Image>();

        MesLabel = UICreate.createLabelType(gameObject, "", 124022, -351, 52, 1, 1, 20);
        MesLabel.pivot = UIWidget.Pivot.Left;
        MesLabel.depth = 3;

        // A child of MesLabel, so its offset is measured from the message. initData moves it again
        // once the text, and so the width, is known.
        awardlabel = UICreate.createLabelType(MesLabel.gameObject, "", 124022, MesLabel.width+38, 0, 1, 1, 20);
        awardlabel.pivot = UIWidget.Pivot.Left;
        awardlabel.depth = 3;
        // Shown while the goal is open (state 0). It opens the ObtainTreasure module through a
        // menuOpen notification.
        GoGradereward = UICreate.createButton(gameObject, LanUtil.getValue(275008), 380, -20, 154, 56, 28);

        GoGradereward.transform.localPosition = new Vector3(290, 0, -10);
        GoGradereward.SetStyleName("ButtonOrange");
        GoGradereward.name = "GoGradereward";
        GoGradereward.setDepth(3);
        GoGradereward.onClick = onClickGo;
        GoGradereward.setSize(150, 50);

        finishState = UICreate.createfinishlabel(gameObject, 0, 300, -20, 0);
        finishState.gameObject.SetActive(false);
        finishState.setDepth(3);

        // Claim button, hidden until a bound node has state 1. It sits at the same local position
        // as GoGradereward, and initData shows at most one of the two.
        GetGradereward = UICreate.createButton(gameObject, LanUtil.getValue(266021), 380, -20, 154, 56, 28);

        GetGradereward.transform.localPosition = new Vector3(290, 0, -10);
        GetGradereward.SetStyleName("ButtonOrange");
        GetGradereward.name = "GetGradereward";
        GetGradereward.setDepth(3);
        GetGradereward.onClick = onClickHandler;
        GetGradereward.setSize(150, 50);
        GetGradereward.isHaveGetEffect = true;
        GetGradereward.gameObject.SetActive(false);

        // Currency icon placed after the message. initData resets its sprite, size and position
        // for each node, so these values only hold until the first bind.
        fayin = UICreate.createUISprite(MesLabel.gameObject, "fayin_jinghua", MesLabel.width+20, 0, onfayinClick);
        fayin.depth = 2;
        fayin.SetDimensions(30, 32);
    }

    void onClickGo(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainTreasure", 0, 0, null, 2));
    }

    void onClickHandler(GameObject go)
    {
        // Sends the id of the node bound to this row. YulingNode is set in initData, so this needs
        // a bind first.
        AppFacade.getInstance().SendNotification("S_getYulingAward", YulingNode.id);

    }

    public void onAllClick(GameObject go)
    {
    }


    public void onTipClick(GameObject go)
    {
        // The icon's name holds the recommended id set in initData, so that id becomes the
        // notification body.
        AppFacade.getInstance().SendNotification("R_showtipsmes", (go).name);
    }

    public void onfayinClick(GameObject go)
    {
        // Type 2 shows one hint text and every other type shows another, while the sprite choice
        // in initData splits on type 3 instead.
        if(awardtype == 2)
            FloatTextControl.addCenterMulti (LanUtil.getValue(266022));
        else
            FloatTextControl.addCenterMulti(LanUtil.getValue(266023));
    }



    protected override void setData(System.Object v)
    {
        // Keeps the raw value for initData, which casts it to msg.YulingNode.
        data = v;
        initData();
    }
    void initData()
    {
        if (iconlist.Count != 0 || iconlist != null)
        {
            for (int i = 0; i < iconlist.Count; i++)
            {
                // Destroys the icons of the previous node, so a reused row does not stack icons
                // from earlier binds.
                MonoBehaviour.Destroy(iconlist[i].gameObject);
            }
            iconlist.Clear();
        }

        // The robot config maps a recommended id to an entry whose jid names the head icon file.
        Dictionary<string, object> robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
        YulingNode = data as msg.YulingNode;
        // Config keys are paths under 100000002.TigetPower keyed by node id; for example, id 7
        // reads 100000002.TigetPower.7.condition.
        string condition = JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), "100000002.TigetPower." + YulingNode.id + ".condition");
        MesLabel.text = condition;

        // Runs after the text is set, so the width covers the new message and the award text
        // starts 42 units past its end.
        awardlabel.transform.localPosition = new Vector3(MesLabel.width +42, 0, 0);

        awardtype = JsonUtil.getInt(ActivityManager.GetInstance().GetActivityconfig(), "100000002.TigetPower." + YulingNode.id + ".awardtype");

        // Type 3 uses money_2 at 48x37; every other type uses money_1 at 48x38.
        if (awardtype == 3)
        {
            fayin.spriteName = "money_2";
            fayin.SetDimensions(48, 37);
        }
        else
        {
            fayin.spriteName = "money_1";
            fayin.SetDimensions(48, 38);
        }

        fayin.transform.localPosition = new Vector3(MesLabel.width+20, 0, 0);

        object recommends = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000002.TigetPower." + YulingNode.id + ".Recommend") as List<object>;
        if (recommends != null)
        {
            // Recommend holds one id list per career, counted from career 1: career 1 reads index
            // 0, career 3 reads index 2.
            List<object> recommendIds = (recommends as List<object>)[PlayerData.getInstance().data.career - 1] as List<object>;
            if (recommendIds != null)
            {
                

                for (int i = 0; i < recommendIds.Count; i++)
                {
                    // Icons step 100 units to the right from x -310, so the first sits at -310 and
                    // the third at -110.
                    Image icon = UICreate.createImage(gameObject, UrlManager.GetImagesPath("icon/headIcon/" + LuaUtil.getString(robot[recommendIds[i].ToString()], "jid") + ".png"), -310 + i * 100, -25,75,75);
                    icon.name = recommendIds[i].ToString();
                    icon.setDepth(10);
                    icon.onClick = onTipClick;
                    // One flag drives both the grey look of the icon and the check mark drawn over
                    // it.
                    bool isBossActive = ActivityManager.GetInstance ().bosIsActive (double.Parse (recommendIds [i].ToString ()),YulingNode);

                    icon.setGray (isBossActive);

					UISprite selectedMark = UICreate.createUISprite (icon.gameObject, "CheckBox_selectedImage", 0, 0);
					selectedMark.depth = 22;
					selectedMark.gameObject.SetActive (isBossActive);

                    iconlist.Add(icon);
                }
            }
        }
        // State 0 means the goal is open: only the go button shows, and the texts are grey
        // (130/255 per channel, about 0.51).
        if (YulingNode.state == 0)
        {
            GetGradereward.gameObject.SetActive(false);
            GetGradereward.delectGetEffect();
            GoGradereward.gameObject.SetActive(true);
            finishState.gameObject.SetActive(false);
            boadSprite.spriteName = "board5_1";
            MesLabel.color = new Color(130f / 255f, 130f / 255f, 130f / 255f);
            awardlabel.color = new Color(130f / 255f, 130f / 255f, 130f / 255f);
        }
        else if (YulingNode.state == 1)
        {
            // State 1 means the reward is ready: the claim button shows with its effect, on the
            // board5_2 background.
            GetGradereward.gameObject.SetActive(true);
            GetGradereward.addGetEffect();
            GoGradereward.gameObject.SetActive(false);
            finishState.gameObject.SetActive(false);
            boadSprite.spriteName = "board5_2";
            MesLabel.color = new Color(60f / 255f, 100f / 255f, 110f / 255f);
            awardlabel.color = new Color(60f / 255f, 100f / 255f, 110f / 255f);

        }
        else {
            // Any other state shows the finish label, hides both buttons and removes the claim
            // effect.
            GetGradereward.gameObject.SetActive(false);
            GetGradereward.delectGetEffect();
            GoGradereward.gameObject.SetActive(false);
            finishState.gameObject.SetActive(true);
            boadSprite.spriteName = "board5_3";
            MesLabel.color = new Color(130f / 255f, 70f / 255f, 10f / 255f);
            awardlabel.color = new Color(130f / 255f, 70f / 255f, 10f / 255f);
        }
        // Appends progress to the award text; curVal 3 and maxVal 5 add (3/5).
        awardlabel.text = JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), "100000002.TigetPower." + YulingNode.id + ".award")+"(" + YulingNode.curVal+"/"+YulingNode.maxVal+")";

    }

    public override void clean()
    {
        if (boadSprite != null)
        {
            // Clears only the field reference; the sprite object is not destroyed here.
            boadSprite = null;
        }
        base.clean();
    }


}




/// <summary>
/// Activity window that owns the row list, the overall reward status and a tips popup, and keeps a
/// TigerMediator registered while it exists.
/// </summary>
public class TigerPowerPanel : ActvityBaseWindow
{
    private DragList dragList;
    private UILabel Mes;
    private UISprite state;
    private UISprite finishState;
    private UISprite power;
    private LuaActvityButtonList buttonList;
    private GameObject myWight;
    private GameObject myMarryWiget;
    private UILabel myMarryName;
    private UILabel myMarryValue;
    private UILabel myMarrytitle;
    private TigerMediator mediator;
    private Image ToolImage;
    private Button GetGradereward;
    /// <summary>
    /// The TigetPower section of the activity config, keyed by node id as text. Initdata uses it to
    /// filter the server nodes.
    /// </summary>
    private Dictionary<string, object> config;

    protected override void OnStart()
    {

        // Registered before base.OnStart and removed in OnDestroy by its MediatorName.
        mediator = new TigerMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        this.TigerPowerPanel = this;
        base.OnStart();
        transform.name = "TigerPowerPanel";
        // Must be loaded before OnInitUI, because OnInitUI ends with Initdata, which looks node
        // ids up in it.
        config = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000002.TigetPower")
        as Dictionary<string, object>;
        OnInitUI();
    }

    void OnInitUI()
    {
        titleRes = LanUtil.getValue(266154);

        myWight = UICreate.createGameObject(gameObject, -500, 225);

        GameObject buttonListObject = new GameObject("ButtonList");
        buttonList = buttonListObject.AddComponent<LuaActvityButtonList>();
        buttonListObject.name = "ButtonList";
        buttonListObject.layer = this.content.layer;
        buttonListObject.transform.parent = myWight.transform;
        buttonList.setType(4, "TigerPowerPanel", "ButtonSwitch", 22, 0);
        buttonList.setLocation(-23, 23, 0);
        UISprite background = UICreate.createUISprite(myWight, "board2", 500, -235);
        background.SetDimensions(980, 440);
        background.depth = -2;
		Image bgImage = UICreate.createImage(myWight, UrlManager.GetImagesPath("activity/kf_bg1.png"),206, -268
			,396,512);
		bgImage.setEnable (false);
		bgImage.setGray (false);
        // Rows are TigerPowerCell instances, created and bound by the DragList from the list later
        // passed to setListData.
        dragList = new DragList(myWight, new Vector4(7, -140, 784, 442), DragList.Horizontal, "dragList");
        dragList.setCell<TigerPowerCell>(162, 760, 1, 1, 0, 0);
        dragList.setLocation(596, -95, 0);
        dragList.setBarVisible(false);
        dragList.depth = (getParentDepth() + 1);
        dragList.onComplete = OnComplete;
        Mes = UICreate.createLabelType(myWight, "", 101022, 400, -490, 1, 1, 20);
        Mes.pivot = UIWidget.Pivot.Left;
        Mes.depth = 3;
        // state, finishState and GetGradereward sit in the same corner, and Initdata shows only
        // one of them according to GetisGettigerPower.
        state = UICreate.createUISprite(myWight, "kf_bq_weidacheng", 890, -487);
        state.depth = 3;
        state.gameObject.SetActive(false);
        GetGradereward = UICreate.createButton(gameObject, LanUtil.getValue(266021), 386, -264, 154, 56, 28);

        GetGradereward.transform.localPosition = new Vector3(386, -264, -10);
        GetGradereward.SetStyleName("ButtonOrange");
        GetGradereward.name = "GetGradereward";
        GetGradereward.setDepth(3);
        GetGradereward.onClick = onClickHandler;
        GetGradereward.setSize(150, 50);
        GetGradereward.isHaveGetEffect = true;
        GetGradereward.gameObject.SetActive(false);

        finishState = UICreate.createUISprite(myWight, "kf_bq_yilingqu", 890, -487);
        finishState.depth = 3;
        finishState.gameObject.SetActive(false);
        power = UICreate.createUISprite(myWight, "kf_icon3", 300, -487);
        power.depth = 3;


        // Tips popup with its own UIPanel, render queue starting at 3500 and depth above the
        // newest popup, so it draws over the list.
        myMarryWiget = UICreate.createGameObject(myWight, 504, -217);


        UISprite tips = UICreate.createUISprite(myMarryWiget, "tips", 14, 0);
        tips.SetDimensions(352, 200);
        tips.depth = 10;

        UISprite tipstitle = UICreate.createUISprite(myMarryWiget, "tips_jianbian", 14, 70);
        tipstitle.SetDimensions(352, 60);
        tipstitle.depth = 11;

        ToolImage = UICreate.createImage(myMarryWiget, "", -110, -25,75,75);
        ToolImage.setDepth(tips.depth + 2);
        UIPanel panel = myMarryWiget.gameObject.AddComponent<UIPanel>();
        panel.renderQueue = UIPanel.RenderQueue.StartAt;
        panel.startingRenderQueue = 3500;
        panel.depth = PopupUtil.getNewDepth() + 3;



        myMarrytitle = UICreate.createLabelType(myMarryWiget.gameObject, "", 135024, 0, 14, 1, 1, 20);
        myMarrytitle.pivot = UIWidget.Pivot.Left;
        myMarrytitle.transform.localPosition = new Vector3(-65, 67, 0);
        myMarrytitle.depth = tips.depth + 1;


        myMarryName = UICreate.createLabelType(myMarryWiget.gameObject, "", 101024, 0, 14, 1, 1, 20);
        myMarryName.pivot = UIWidget.Pivot.Left;
        myMarryName.transform.localPosition = new Vector3(-65, 0, 0);
        myMarryName.depth = tips.depth + 1;

        myMarryValue = UICreate.createLabelType(myMarryWiget.gameObject, "", 101024, 0, -14, 1, 1, 20);
        myMarryValue.pivot = UIWidget.Pivot.Left;
        myMarryValue.transform.localPosition = new Vector3(-65, -50, 0);
        myMarryValue.depth = tips.depth + 1;


        // Dark click-catcher behind the tip card; a tap anywhere on it calls closeTipInfo.
        UISprite mask = UICreate.createUISprite(myMarryWiget.gameObject, "black_bg", 0, 0, closeTipInfo);
        mask.depth = 0;
        mask.SetDimensions(1236, 740);
        mask.color = new Color32(3, 3, 3, 90);

        // Hidden until clicktips opens it.
        myMarryWiget.gameObject.SetActive(false);
        Initdata();
    }


    void onClickHandler(GameObject go)
    {
        // Claims with the id stored through setNowId in Initdata, which is the id of a node that
        // has no entry in config.
        AppFacade.getInstance().SendNotification("S_getYulingAward", ActivityManager.GetInstance().getNowId());
    }

    public void Initdata()
    {

        // Needs the server list and a built list; OnInitUI creates dragList before it calls here.
        if (ActivityManager.GetInstance().YulingList == null || dragList == null)
            return;
        // Works on a copy, so the removals below leave ActivityManager's whiteTiger list as it is.
        List<msg.YulingNode> nodes = new List<msg.YulingNode>(ActivityManager.GetInstance().YulingList.whiteTiger);
        for (int i = 0; i < nodes.Count; i++)
        {
            // A node without a config entry gets no row; its id is kept through setNowId for the
            // panel-level claim.
            if (!config.ContainsKey(nodes[i].id.ToString()))
            {
                ActivityManager.GetInstance().setNowId(nodes[i].id);
                nodes.Remove(nodes[i]);
            }
        }

        List<object> finishedNodes = new List<object>();
        List<object> sortedNodes = new List<object>();
        if (nodes.Count == 0 || nodes == null)
        {
            return;
        }
        else 
        {
            // Claimed nodes (state 2) go to the end, and each group is in ascending id order. For
            // example, ids 5 (state 2), 3, 4 (state 2), 1 become 1, 3, 4, 5.
            foreach (var node in nodes)
            {
                if (node.state == 2)
                {
                    finishedNodes.Add(node);
                }
                else {
                    sortedNodes.Add(node);
                }

            }
            finishedNodes.Sort(idSort);
            sortedNodes.Sort(idSort);
            sortedNodes.AddRange(finishedNodes);
            dragList.setListData (sortedNodes);

            // A value of 0 shows the not-reached sprite, 1 shows the claim button, and any other
            // value shows the claimed sprite.
            if (ActivityManager.GetInstance().GetisGettigerPower() == 0)
            {
                state.gameObject.SetActive(true);
                finishState.gameObject.SetActive(false);
                GetGradereward.gameObject.SetActive(false);
            }
            else if (ActivityManager.GetInstance().GetisGettigerPower() == 1)
            {
                GetGradereward.gameObject.SetActive(true);
                state.gameObject.SetActive(false);
                finishState.gameObject.SetActive(false);
            }
            else
            {
                state.gameObject.SetActive(false);
                finishState.gameObject.SetActive(true);
                GetGradereward.gameObject.SetActive(false);
            }


            // Progress counter: the finished count over the size of whiteTiger minus one, so 4
            // finished in a 9-node list reads (4/8).
            Mes.text = LanUtil.getValue(266150) + "(" + ActivityManager.GetInstance().getTigerfinchnum + "/" + (ActivityManager.GetInstance().YulingList.whiteTiger.Count - 1) + ")";

        }

    }

    /// <summary>
    /// Ascending comparer by id for List.Sort; both arguments must be msg.YulingNode.
    /// </summary>
    int idSort(object a, object b)
    {
        if ((a as msg.YulingNode).id > (b as msg.YulingNode).id)
        {
            return 1;
        }
        else if ((a as msg.YulingNode).id == (b as msg.YulingNode).id)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }



    /// <summary>
    /// 点击显示tips
    /// </summary>
    /// <param name="id"></param>
    public void clicktips(object id)
    {
        // Opens the popup first, then fills it from the robot config and the
        // 100000002.tigertips.<id> section. The id is used through ToString, so a number or a
        // string both work.
        myMarryWiget.gameObject.SetActive(true);

       
        ToolImage.Url = UrlManager.GetImagesPath("icon/headIcon/" + LuaUtil.getString(robot[id.ToString()], "jid") + ".png");

        myMarryName.text = string.Format(LanUtil.getValue(266157),JsonUtil.getInt(ActivityManager.GetInstance ().GetActivityconfig (),"100000002.tigertips." + id.ToString () + ".level"));
        myMarryValue.text = string.Format(LanUtil.getValue(266158),JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), "100000002.tigertips." + id.ToString() + ".des"));
        myMarrytitle.text = JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), "100000002.tigertips." + id.ToString() + ".name");
    }

    public void closeTipInfo(GameObject go)
    {
        if (myMarryWiget != null) 
        myMarryWiget.gameObject.SetActive(false);
    }


    private void OnComplete(GameObject go)
    {
    }

    public void OnDestroy()
    {
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }

    /// <summary>
    /// Loaded when the panel object is constructed. clicktips indexes it directly, so an id missing
    /// here throws KeyNotFoundException.
    /// </summary>
    private Dictionary<string, object> robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;

}
