/*
 * Shows a ranking activity page: six reward rows (PunchRankCell), a smaller list of channel
 * entries, the player's own rank and value, and a countdown to the end of the activity. OnStart
 * builds the widgets and then sends "R_updateKaifuKH". Initdata(id) does nothing until dragList
 * exists and KaifuKHList is loaded. It reads config text by id, but it picks the player's figures
 * and end time by ActivityManager.CurPumchid. It then starts Gettime once a second until that time
 * passes. OnDestroy stops the timer.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class PunchRankPanel : BasePanel
{
    private DragList dragList;
    private DragList UpdragList;
    private UILabel Mes;
    private UISprite state;
    private UILabel MyMeslabel;
    private UILabel Channellabel;
    private UILabel MyRanklabel;
    private UILabel Mydatalabel;
    private UILabel Timelabel;
    private UILabel RankNamelabel;
    private SimpleBg bg;
    /// <summary>
    /// The activity end time in seconds; Gettime compares it with the current tick divided by 1000.
    /// </summary>
    private int time;
    private Button GetRank;
    protected override void OnStart()
    {
        base.OnStart();
        name = ("PunchRankPanel");
        OnInitUI();
    }

    /**
     * 初始化UI
     * */
    private void OnInitUI()
    {
        UISprite bgsprite = UICreate.createUISprite(this.gameObject, "board2", 498f, -238f);
        bgsprite.SetDimensions(965, 440);
        // A divider placed 220 to the right of the board's centre, as tall as the board.
        UISprite sprite = UICreate.createUISprite(bgsprite.gameObject, "window_jiange", 110 * 2, 0);
        sprite.SetDimensions(40, 440);
        sprite.depth = bgsprite.depth + 1;
        bg = UICreate.createSimpleBg(this.gameObject, UrlManager.GetImagesPath("bg/kfcb_bg1.png"), 192, -240, 372, 538, 0);
        UISprite sprite1 = UICreate.createUISprite(this.gameObject, "jianbian", 858, -160 / 2);
        sprite1.depth = 2;
        sprite1.alpha = 0.2f;
        sprite1.SetDimensions(238, 45);
        UISprite sprite2 = UICreate.createUISprite(this.gameObject, "jianbian", 858, -336 / 2);
        sprite2.depth = 2;
        sprite2.alpha = 0.2f;
        sprite2.SetDimensions(238, 45);
        UISprite sprite3 = UICreate.createUISprite(this.gameObject, "board10", 858, -698 / 2);
        sprite3.depth = 2;
        sprite3.alpha = 0.2f;
        sprite3.SetDimensions(242, 215);
        MyMeslabel = UICreate.createLabelType(this.gameObject, "", 127022, 860, -256 / 2);
        MyMeslabel.depth = 2;
        RankNamelabel = UICreate.createLabelType(this.gameObject, LanUtil.getValue(266039), 127022, 865, -76 / 2);
        RankNamelabel.depth = 2;
        Channellabel = UICreate.createLabelType(this.gameObject, "", 127022, 796, -226);
        Channellabel.pivot = UIWidget.Pivot.Center;
        Channellabel.transform.localPosition = new Vector3(860, -215, 0);
        Channellabel.depth = 3;
        MyRanklabel = UICreate.createLabelType(this.gameObject, LanUtil.getValue(266040), 124026, 869, -160 / 2);
        MyRanklabel.depth = 3;
        Mydatalabel = UICreate.createLabelType(this.gameObject, "", 124026, 869, -336 / 2);
        Mydatalabel.depth = 3;
        Timelabel = UICreate.createLabelType(this.gameObject, "", 101022, 330, -970 / 2);
        Timelabel.pivot = UIWidget.Pivot.Left;
        Timelabel.depth = 3;
        // The main list holding the PunchRankCell reward rows.
        dragList = new DragList(this.gameObject, new Vector4(-2f / 2, -286 / 2, 1070 / 2, 850 / 2), DragList.Horizontal, "dragList");
        dragList.setCell<PunchRankCell>(155, 535, 1, 1);
        dragList.setLocation(460, -196 / 2);
        dragList.setBarVisible(false);
        dragList.depth = ActivityWindow.instance.getParentDepth() + 1;
        // Both lists share OnComplete, which moves only dragList back to page 1.
        dragList.onComplete = OnComplete;
        // The second list, with PunchGetUpCell cells filled from the config's channeldata.
        UpdragList = new DragList(this.gameObject, new Vector4(86 / 2, -110 / 2, 468 / 2, 420 / 2), DragList.Horizontal, "dragList");
        UpdragList.setCell<PunchGetUpCell>(100, 100, 2, 2);
        UpdragList.setLocation(815, -584 / 2);
        UpdragList.setBarVisible(false);
        UpdragList.depth = ActivityWindow.instance.getParentDepth() + 1;
        UpdragList.onComplete = OnComplete;
        GetRank = UICreate.createButton(this.gameObject, LanUtil.getValue(266041), 890, -970 / 2, 154, 56, 28);
        GetRank.styleName = ("ButtonOrange");
        GetRank.name = ("GetRank");
        GetRank.setDepth(3);
        GetRank.onClick = onClickHandler;
        GetRank.setSize(150, 50);

        // Asks for activity data only after every widget exists, so a later Initdata call finds
        // dragList already set.
        AppFacade.getInstance().SendNotification("R_updateKaifuKH");
    }

    /// <summary>
    /// The recharge activity id opens RechargeRankWindow. Every other id opens the "ranking" module
    /// with the rankid read from the config under CurPumchid.
    /// </summary>
    private void onClickHandler(GameObject go)
    {
        if (ActivityManager.GetInstance().CurPumchid == "100000017")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("RechargeRankWindow", 0, 0, null, null));
        }
        else
        {
            int rankid = JsonUtil.getInt(ActivityManager.GetInstance().GetActivityconfig(), ActivityManager.GetInstance().CurPumchid + ".rankid");
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ranking", 0, 0, null, rankid));
        }
    }

    /// <summary>
    /// id chooses the config texts and the channel list, while the switch below uses CurPumchid for
    /// the player's figures; the two are read separately.
    /// </summary>
    public void Initdata(string id)
    {

        // Nothing is drawn until activity data has arrived and OnInitUI has built the lists.
        if (ActivityManager.GetInstance().KaifuKHList == null || dragList == null)
        {

        }
        else
        {
            MyMeslabel.text = JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), id + ".MyMes");
            Channellabel.text = JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), id + ".channel");

            List<object> positionlist = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), id + ".Imageposition") as List<object>;
            if (positionlist != null)
            {

            }
            RankNamelabel.text = LanUtil.getValue(266039);


            // The loop below starts at 1, so the value 7 gives six rows numbered 1 to 6.
            int items = 7;//cell数量
            switch (ActivityManager.GetInstance().CurPumchid)
            {
                case "100000005"://冲级

                    // A rank of 0 shows the fixed text 266042 instead of a formatted rank number.
                    if (ActivityManager.GetInstance().KaifuKHList.level.human.rank == 0)
                    {
                        MyRanklabel.text = (LanUtil.getValue(266042));
                    }
                    else
                    {
                        MyRanklabel.text = string.Format(LanUtil.getValue(266043), ActivityManager.GetInstance().KaifuKHList.level.human.rank);
                    }
                    // The second label's content differs by activity: level with a suffix here,
                    // grade and level for the ride case, and money or ce for others.
                    Mydatalabel.text = ActivityManager.GetInstance().KaifuKHList.level.human.level + LanUtil.getValue(266045);
                    time = ActivityManager.GetInstance().KaifuKHList.level.tm;
                    break;
                case "100000006"://坐骑

                    if (ActivityManager.GetInstance().KaifuKHList.ride.human.rank == 0)
                    {
                        MyRanklabel.text = (LanUtil.getValue(266042));
                    }
                    else
                    {
                        MyRanklabel.text = string.Format(LanUtil.getValue(266043), ActivityManager.GetInstance().KaifuKHList.ride.human.rank);
                    }
                    Mydatalabel.text = string.Format(LanUtil.getValue(266049), ActivityManager.GetInstance().KaifuKHList.ride.human.grade, ActivityManager.GetInstance().KaifuKHList.ride.human.level);
                    time = ActivityManager.GetInstance().KaifuKHList.ride.tm;

                    break;

                case "100000017":
                    if (ActivityManager.GetInstance().KaifuKHList.recharge.human.rank == 0)
                    {
                        MyRanklabel.text = (LanUtil.getValue(266042));
                    }
                    else
                    {
                        MyRanklabel.text = string.Format(LanUtil.getValue(266043), ActivityManager.GetInstance().KaifuKHList.recharge.human.rank);
                    }
                    Mydatalabel.text = (ActivityManager.GetInstance().KaifuKHList.recharge.human.money).ToString();
                    time = ActivityManager.GetInstance().KaifuKHList.recharge.tm;

                    break;
                case "100000015":
                    if (ActivityManager.GetInstance().KaifuKHList.girlGod.human.rank == 0)
                    {
                        MyRanklabel.text = (LanUtil.getValue(266042));
                    }
                    else
                    {
                        MyRanklabel.text = string.Format(LanUtil.getValue(266043), ActivityManager.GetInstance().KaifuKHList.girlGod.human.rank);
                    }
                    Mydatalabel.text = (ActivityManager.GetInstance().KaifuKHList.girlGod.human.ce).ToString();
                    time = ActivityManager.GetInstance().KaifuKHList.girlGod.tm;

                    break;
                case "100000010":
                    //神兵

                    if (ActivityManager.GetInstance().KaifuKHList.shenbing.human.rank == 0)
                    {
                        MyRanklabel.text = (LanUtil.getValue(266042));
                    }
                    else
                    {
                        MyRanklabel.text = string.Format(LanUtil.getValue(266043), ActivityManager.GetInstance().KaifuKHList.shenbing.human.rank);
                    }
                    Mydatalabel.text = (ActivityManager.GetInstance().KaifuKHList.shenbing.human.level + LanUtil.getValue(266045));
                    time = ActivityManager.GetInstance().KaifuKHList.shenbing.tm;
                    break;
                case "100000016":
                    //战力
                    if (ActivityManager.GetInstance().KaifuKHList.ce.human.rank == 0)
                    {
                        MyRanklabel.text = (LanUtil.getValue(266042));
                    }
                    else
                    {
                        MyRanklabel.text = string.Format(LanUtil.getValue(266043), ActivityManager.GetInstance().KaifuKHList.ce.human.rank);
                    }
                    Mydatalabel.text = (ActivityManager.GetInstance().KaifuKHList.ce.human.ce).ToString();
                    time = ActivityManager.GetInstance().KaifuKHList.ce.tm;
                    break;

                // An unknown id leaves the rank labels and end time from the previous call.
                default:
                    break;
            }

            // Starts the countdown with no delay and repeats it every second; Gettime cancels it
            // once the end time has passed.
            InvokeRepeating("Gettime", 0.0f, 1.0f);



            List<object> dataprovider = new List<object>();
            for (int i = 1; i < items; i++)
            {
                dataprovider.Add(i);
            }


            // Each cell receives one int, which it uses as its row number in config keys.
            dragList.setListData(dataprovider);


            // The cast gives null when the key is missing or is not a list; the result is passed
            // on unchanged.
            dataprovider = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), id + ".channeldata") as List<object>;


            UpdragList.setListData(dataprovider);


            // Uses the list panel's starting render queue when it is above 3405, otherwise 3450.
            // For example, 3500 stays 3500 and 3000 becomes 3450.
            PunchRankCell.panelRenderQ = dragList.uiPanel.startingRenderQueue > 3405 ? dragList.uiPanel.startingRenderQueue : 3450;
        }
    }



    /// <summary>
    /// Countdown tick. With time 1000 and now 940, it shows text 266037 followed by 60 seconds
    /// formatted by transSeconds1. Equal values still show 0, and once now is past time the timer
    /// is cancelled and text 266036 is shown.
    /// </summary>
    public void Gettime()
    {

        // getNowTick is divided by 1000 so it matches the seconds unit of time.
        int now = (int)(TimeUtil.getNowTick() / 1000);


        if ((time - now) < 0)
        {
            CancelInvoke("Gettime");
            Timelabel.text = "[3c646e]" + LanUtil.getValue(266036);
            return;
        }
        Timelabel.text = "[3c646e]" + LanUtil.getValue(266037) + TimeTransform.getInstance().transSeconds1(time - now, true);
    }
    public override void dispose()
    {
        base.dispose();
    }

    /// <summary>
    /// Shared by both lists, but it resets only dragList.
    /// </summary>
    private void OnComplete(GameObject go)
    {
        dragList.jumpToPage(1);
    }

    /// <summary>
    /// Stops the repeating Gettime call, then disposes the panel.
    /// </summary>
    public void OnDestroy()
    {
        CancelInvoke("Gettime");
        dispose();
    }
}
