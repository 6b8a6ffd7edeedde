/*
 * Shows the newer single-recharge activity as a holiday window page with a showcase model. OnStart
 * sets the activity type, registers a SingleRechargeNewMediator and requests the vip atlas.
 * OnInitUI then builds the period label, a CameraModelContainer, a DragList of
 * SingleRechargeNewCell rows and a background, and calls Initdata. Initdata fills the list from
 * ActivityManager's SingleActivityRechargenew, sorted by tier index, and places either an effect
 * or a character model according to its modesres data. A clicked row stores itself in
 * _SingleRechargeCell, so the mediator's "R_singlerechargenew" can refresh it through Toupdata.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class SingleRechargeNewWindow : HoliDayBasePanel
{

    private DragList dragList;
    private UILabel stateLabel;
    private UILabel Timelabel;
    private int time;
    public UIAtlas vipAtlas;
    public static SingleRechargeNewWindow instance;
    /// <summary>
    /// Set by SingleRechargeNewCell when its claim button is pressed; Toupdata refreshes only this
    /// row.
    /// </summary>
    public SingleRechargeNewCell _SingleRechargeCell;

    private SingleRechargeNewMediator mediator;
    /// <summary>
    /// Created by getmodel only when the activity shows a character model rather than an effect.
    /// </summary>
    private RotationPlayer m_rotationPlayer;
    private CameraModelContainer modelContainer;
    private LuaButtonList buttonList;

    protected override void OnStart()
    {
        type = HoliDayActivity_Enum.SingleRechargeNew;
        base.OnStart();

        mediator = new SingleRechargeNewMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("vip", "").Replace("?", ""), this.OnInitUI, null, null,null,2);
        instance = this;
    }

    private void OnInitUI(LoadParam param)
    {
        vipAtlas = param.uiatlas;
        Timelabel = UICreate.createLabelType(base.gameObject, "", 101024, 22, -280, 700, 100, 20);
        Timelabel.name = "Timelabel";
        Timelabel.pivot = UIWidget.Pivot.TopLeft;
        Timelabel.overflowMethod = UILabel.Overflow.ResizeFreely;
        Timelabel.transform.localPosition = new Vector3(20f, -472f);
        Timelabel.effectStyle = UILabel.Effect.None;
        // Holds the character model that getmodel builds under its content object.
        modelContainer = UICreate.create<CameraModelContainer>(base.gameObject, 557f, -211f, 0f);
        modelContainer.SetSize(610, 600);
        modelContainer.SetColliderSize(0f, 0f, 0f);
        dragList = new DragList(base.gameObject, new Vector4(-3f, 0f, 722f, 164f), DragList.Horizontal, "dragList");
        dragList.setCell<SingleRechargeNewCell>(163, 720, 1, 1, 0f, 0);
        dragList.setLocation(618, -99, 0);
        dragList.setBarVisible(false);
        dragList.depth = BaseHoliDayWindow.instance.getParentDepth() + 1;
        SimpleBg bg = UICreate.createSimpleBg(base.gameObject, UrlManager.GetImagesPath("bg/bg_gangqi.png"), 558, -334, 590, 320, 0);
        Initdata();
    }

    public void Initdata()
    {
        // Without activity data, the list, the time label and the showcase all stay empty.
        if (ActivityManager.GetInstance().SingleActivityRechargenew == null)
        {
            return;
        }
        List<object> data = new List<object>();
        foreach (msg.ActivityRechargeItem item in ActivityManager.GetInstance().SingleActivityRechargenew.itemList)
        {
            data.Add(item);
        }
        data.Sort(GradeSort);
        dragList.setListData(data);
        Timelabel.text = LanUtil.getValue(266032) + Gettime(ActivityManager.GetInstance().SingleActivityRechargenew.baseInfo.startTm) + " - " + Gettime(ActivityManager.GetInstance().SingleActivityRechargenew.baseInfo.closeTm);
        // These four values describe the showcase; modessize is a double, cast to float later for
        // a uniform scale.
        List<string> modesres = ActivityManager.GetInstance().SingleActivityRechargenew. modesres;
        List<int> modespos = ActivityManager.GetInstance().SingleActivityRechargenew.modespos;
        double modessize = ActivityManager.GetInstance().SingleActivityRechargenew.modessize;
        List<int> modesrot = ActivityManager.GetInstance().SingleActivityRechargenew.modesrot;
        // modesres needs at least three entries, and the third must parse as an int: 1 selects an
        // effect, and any other number selects a character model.
        if (int.Parse( modesres[2].ToString ()) == 1)
        {
            // The effect's resource path is built from the first two modesres entries, and
            // logfinish runs on the loaded object.
            UIEffect effect = UICreate.createEffect(base.gameObject, UrlManager.ModelPath (modesres[0],modesres [1]) , 0f, 0f, 0f, logfinish, true);
            // modespos and modesrot need at least three entries each; they become the local
            // position and Euler rotation.
            effect.transform.localPosition = new Vector3(modespos[0], modespos[1], modespos[2]);
            effect.transform.localEulerAngles = new Vector3(modesrot[0], modesrot[1], modesrot[2]);
            effect.transform.localScale = new Vector3((float)modessize, (float)modessize, (float)modessize);
        }
        else
        {
            // In this branch the second modesres entry must parse as an int; it is passed as the
            // fashion type, with the first entry as the id.
            getmodel(modesres[0],int.Parse( modesres [1]), (float)modessize,modespos );
        }
    }

    private void getmodel(string id,int type,float scale,List<int> modespos)
    {
        UsData usedata = new UsData();
        // The fashion list comes from the activity's id and type, while career, equipment,
        // talisman and gang data come from the current player, so the model is built from the
        // player's own data with the showcased fashions.
        usedata.fashionList = FashionManager.GetInstance().GetFashionList(id, type);
        usedata.occCareer = PlayerData.getInstance().data.occCareer;
        usedata.srcCid = PlayerData.getInstance().data.srcCid;
        usedata.category = PlayerData.getInstance().data.category;
        usedata.nickname = "";
        usedata.hp = 1;
        usedata.isShowFahion = true;
        usedata.equipList = PlayerData.getInstance().data.equipList;
        usedata.talismanId = PlayerData.getInstance().data.talismanId;
        usedata.talismanGrade = PlayerData.getInstance().data.talismanGrade;
        usedata.IsUI = true;
        usedata.dir = 0;
        usedata.GangGas = PlayerData.getInstance().data.GangGas;
        // The model is parented under the container's content object.
        m_rotationPlayer = new RotationPlayer(modelContainer.GetContentGo(), "", usedata, null, null);
        m_rotationPlayer.setLocation(modespos[0], modespos[1], modespos[2]);
        m_rotationPlayer.setLocalScale(scale, scale, scale);
        m_rotationPlayer.setColliderCenter(-15f, -1945f, 0f);
        m_rotationPlayer.setColliderSize(280f, 300f);
        m_rotationPlayer.avatar.transform.parent.localEulerAngles = new Vector3(0f, 0f, 0f);
        modelContainer.GetContentGo().transform.localPosition = new Vector3(0f, 2335f, 0f);
    }

    /// <summary>
    /// Called with the effect's loaded object once it finishes loading.
    /// </summary>
    private void logfinish(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3410);
    }

    public void Toupdata()
    {
        if (_SingleRechargeCell  != null)
        {
            _SingleRechargeCell.Toupdata();
        }
    }

    public string Gettime(int time)
    {
        System.DateTime nowdate = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // Seconds become ticks by appending seven zeros; for example, 86400 gives 864000000000
        // ticks, which is one day.
        long lTime = long.Parse(time + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        nowdate = nowdate.Add(toNow);
        // Shown as month-day hour:minute in local time, without the year.
        return nowdate.ToString("MM-dd HH:mm");
    }

    public void destroy()
    {
        instance = null;
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("vip", "uiatlas"));
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }

    void OnDestroy()
    {
        // The null check covers a window destroyed before OnStart created the mediator.
        if (mediator != null)
            AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }

    private int GradeSort(object a, object b)
    {
        // Orders tiers ascending by index; for example, 2, 5, 1 sorts to 1, 2, 5.
        if ((a as msg.ActivityRechargeItem).index > (b as msg.ActivityRechargeItem).index)
        {
            return 1;
        }
        else if ((a as msg.ActivityRechargeItem).index == (b as msg.ActivityRechargeItem).index)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }
}
