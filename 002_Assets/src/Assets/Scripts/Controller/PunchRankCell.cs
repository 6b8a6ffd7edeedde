/*
 * Draws one reward row of a ranking activity inside a DragList. The panel gives each cell a
 * number; setData stores it, and initData combines it with ActivityManager.CurPumchid to read that
 * row's awards and description text from the activity config. The player's progress for the
 * current activity (claimed flag, reached index and activity state) is copied from KaifuKHList
 * into fields. That progress decides which of the claim button, finished label or pending label
 * shows and which board sprite is used. The claim button sends "S_getKaifuKHAward". Reward icon
 * effects get a render queue derived from the static panelRenderQ, which PunchRankPanel sets.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class PunchRankCell : DragListCell
{
    /// <summary>
    /// Static, so every cell shares it; PunchRankPanel overwrites it after filling its list.
    /// SetQueue adds 20, so the default 3450 gives effects a queue of 3470.
    /// </summary>
    public static int panelRenderQ = 3450;
    private UILabel MesLabel;
    private FinishLabel state;
    private FinishLabel finishState;
    private FinishLabel weiwanchengState;
    private UISprite boadSprite;
    /// <summary>
    /// A fixed pool of five reward slots built once in createChildren; initData fills them by
    /// position.
    /// </summary>
    private List<PackImage> iconlist;
    /// <summary>
    /// The row value from the list (the panel passes the ints 1 to 6); its ToString() becomes part
    /// of each config key.
    /// </summary>
    private object data;
    private NumberImage GradeImage;
    private msg.YulingNode YulingNode;
    private Button GetGradereward;

    private List<GameObject> efflist = new List<GameObject>();

    /// <summary>
    /// Builds the row's widgets once; initData later only fills them and switches them on or off.
    /// </summary>
    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();
        boadSprite = UICreate.createUISprite(this.gameObject, "board5_1", 0, 0);
        boadSprite.SetDimensions(535, 150);
        boadSprite.depth = 1;
        boadSprite.name = ("itemBg");
        iconlist = new List<PackImage>();
        for (int i = 0; i < 5; i++)
        {
            // Slots sit 90 apart starting at -210, so their x positions are -210, -120, -30, 60
            // and 150.
            PackImage pk = UICreate.createGameObject(gameObject, -210 + i * 90, -22).AddComponent<PackImage>();
            pk.setPackImageDepth(3);
            pk.cellType = PackConfig.cellClickType.DEFAULT;
            // Hidden until initData finds an award entry for this slot.
            pk.gameObject.SetActive(false);
            iconlist.Add(pk);

        }
        MesLabel = UICreate.createLabelType(gameObject, "", 101022, -242, 50, 1, 1);
        MesLabel.pivot = UIWidget.Pivot.Left;
        MesLabel.depth = 3;

        // The pending label, the finished label and the claim button all sit at (180, -22);
        // initData shows at most one of them at a time.
        state = UICreate.createfinishlabel(gameObject, 2, 180, -22);
        state.gameObject.SetActive(false);
        state.setDepth(3);
        finishState = UICreate.createfinishlabel(gameObject, 0, 180, -22);
        finishState.gameObject.SetActive(false);
        finishState.setDepth(3);

        GetGradereward = UICreate.createButton(gameObject, LanUtil.getValue(266021), 180, -22, 154, 56, 28);
        GetGradereward.SetStyleName("ButtonOrange");
        GetGradereward.name = "GetGradereward";
        GetGradereward.setDepth(3);
        GetGradereward.onClick = onClickHandler;
        GetGradereward.setSize(150, 50);
        GetGradereward.isHaveGetEffect = true;
    }

    /// <summary>
    /// Claims the award for the current activity. The body is the "nameid" string read from the
    /// config under CurPumchid, so it does not include this row's number.
    /// </summary>
    private void onClickHandler(GameObject go)
    {
        AppFacade.getInstance().SendNotification("S_getKaifuKHAward", JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), (ActivityManager.GetInstance().CurPumchid) + ".nameid"));
    }

    public void onAllClick(GameObject go)
    {

    }

    /// <summary>
    /// Opens an item tip for a GameObject whose name holds an item id, as initData names the reward
    /// icons. Ids of type 1 open through getVoById with DEFAULT; any other type opens through props
    /// with GETURL.
    /// </summary>
    public void onTipClick(GameObject go)
    {
        int type = ToolUtil.getFirstType(go.name);
        ToolVO toolvo = null;
        if (type == 1)
        {
            ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, MoreUtil.getVoById(go.name));
        }
        else
        {
            toolvo = MoreUtil.props(go.name);
            ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, toolvo);
        }
    }

    /// <summary>
    /// Filled in initData from the KaifuKHList section that matches CurPumchid; an id with no
    /// matching case keeps the values from the previous call.
    /// </summary>
    private int awardstate;
    private int index;
    private int isopenstate;

    /// <summary>
    /// The list calls this with the row's value; the value is stored and the row is redrawn right
    /// away.
    /// </summary>
    override protected void setData(object v)
    {
        data = v;
        initData();
    }

    private void initData()
    {

        // Every case reads the same three values (award flag, reached index, activity state), each
        // from a different section of KaifuKHList.
        switch (ActivityManager.GetInstance().CurPumchid)
        {
            case "100000005"://冲级
                awardstate = ActivityManager.GetInstance().KaifuKHList.level.human.award;
                index = ActivityManager.GetInstance().KaifuKHList.level.human.index;
                isopenstate = ActivityManager.GetInstance().KaifuKHList.level.state;
                break;
            case "100000006"://坐骑
                awardstate = ActivityManager.GetInstance().KaifuKHList.ride.human.award;
                index = ActivityManager.GetInstance().KaifuKHList.ride.human.index;
                isopenstate = ActivityManager.GetInstance().KaifuKHList.ride.state;
                break;
            case "100000017":
                awardstate = ActivityManager.GetInstance().KaifuKHList.recharge.human.award;
                index = ActivityManager.GetInstance().KaifuKHList.recharge.human.index;
                isopenstate = ActivityManager.GetInstance().KaifuKHList.recharge.state;
                break;
            case "100000015":
                awardstate = ActivityManager.GetInstance().KaifuKHList.girlGod.human.award;
                index = ActivityManager.GetInstance().KaifuKHList.girlGod.human.index;
                isopenstate = ActivityManager.GetInstance().KaifuKHList.girlGod.state;
                break;
            case "100000010":
                awardstate = ActivityManager.GetInstance().KaifuKHList.shenbing.human.award;
                index = ActivityManager.GetInstance().KaifuKHList.shenbing.human.index;
                isopenstate = ActivityManager.GetInstance().KaifuKHList.shenbing.state;
                break;
            case "100000016":
                //战力
                awardstate = ActivityManager.GetInstance().KaifuKHList.ce.human.award;
                index = ActivityManager.GetInstance().KaifuKHList.ce.human.index;
                isopenstate = ActivityManager.GetInstance().KaifuKHList.ce.state;
                break;
        }

        // All slots are hidden first, so a row with fewer awards than the one drawn before it
        // shows no leftover icons.
        for (int i = 0; i < iconlist.Count; i++)
        {
            iconlist[i].gameObject.SetActive(false);
        }
        // The key is "<CurPumchid>.data.<row>.award"; for row 3 it reads ".data.3.award", a list
        // with one entry per career.
        List<object> parameters = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), ActivityManager.GetInstance().CurPumchid + ".data." + data.ToString() + ".award") as List<object>;
        if (parameters != null)
        {
            // career counts from 1, so career 1 reads entry 0 and career 2 reads entry 1.
            var dat = parameters[PlayerData.getInstance().data.career - 1] as List<object>;
            if (dat != null)
            {
                // Each entry is [itemId, count], and entry i fills slot i.
                for (int i = 0; i < dat.Count; ++i)
                {
                    var list = dat[i] as List<object>;
                    if (list != null)
                    {
                        iconlist[i].Value = MoreUtil.getVoById(list[0].ToString());
                        // The item id is also stored in the GameObject name so onTipClick can look
                        // the item up from the clicked object.
                        iconlist[i].name = list[0].ToString();
                        iconlist[i].counts = int.Parse(list[1].ToString());
                        iconlist[i].gameObject.SetActive(true);
                        iconlist[i].SetHotActive(true, 0.8f, "tab_bq1", "외형", -11, 11, -2, 25);
                        // SetQueue is passed as the callback that sets the effect's render queue
                        // and clipping.
                        iconlist[i].setHoteffActive(true, SetQueue, 1f);
                    }
                }
            }
        }
        // The first element of Infodata picks the text template. "1" formats CellInfo1 with two
        // values. "2" and "4" format CellInfo2 or CellInfo4 with one value. Any other code leaves
        // the label text unchanged.
        List<object> info = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), ActivityManager.GetInstance().CurPumchid + ".data." + data.ToString() + ".Infodata") as List<object>;
        if (info != null)
        {
            if (info[0].ToString() == "1")
            {
                MesLabel.text = string.Format(JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), ActivityManager.GetInstance().CurPumchid + ".CellInfo1"), info[1].ToString(), info[2].ToString());
            }
            else if (info[0].ToString() == "2")
            {
                MesLabel.text = string.Format(JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), ActivityManager.GetInstance().CurPumchid + ".CellInfo2"), info[1].ToString());
            }
            else if (info[0].ToString() == "4")
            {
                MesLabel.text = string.Format(JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), ActivityManager.GetInstance().CurPumchid + ".CellInfo4"), info[1].ToString());
            }
        }

        // Claim progress is shown only when the activity state is 2; any other state hides all
        // three markers.
        if (isopenstate == 2)
        {
            // Only the row whose number equals the player's reached index can be claimed or shown
            // as finished. For example, with index 2, row 2 gets the button or the finished label,
            // while rows 1 and 3 get the pending label.
            if (int.Parse(data.ToString()) == index)
            {
                //已经达成了
                if (awardstate == 0)//未领取
                {
                    state.gameObject.SetActive(false);
                    finishState.gameObject.SetActive(false);
                    GetGradereward.gameObject.SetActive(true);
                    GetGradereward.addGetEffect();
                    MesLabel.color = new Color(60 / 255f, 100 / 255f, 110 / 255f);
                    boadSprite.spriteName = ("board5_2");
                }
                else
                {
                    // Already claimed: the button and its effect are removed, and the finished
                    // label shows on board5_3 with a brown text colour.
                    GetGradereward.gameObject.SetActive(false);
                    GetGradereward.delectGetEffect();
                    finishState.gameObject.SetActive(true);
                    state.gameObject.SetActive(false);
                    MesLabel.color = new Color(130 / 255f, 70 / 255f, 10 / 255f);
                    boadSprite.spriteName = ("board5_3");
                }
            }
            else
            {
                // Rows other than the reached index show the pending label on the default board.
                boadSprite.spriteName = ("board5_1");
                finishState.gameObject.SetActive(false);
                GetGradereward.gameObject.SetActive(false);
                GetGradereward.delectGetEffect();
                state.gameObject.SetActive(true);
                MesLabel.color = new Color(60 / 255f, 100 / 255f, 110 / 255f);
            }
        }
        else
        {
            boadSprite.spriteName = ("board5_1");
            // Only this branch changes the board height, from the 150 set in createChildren down
            // to 140; the other branches do not change the height.
            boadSprite.SetDimensions(535, 140);
            state.gameObject.SetActive(false);
            finishState.gameObject.SetActive(false);
            GetGradereward.gameObject.SetActive(false);
            GetGradereward.delectGetEffect();
            MesLabel.color = new Color(60 / 255f, 100 / 255f, 110 / 255f);
        }
    }

    /// <summary>
    /// Effect callback: it sets the effect's render queue to 20 above panelRenderQ and then clips
    /// it to the list.
    /// </summary>
    private void SetQueue(GameObject go)
    {
        EffectUtil.SetRenderQueue_Test(go.transform, panelRenderQ + 20);
        EffectUtil.SetClip(go);
    }

    /**
     * 清理
     * 
     */
    override public void clean()
    {
        // The board reference is dropped before the base class runs its own cleanup.
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }
}
