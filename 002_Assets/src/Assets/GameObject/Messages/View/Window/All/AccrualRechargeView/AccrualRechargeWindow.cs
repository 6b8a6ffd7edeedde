/*
 * Shows a cumulative recharge window: a progress bar of total against target, a recharge button
 * and a scrolling one-column list of reward rows. OnStart registers the mediator before it builds
 * the widgets. The scroll container is set up last, and the GameObject overload of initUI resets
 * the clipping and fills the list through update. update reads AccrualRechargeUtil.data and the
 * "accrualRecharge" config, and rebuilds every row on each call. destroy removes the mediator
 * under the same name it was registered with, and unhooks update from FrameTimerManager.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class AccrualRechargeWindow : Window
{
    private UISprite titleSprite;
    private UISprite bgSprite;
    private UILabel titleLabel;
    private UILabel progressLabel;
    private ProgressBar progressBar;
    private AtlasButton rechargeButton;
    private AccrualRechargeMediator mediator;
    private ScrollContainer scrollContainer;
    private GameObject container;
    /// <summary>
    /// The mediator is created and registered before the widgets exist. It holds this window as its
    /// view.
    /// </summary>
    protected override void OnStart() {
        base.setSize(1000, 570);
        this.mediator = new AccrualRechargeMediator("AccrualRechargeMediator", this);
        AppFacade.getInstance().RegisterMediator(mediator);
        initUI();
    }

    private void initUI() {
        // Each widget after the background takes NGUITools.CalculateNextDepth. This stacks it
        // above what is already on the window, while the background is pinned at depth 0 beneath
        // them.
        titleSprite = UICreate.createUISprite(gameObject , "titleBg4", 411, -89);
        titleSprite.name = "TitleSprite";
        titleSprite.SetDimensions(763, 40);
        titleSprite.depth = NGUITools.CalculateNextDepth(gameObject);
        bgSprite = UICreate.createUISprite(gameObject, "defaultBaseboard3", 410, -336);
        bgSprite.name = "BgSprite";
        bgSprite.SetDimensions(750, 350);
        bgSprite.depth = 0;
        titleLabel = UICreate.createColorLabel(gameObject, LanUtil.getValue("101915"), 340, -87, 100, 30, 20);
        titleLabel.name = "TitleLabel";
        titleLabel.fontSize = 24;
        titleLabel.depth = NGUITools.CalculateNextDepth(gameObject);
        progressLabel = UICreate.createColorLabel(gameObject, LanUtil.getValue("101916"), 60, -135, 100, 30, 20);
        progressLabel.name = "ProgressLabel";
        progressLabel.depth = NGUITools.CalculateNextDepth(gameObject);
        progressBar = UICreate.createProgressBar(gameObject);
        progressBar.styleName = "ProgressBarGreen";
        progressBar.setDepth(NGUITools.CalculateNextDepth(gameObject));
        progressBar.setLocation(180, -135);
        progressBar.setSize(420, 25);
        rechargeButton = UICreate.createAtlasBtn(gameObject, UrlManager.ModuleAtlasPath("DayRecharge","chargeBtn"), LanUtil.getValue("101913"), 700, -135, 141, 46);
        rechargeButton.onClick = OnRechargeButtonClick;
        rechargeButton.name = "RechargeButton";
        rechargeButton.SelectedUrl = UrlManager.ModuleAtlasPath("firstCharge", "btn_select");
        rechargeButton.SetDepth(NGUITools.CalculateNextDepth(gameObject));
        scrollContainer = UICreate.createScrollContainer(gameObject);
        scrollContainer.setSize(740, 345);
        scrollContainer.setLocation(410f, -212f, 0f);
        scrollContainer.showBar(true);
        scrollContainer.dragable = true;
        // The scroll container gets getParentDepth() + 1, a depth tied to the parent and not to
        // the window's own widgets.
        scrollContainer.onComplete = initUI;
        scrollContainer.setDepth(getParentDepth() + 1);
    }

    /// <summary>
    /// Moves the scroll bar into place, zeroes the clip offset and the drag panel position, and
    /// clips from y = -125 at the container's width and height. It then builds the rows through
    /// update.
    /// </summary>
    void initUI(GameObject g) {
        scrollContainer.setBarLocation(new Vector3(371, -124, 0));
        scrollContainer.content.clipOffset = Vector2.zero;
        scrollContainer.content.clipRange = new Vector4(0f, -125, scrollContainer.w, scrollContainer.h);
        scrollContainer.dragPanel.transform.localPosition = Vector3.zero;
        update();
    }

    /// <summary>
    /// Appends, in config order, every "accrualRecharge" entry whose "state" equals id. Calling it
    /// for 1, 0 and 2 groups the rows by state in that order.
    /// </summary>
    void sort(List<object> list , int id) {
        List < object > li = ConfigManager.getInstance().getMiniJson("accrualRecharge") as List < object >;
        for (int i = 0; i < li.Count; i++) {
            if (JsonUtil.getInt(li[i], "state") == id)
                list.Add(li[i]);
        }
    }
    /// <summary>
    /// The bar text is total/target; a total of 300 with a target of 1000 shows "300/1000".
    /// </summary>
    public  void update() {
        progressBar.setMax(AccrualRechargeUtil.data.target);
        progressBar.setValue(AccrualRechargeUtil.data.total);
        progressBar.setText(AccrualRechargeUtil.data.total + "/" + AccrualRechargeUtil.data.target);
        List<object> li = ConfigManager.getInstance().getMiniJson("accrualRecharge") as List<object>;
        // Writes reward_states[i] as "state" and the position i as "index" into each config entry.
        // reward_states needs at least as many items as the config list.
        for (int i = 0; i < li.Count; i++) {
            (li[i] as Dictionary<string,object>)["state"] = AccrualRechargeUtil.data.reward_states[i];
            (li[i] as Dictionary<string, object>)["index"] = i;
        }
        List<object> list = new List<object>();
         // If the entries read back with states [2, 1, 0], the rows come out as entries 1, 2, 0.
         sort(list, 1);
        sort(list, 0);
        sort(list, 2);
        // The old row container is destroyed and a new one is made, so each update rebuilds the
        // rows from scratch rather than patching them.
        if (container != null)
            Object.Destroy(container);
        container = UICreate.createGameObject(scrollContainer.content.gameObject, 0, 0, 0);
        // A UIGrid with maxPerLine 1 lays the rows out as a single column of 710 by 105 cells.
        UIGrid grid = container.AddComponent<UIGrid>();
        grid.maxPerLine = 1;
        grid.cellWidth = 710;
        grid.cellHeight = 105;
        for (int i = 0; i < list.Count; i++) {
            AccrualRechargeCell cell = UICreate.create<AccrualRechargeCell>(container, 0, 0, 0);
            cell.data = list[i];
        }
    }

    /// <summary>
    /// When MainWinUtil.isOpenCharge is set, sends "menuOpen" for PayWindow, then "DRLCloseWindow".
    /// Otherwise it shows an alert with localized text.
    /// </summary>
    public void OnRechargeButtonClick(GameObject sender) {
        AudioUtil.playClickBtnSound();
        if (MainWinUtil.isOpenCharge) {
            AppFacade.getInstance().SendNotification ("menuOpen",new ModuleParam("PayWindow",0,0,null,null));
            AppFacade.getInstance().SendNotification("DRLCloseWindow");
        } else {
            OperateAlert.getInstance().show(LanUtil.getValue("105709"));
        }
    }
    public override void destroy() {
        // The mediator and the timer callback are removed before base.destroy runs.
        AppFacade.getInstance().RemoveMediator("AccrualRechargeMediator");
        FrameTimerManager.getInstance().remove(update);
        base.destroy();
        for (int i = 0; i < AccrualRechargeUtil.data.reward_states.Count; i++) {
            if (AccrualRechargeUtil.data.reward_states[i] != 2)
                break;
        }
    }
}
