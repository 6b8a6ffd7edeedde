/*
 * Shows the faction express ranking: a paged list of factions with rank and resource, a countdown
 * or schedule text, and buttons to locate the car and read the rules. On start it registers its
 * mediator and asks for page 1 with s_FERankInfo. Each reply returns through the mediator into
 * setData, which fills or extends the list and sets the time text. Scrolling to the end asks for
 * the next page until FactionExpressUtil reports the last one. destroy stops the countdown,
 * unregisters the mediator and shows the hall salary display again after it was hidden at start.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

class FECarInfoWindow : Window
{
    private SimpleBg titleBg;
    private UISprite modelBg;
    private UISprite bgSprite;
    private UILabel timeLal;
    private UILabel titleLal;
    private UISprite boadSprite;
    private DragList dragList;

    private Button findButton;
    private Button txtButton;

    /// <summary>
    /// Activity settings, read only when no time is left, to print the opening hours.
    /// </summary>
    Dictionary<string, object> config = null;
    Dictionary<string, object> currConfig = null;
    List<object> startTime = null;
    List<object> endTime = null;
    /// <summary>
    /// Remaining time as sent by the server, then lowered by onLeftTime.
    /// </summary>
    private int left_time = 0;

    protected override void OnStart()
    {
        updateReaderQ(3400);
        setSize(757, 463);
        initUI();

        AppFacade.getInstance().RegisterMediator(new FECarInfoMediator(this));

    }

    protected override void OnLaterStart()
    {
        
        base.OnLaterStart();

    }

    protected void initUI()
    {
       
         titleBg = UICreate.createSimpleBg(gameObject,
                     UrlManager.GetImagesPath("faction/FECarTitle.png"), 406, -37, 416, 63, 0);
        titleBg.setLocation(406, -37, 0);
        titleBg.depth = 1;

        bgSprite = UICreate.createUISprite(content, "defaultBaseboard2", 378, -203);
        bgSprite.SetDimensions(724, 366);
        bgSprite.name = "BgSprite";

        modelBg = UICreate.createUISprite(content, "defaultBaseboard1", 443, -204);
        modelBg.depth = 1;
        modelBg.SetDimensions(579, 352);
        modelBg.name = "ModelBg";
       
        timeLal = UICreate.createLabel(content, "label", 0, 0, 100, 30, 20);
        timeLal.transform.localPosition = new Vector3(19, -95);
        timeLal.depth = 2;
        timeLal.name = "TimeLal";
        timeLal.effectStyle = UILabel.Effect.None;
        timeLal.fontSize = 24;

        titleLal = UICreate.createLabel(content, LanUtil.getValue("102430"), 0, 0, 100, 30, 20);
        titleLal.transform.localPosition = new Vector3(188, -54);
        titleLal.depth = 2;
        titleLal.name = "TitleLabel";
        titleLal.text = LanUtil.getValue(102430);

        boadSprite = UICreate.createUISprite(gameObject, "cutoffRule2", 442, -119);
        boadSprite.GetComponent<UISprite>().SetDimensions(540f, 3f, 0f);
        boadSprite.name = "boadSprite";
        boadSprite.depth = 1;

        dragList = new DragList(content, new Vector4(172, -106, 544, 299), DragList.Horizontal, "dragList");
        dragList.setCell<FECarInfoListCell>(47, 535, 1, 1, 173, 16);
        dragList.setLocation(269, -116, -1);
        dragList.setBarVisible(false);
        dragList.depth = PopupUtil.getNewDepth();
        // Lets the list call newDataCallBack when it needs more rows.
        dragList.isNeedToLoadNextData = true;
        dragList.autoRefreshNextPageCallBack = newDataCallBack;

        findButton = UICreate.createButton(content, LanUtil.getValue(102427), 86, -257, 154, 56, 28);
        findButton.onClick = findButtonClick;

        txtButton = UICreate.createButton(content, LanUtil.getValue(102428), 86, -342, 154, 56, 28);
        txtButton.onClick = txtButtonClick;

        AppFacade.getInstance().SendNotification("s_FERankInfo", 1);

        if(HallPanel.instance != null) HallPanel.instance.ShowSalary(false);

    }



    private void findButtonClick(GameObject obj)
    {
        AppFacade.getInstance().SendNotification("s_FECarPosition");
    }

    private void txtButtonClick(GameObject obj)
    {
        IntroduceWindow.getInstance(LanUtil.getValue("102429"), -1).show();

    }

    private void newDataCallBack()
    {
        // Stops at the last page. For example, with currPage 3 and allPage 3 it shows a notice and
        // sends nothing.
        if (FactionExpressUtil.currPage >= FactionExpressUtil.allPage)
        {
            OperateAlert.getInstance().show(LanUtil.getValue("100382"));
            return;
        }
        AppFacade.getInstance().SendNotification("s_FERankInfo", FactionExpressUtil.CalcPageNum(1));


    }

    public void setData(Hashtable data)
    {


        // An empty list means this is the first page, so the data replaces the list; later pages
        // are appended.
        if (dragList.getTileList.items.Count == 0)
        {
            dragList.setListData(data["rank_set"] as List<object>);
        }
        else {

            dragList.addNewData(data["rank_set"] as List<object>);
        }

        // This is an unboxing cast, so the value must be a boxed int.
        left_time = (int)(data["left_time"]);
        if (left_time > 0)
        {

            timeLal.text = string.Format(LanUtil.getValue(102425), TimeTransform.getInstance().transSeconds5(left_time));
            // Adds onLeftTime to the default frame timer so the label counts down.
            FrameTimerManager.getTimer("default").add(1, 0, onLeftTime);
        }
        else {
            timeLal.text = LanUtil.getValue(102431);
            // When no time is left, the label shows a closed notice followed by one line per
            // opening period from the activity config.
            config = ActivityConfig.getConfig();
            currConfig = JsonUtil.getMiniObject(config, "100000020") as Dictionary<string, object>;
            startTime = JsonUtil.getMiniObject(currConfig, "start_time") as List<object>;
            endTime = JsonUtil.getMiniObject(currConfig,"end_time") as List<object>;

            for (int i = 0; i < startTime.Count; i++)
            {
                // Entry i of start_time and of end_time each holds two numbers. Element 0 is
                // printed as is and element 1 goes through secondFill, giving a line shaped
                // start0:fill(start1)-end0:fill(end1).
                timeLal.text += "" + JsonUtil.getInt(startTime, "" + i + ".0") + ":" + TimeTransform.getInstance().secondFill(JsonUtil.getInt(startTime, "" + i + ".1"))+"-"+ JsonUtil.getInt(endTime, "" + i + ".0") + ":" + TimeTransform.getInstance().secondFill(JsonUtil.getInt(endTime, "" + i + ".1")) + "\n";
            }
        }
    }

    private void onLeftTime()
    {
        // Each tick lowers the stored value by one and rebuilds the label from it.
        left_time--;
        timeLal.text = string.Format(LanUtil.getValue(102425), TimeTransform.getInstance().transSeconds5(left_time));
    }

    public override void destroy()
    {
        if (titleBg != null)
        {
            titleBg.Unload();
            titleBg = null;
        }
        // Removing the callback here keeps the timer from writing to the label after the window is
        // gone.
        FrameTimerManager.getTimer("default").remove(onLeftTime);
        AppFacade.getInstance().RemoveMediator(FECarInfoMediator.NAME);
       
        if (HallPanel.instance != null) HallPanel.instance.ShowSalary(true);
       
        base.destroy();
    }
      
}
