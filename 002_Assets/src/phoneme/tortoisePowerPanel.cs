/*
 * Shows goal rows whose conditions are a grade and a part, and passes refresh requests to the
 * owning panel through PureMVC. TortoiseMediator listens for one notification, R_showtiwindow, and
 * answers it by calling Initdata on its TortoisePowerPanel view. Each TortoisePowerCell builds
 * five reusable item slots once. On every bind it reads its condition, award type, award and
 * recommended items from the 100000002.TortoisePower.<id> section of the activity config, then
 * switches buttons and colors by node state. Claims are sent as S_getYulingAward with the node id.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;
namespace AssemblyCSharp
{


    public class TortoiseMediator : Mediator

    {
        /// <summary>
        /// new hides the base NAME constant; this value is passed to the base constructor as the
        /// mediator name.
        /// </summary>
        public new const string NAME = "TortoiseMediator";

        public TortoiseMediator(System.Object viewComponent)
            : base(NAME, viewComponent)
        {

        }

        /// <summary>
        /// Casts the view component, and yields null if it is not a TortoisePowerPanel.
        /// </summary>
        public TortoisePowerPanel view
        {
            get
            {
                return ViewComponent as TortoisePowerPanel;
            }
        }

        /// <summary>
        /// Only R_showtiwindow is routed to HandleNotification.
        /// </summary>
        public override IList<string> ListNotificationInterests()
        {
            List<string> list = new List<string>();
            list.Add("R_showtiwindow");
            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            string str = notification.Name;
            object obj = notification.Body;
            switch (str)
            {
                case "R_showtiwindow":
                    view.Initdata();
                    break;
            }
        }

    }


}




public class TortoisePowerCell : DragListCell
{

    private UILabel MesLabel;
    private UILabel awardlabel;
    private UILabel RecommendLabel;
    private FinishLabel state;
    private FinishLabel finishState;
    private UISprite boadSprite;
    private List<PackImage> iconlist;
    private object data;

    private NumberImage GradeImage;

    private msg.YulingNode YulingNode;
    private Button GetGradereward;
    private UISprite fayin;
    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();

        boadSprite = UICreate.createUISprite(gameObject, "board5_1", 0, 0);
        boadSprite.SetDimensions(750, 158);
        boadSprite.depth = 1;
        boadSprite.name = "itemBg";

        iconlist = new List<PackImage>();

        // Five slots are built once and reused. initData hides them all and shows one per
        // recommended id, so a Recommend list can fill at most five.
        for (int i = 0; i < 5; i++)
        {
            // Slots step 100 units from x -310, landing at -310, -210, -110, -10 and 90.
            PackImage packImage = UICreate.createGameObject(gameObject, -310 + i * 100, -25, 10).AddComponent<PackImage>();
            packImage.setPackImageDepth(3);

            packImage.cellType = PackConfig.cellClickType.GETURL;

            packImage.showItemCount = false;
            packImage.gameObject.SetActive(false);

            // Tag sprite with a localized label, shown on every slot.
            UISprite biaoqian1 = UICreate.createUISprite (packImage.gameObject, "tab_bq0_1", -8f, 26);
			biaoqian1.SetDimensions (70, 32);
			biaoqian1.depth = 15;
			UILabel L0 = UICreate.createLabelType(biaoqian1.gameObject, LanUtil.getValue(310125), 101024, -28, 3, 50, 20, 20);
			L0.depth = 20;
            iconlist.Add(packImage);

        }

        MesLabel = UICreate.createLabelType(gameObject, "", 124024, -348, 52, 1, 1, 20);
        MesLabel.pivot = UIWidget.Pivot.Left;
        MesLabel.depth = 3;
        awardlabel = UICreate.createLabelType(MesLabel.gameObject, "", 124024, MesLabel.width+28, 52, 1, 1, 20);
        awardlabel.pivot = UIWidget.Pivot.Left;
        awardlabel.depth = 3;
        // state is a kind 3 finish label shown while the goal is open; finishState is a kind 0
        // label shown once the node is past state 1.
        state = UICreate.createfinishlabel(gameObject, 3, 300, -20, 0);
        state.gameObject.SetActive(false);
        state.setDepth(3);


        finishState = UICreate.createfinishlabel(gameObject, 0, 300, -20, 0);
        finishState.gameObject.SetActive(false);
        finishState.setDepth(3);

        GetGradereward = UICreate.createButton(gameObject, LanUtil.getValue(266021), 380, -20, 154, 56, 28);

        GetGradereward.transform.localPosition = new Vector3(290, 0, 10);
        GetGradereward.SetStyleName("ButtonOrange");
        GetGradereward.name = "GetGradereward";
        GetGradereward.setDepth(3);
        GetGradereward.onClick = onClickHandler;
        GetGradereward.setSize(150, 50);
        GetGradereward.isHaveGetEffect = true;
        GetGradereward.gameObject.SetActive(false);

        fayin = UICreate.createUISprite(MesLabel.gameObject, "fayin_jinghua", MesLabel.width+20, 52, onfayinClick);
        fayin.depth = 2;
        fayin.SetDimensions(30, 32);

    }

    void onClickHandler(GameObject go)
    {
        AppFacade.getInstance().SendNotification("S_getYulingAward", YulingNode.id);

    }


    public void onAllClick(GameObject go)
    {
    }


    public void onTipClick(GameObject go)
    {
        // go.name holds the item id set in initData, which is used to look the item up for the
        // detail view.
        ToolVO vo = MoreUtil.getVoById((go).name);
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, vo);
    }

    public void onfayinClick(GameObject go)
    {
        // Unlike the tiger row, the hint text here is the same for every award type.
        FloatTextControl.addCenterMulti(LanUtil.getValue(266022));
    }


    
    protected override void setData(System.Object v)
    {
        data = v;
        initData();
    }

    
    void initData()
    {
        YulingNode = data as msg.YulingNode;

        // Hides every slot first, so slots used by a previous node stay hidden when the new list
        // is shorter.
        for (int i = 0; i < iconlist.Count; i++)
        {
            iconlist[i].gameObject.SetActive(false);
        }
        Dictionary<string, object> CONDITION =
       JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000002.TortoisePower." + YulingNode.id + ".condition")
       as Dictionary<string, object>;

        // grade and part are parsed from their text form. part indexes indexname, which is empty
        // at 0 and has names for 1 through 12; for example, part 3 reads the third localized name.
        int grade = int.Parse(CONDITION["grade"].ToString());
        int part = int.Parse(CONDITION["part"].ToString());
        MesLabel.text = string.Format (LanUtil.getValue (266159),grade, indexname[part]);

        awardlabel.transform.localPosition = new Vector3(MesLabel.width + 38, 0, 0);
        int awardtype = JsonUtil.getInt(ActivityManager.GetInstance().GetActivityconfig(), "100000002.TortoisePower." + YulingNode.id + ".awardtype");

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

        fayin.transform.localPosition = new Vector3(MesLabel.width + 20, 0, 0);

        object list = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000002.TortoisePower." + YulingNode.id + ".Recommend") as List<object>;
        if (list != null)
        {
            // One id list per career, with career 1 at index 0.
            List<object> tempList = (list as List<object>)[PlayerData.getInstance().data.career - 1] as List<object>;
            if (tempList != null)
            {
                

                for (int i = 0; i < tempList.Count; i++)
                {
                    iconlist[i]. Value = MoreUtil.getVoById(tempList[i].ToString());
                    iconlist[i].gameObject.SetActive(true);
                    iconlist[i].name = tempList[i].ToString();
                    // Turns on the slot's effect, with SetQueue as the callback that moves it to
                    // render queue 3450 and clips it.
                    iconlist[i].setHoteffActive(true, SetQueue,1f);
                }
            }

        }

        // State 0 shows the open label, 1 shows the claim button with its effect, and any other
        // value shows the finished label.
        if (YulingNode.state == 0)
        {
            GetGradereward.gameObject.SetActive(false);
            GetGradereward.delectGetEffect();
            state.gameObject.SetActive(true);
            finishState.gameObject.SetActive(false);
            MesLabel.color = new Color(130f / 255f, 130f / 255f, 130f / 255f);
            awardlabel.color = new Color(130f / 255f, 130f / 255f, 130f / 255f);
            boadSprite.spriteName = "board5_1";
        }
        else if (YulingNode.state == 1)
        {
            GetGradereward.gameObject.SetActive(true);
            GetGradereward.addGetEffect();
            state.gameObject.SetActive(false);
            finishState.gameObject.SetActive(false);
            boadSprite.spriteName = "board5_2";
            MesLabel.color = new Color(60f / 255f, 100f / 255f, 110f / 255f);
            awardlabel.color = new Color(60f / 255f, 100f / 255f, 110f / 255f);

        }
        else
        {
            GetGradereward.gameObject.SetActive(false);
            GetGradereward.delectGetEffect();
            state.gameObject.SetActive(false);
            finishState.gameObject.SetActive(true);
            boadSprite.spriteName = "board5_3";
            MesLabel.color = new Color(130f / 255f, 70f / 255f, 10f / 255f);
            awardlabel.color = new Color(130f / 255f, 70f / 255f, 10f / 255f);
        }


        // [-] is the NGUI tag that ends a color set inside the award text, so the (curVal/maxVal)
        // counter, for example (2/6), keeps the label color.
        awardlabel.text = JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), "100000002.TortoisePower." + YulingNode.id + ".award") +"[-]("+ YulingNode.curVal+"/"+YulingNode.maxVal+")";
    }

    private void SetQueue(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3450);
        EffectUtil.SetClip(go);
    }
    

    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }


    /// <summary>
    /// Part names by index, filled from localized strings when the row object is created.
    /// </summary>
    string[] indexname = {"",LanUtil.getValue(266070),LanUtil.getValue(266071),LanUtil.getValue(266072),LanUtil.getValue(266073),
    LanUtil.getValue(266074), LanUtil.getValue(266075), LanUtil.getValue(266076), LanUtil.getValue(266077), LanUtil.getValue(266078),
        LanUtil.getValue(266079), LanUtil.getValue(266080), LanUtil.getValue(266081)};

    string[] colorname = {"", LanUtil.getValue(266082),LanUtil.getValue(266083), LanUtil.getValue(266084), LanUtil.getValue(266085), LanUtil.getValue(266086) };


}
