/*
 * Builds and fills the panel for occupation-change stage 3, shown inside the window held by
 * ChangeLifeWindow.instance. OnStart fixes index at 3 and calls OnInitUI, which creates every
 * widget and then calls Initdata. Initdata reads config entries keyed by index (such as
 * "3.tasklist" and "3.Price") and the player's occCareer, fills the labels, picks the current task
 * id, and renames TaskBtn. onClickHandler then branches on the clicked GameObject's name: it can
 * open the progress window, run the task through TaskManager, or send "sDoChangeLife". Auto-finish
 * checks diamonds and asks for confirmation through MyAlert before sending.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 三转面板
/// </summary>
public class ChangeThreeoccPanel : BasePanel
{
    /// <summary>
    /// Labels paired by position with the baseAttr values in Initdata, so "3.baseAttr" may hold at
    /// most three entries.
    /// </summary>
    private string[] arrt = new string[] { LanUtil.getValue(261025), LanUtil.getValue(261026), LanUtil.getValue(261027) };
    /// <summary>
    /// Indexed both by the task step (schedule) and by index - 1. The stage's tasklist must
    /// therefore have at most four entries.
    /// </summary>
    private string[] chinanum = new string[] { LanUtil.getValue(261028), LanUtil.getValue(261029), LanUtil.getValue(261030), LanUtil.getValue(261031) };
    private Button TaskBtn = null;
    private UIAtlasImage Nowocc = null;
    private UIAtlasImage Nextocc = null;
    private UILabel Unlockequipname = null;
    private UILabel baseAttrtxt = null;
    private UILabel TaskName = null;
    private UILabel TaskMes = null;
    /// <summary>
    /// Stage number, set to 3 in OnStart. It prefixes every config key read here, giving keys such
    /// as "3.tasklist", and it is compared with ChangeOccInfo.num to decide whether the stage is
    /// already done.
    /// </summary>
    private int index;
    private UILabel UnlockNewfun = null;
    private UILabel UnlockNewcopy = null;
    /// <summary>
    /// Chosen in Initdata from the stage's tasklist and passed to TaskManager.DoTask by the
    /// "godotask" and "godinishtask" clicks.
    /// </summary>
    private string mtaskid;
    /// <summary>
    /// Read from "3.Price" in Initdata. It is checked against currency type 3 on auto-finish and
    /// shown in the confirmation text.
    /// </summary>
    private int needgold;
    private Button AutofinishBtn = null;
    //进度按钮
    private UIAtlasImage processbtn;
    //任务标题背景图片
    private UIAtlasImage bg_title;
    //任务标题文本
    private UILabel Tasktitle;
    //已经转职成功的文字和文本
    private UIAtlasImage cgwz;
    private UILabel cgwztxt;


    protected override void OnStart()
    {
        base.OnStart();
        transform.name = "ChangeOneoccPanel";
        index = 3;
        OnInitUI();
    }

    private void OnInitUI()
    {
        UISprite board2 = UICreate.createUISprite(gameObject, "board2", 675, -157);
        board2.depth = -1;
        board2.SetDimensions(616, 250);

        Image renwu = UICreate.createImage(gameObject, UrlManager.GetImagesPath("changeocc/zz_tu1.png"), 189, -236, 340, 440);
        renwu.setEnable(false);
        renwu.setGray(false);

        Image xinxi = UICreate.createImage(gameObject, UrlManager.GetImagesPath("changeocc/zz_tu2.png"), 674, -374, 616, 167);
        xinxi.setEnable(false);
        xinxi.setGray(false);

        UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("changocc", "zz_d"), 676, -36, 456, 48);

        processbtn = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("changocc", "jdmb"), 920, -392, 79, 79);
        processbtn.setDepth(2);
        processbtn.name = "processbtn";
        // Every clickable widget routes to onClickHandler, which branches on the GameObject name,
        // so renaming a widget changes what its click does.
        processbtn.onClick = (go) => { onClickHandler(go); };

        Nowocc = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("changocc", "a1"), 574, -36, 160, 35);
        Nowocc.setDepth(2);
        Nextocc = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("changocc", "a1"), 770, -36, 160, 35);
        Nextocc.setDepth(2);

        UICreate.createUISprite(gameObject, "jiantou", 672, -36).depth = 2;

        // The initial name "TaskBtn" matches no branch in onClickHandler. Initdata renames the
        // button to choose its action, so it does nothing until one of those renames applies.
        TaskBtn = UICreate.createButton(gameObject, LanUtil.getValue(261032), 858, -490, 154, 56, 28);
        TaskBtn.name = "TaskBtn";
        TaskBtn.setDepth(2);
        TaskBtn.onClick = (go) => { onClickHandler(go); };
        TaskBtn.setSize(150, 50);
        RedPoint redpoint = UICreate.createRedPoint(TaskBtn.gameObject, "btnChangeThreeocc", 68, 18);
        redpoint.depth = 3;

        AutofinishBtn = UICreate.createButton(gameObject, LanUtil.getValue(261054), 180, -490, 154, 56, 28);
        AutofinishBtn.name = "AutofinishBtn";
        AutofinishBtn.setDepth(2);
        AutofinishBtn.styleName = "ButtonOrange";
        AutofinishBtn.onClick = (go) => { onClickHandler(go); };
        AutofinishBtn.setSize(150, 50);

        UICreate.createLabelType(gameObject, LanUtil.getValue(261056), 120024, 460, -214, 1, 1, 20).depth = 2;
        UICreate.createLabelType(gameObject, LanUtil.getValue(261055), 120024, 460, -90, 1, 1, 20).depth = 2;
        UICreate.createLabelType(gameObject, LanUtil.getValue(261034), 120024, 706, -90, 1, 1, 20).depth = 2;
        UICreate.createLabelType(gameObject, LanUtil.getValue(261035), 120024, 719, -214, 1, 1, 20).depth = 2;

        UICreate.createUISprite(gameObject, "dian_biaoshi1", 390, -90).depth = 2;
        UICreate.createUISprite(gameObject, "dian_biaoshi1", 390, -215).depth = 2;
        UICreate.createUISprite(gameObject, "dian_biaoshi1", 630, -90).depth = 2;
        UICreate.createUISprite(gameObject, "dian_biaoshi1", 630, -215).depth = 2;

        Unlockequipname = UICreate.createLabelType(gameObject, "", 104020, 650, -118, 1, 1, 20);
        Unlockequipname.depth = 2;
        Unlockequipname.pivot = UIWidget.Pivot.Left;

        baseAttrtxt = UICreate.createLabelType(gameObject, "", 101020, 650, -246, 1, 1);
        baseAttrtxt.depth = 2;
        baseAttrtxt.pivot = UIWidget.Pivot.Left;

        TaskName = UICreate.createLabelType(gameObject, "", 101020, 680, -315, 1, 1);
        TaskName.depth = 2;

        TaskMes = UICreate.createLabelType(gameObject, "", 101020, 480, -340, 300, 95, 20);
        TaskMes.depth = 2;
        TaskMes.pivot = UIWidget.Pivot.TopLeft;
        // Overrides the position passed to createLabelType, so the label's real top-left anchor is
        // (402, -384).
        TaskMes.transform.localPosition = new Vector3(402, -384);

        //任务标题背景图片
        bg_title = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("task", "bg_title"), 477, -355, 220, 35);
        bg_title.setDepth(2);
        //任务标题文本
        Tasktitle = UICreate.createLabelType(gameObject, LanUtil.getValue(261036), 101020, 446, -356, 1, 1);
        Tasktitle.depth = 2;

        //已经转职成功的文字和文本
        cgwz = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("changocc", "cgwz"), 660, -368, 218, 62);
        cgwz.setDepth(2);
        /**已经转职成功的文本，非button*/
        cgwztxt = UICreate.createLabelType(gameObject, LanUtil.getValue(261037), 101020, 660, -423);
        cgwztxt.depth = 2;

        UnlockNewfun = UICreate.createLabelType(gameObject, LanUtil.getValue(261061), 108020, 462, -118, 1, 1);
        UnlockNewfun.depth = 2;

        UnlockNewcopy = UICreate.createLabelType(gameObject, LanUtil.getValue(261062), 108020, 472, -246, 1, 1);
        UnlockNewcopy.depth = 2;

        // Must run after every widget above exists, because Initdata writes to these fields
        // without null checks.
        Initdata();
    }

    /// <summary>
    /// listener
    /// </summary>
    /// <param name="go"></param>
    private void onClickHandler(GameObject go)
    {
        if (go.name == "processbtn")  //转职进度调到主界面
        {
            ChangeoccManager.GetInstance().nowindex = index;
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChangeoccprocessWindow", 0, 0, null, null));
        }
        else if (go.name == "godotask")//去任务
        {//判断是否可以进入
            // Going to the task is only allowed once the main task named by
            // "3.unlockmapidtasklist" has reached END. Otherwise the "3.Mes" text is floated and
            // nothing else happens.
            if (TaskManager.GetInstance().GetMainTaskState(JsonUtil.getString(ChangeoccManager.GetInstance().GetChangeoccconfig(), (index) + ".unlockmapidtasklist")) != TaskState.END)
            {
                FloatTextControl.addCenterMulti(JsonUtil.getString(ChangeoccManager.GetInstance().GetChangeoccconfig(), (index) + ".Mes"));
            }
            else
            {
                // The window is closed before the task runs, so the task flow is not left behind
                // it.
                if (ChangeLifeWindow.instance != null)
                {
                    ChangeLifeWindow.instance.destroy();
                }
                TaskManager.GetInstance().DoTask(mtaskid);
            }
        }
        else if (go.name == "godinishtask")//完成任务
        {
            if (ChangeLifeWindow.instance != null)
            {
                ChangeLifeWindow.instance.destroy();
            }
            TaskManager.GetInstance().DoTask(mtaskid);
        }
        else if (go.name == "finishChangeOcc")//完成转职
        {
            if (ChangeLifeWindow.instance != null)
            {
                ChangeLifeWindow.instance.destroy();
            }
            AppFacade.getInstance().SendNotification("sDoChangeLife", 0);
        }
        else if (go.name == "AutofinishBtn")  //自动完成转职
        {
            // A stage already reached (num >= 3) only shows a message and stops.
            if (ChangeoccManager.GetInstance().ChangeOccInfo.num >= index)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(261063));
                return;
            }
            //钻石不足
            if (MoneyConfig.isEnoughMoney(needgold, 3) == false)
            {
                ChargePromptWindow.getInstance().ShowWindow(needgold, 1, null);
                return;
            }
            // The request is only sent after confirmation: showtishi opens MyAlert, whose OK
            // handler leads to ToAutoFinish.
            showtishi();
            
        }
    }

    /// <summary>
    /// Sends "sDoChangeLife" with 1, whereas the "finishChangeOcc" click sends 0 after all tasks
    /// are done.
    /// </summary>
    static void ToAutoFinish()
    {
        if (ChangeLifeWindow.instance != null)
        {
            ChangeLifeWindow.instance.destroy();
        }
        AppFacade.getInstance().SendNotification("sDoChangeLife", 1);
    }

    // 释放资源
    public override void dispose()
    {
        base.dispose();
    }

    /// <summary>
    /// Unity calls OnDestroy when the object is destroyed, so dispose runs then.
    /// </summary>
    public void OnDestroy()
    {
        dispose();
    }

    public void Initdata()
    {
        // With no ChangeOccInfo the method returns before filling anything, and the widgets keep
        // their creation-time text.
        if (ChangeoccManager.GetInstance().ChangeOccInfo == null)
        {
            return;
        }

        string occCareer = PlayerData.getInstance().data.occCareer.ToString();
        // The sprite name is the first digit of occCareer, then "0", then the stage. For occCareer
        // 23 the current sprite is "203a" and the next is "204".
        Nowocc.Url = UrlManager.ModuleAtlasPath("changocc", occCareer.Substring(0, 1) + "0" + index + "a");
        Nextocc.Url = UrlManager.ModuleAtlasPath("changocc", occCareer.Substring(0, 1) + "0" + (index + 1));
        needgold = JsonUtil.getInt(ChangeoccManager.GetInstance().GetChangeoccconfig(), index + ".Price");

        List<object> baseAttr = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(), index + ".baseAttr") as List<object>;
        if (baseAttr != null)
        {
            string content = "";
            for (int i = 0; i < baseAttr.Count; i++)
            {
                // Builds NGUI markup that shows each value green and bold. For baseAttr [100, 50]
                // the text is arrt[0] + "[41ff00][b] +100[-][/b] " followed by the same pattern
                // for arrt[1] and 50.
                content = content + arrt[i] + "[41ff00][b] +" + baseAttr[i] + "[-][/b] ";
            }
            baseAttrtxt.text = content;
        }

        List<object> Unlockename = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(), index + ".Unlockequipname") as List<object>;
        if (Unlockename != null)
        {
            // The first digit of occCareer, minus 1, selects the entry, so career digit 2 reads
            // element 1.
            Unlockequipname.text = Unlockename[int.Parse(occCareer.Substring(0, 1)) - 1].ToString();
        }

        //任务显示处理
        List<object> taskList = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(), index + ".tasklist") as List<object>;
        int schedule;
        // When every step is done (schedule equals the task count) or the stage is already
        // reached, the last task is shown; otherwise the task at schedule is shown. With 3 tasks
        // and schedule 3 it shows taskList[2] as step 2; with schedule 1 it shows taskList[1].
        if (ChangeoccManager.GetInstance().ChangeOccInfo.schedule == taskList.Count || ChangeoccManager.GetInstance().ChangeOccInfo.num >= index)
        {
            mtaskid = taskList[taskList.Count - 1].ToString(); //任务最后一个
            schedule = taskList.Count - 1;
        }
        else
        {
            mtaskid = taskList[ChangeoccManager.GetInstance().ChangeOccInfo.schedule].ToString(); //任务子任务
            schedule = ChangeoccManager.GetInstance().ChangeOccInfo.schedule;
        }
        TaskVO mtask = TaskManager.GetInstance().GetTaskVO(mtaskid);
        TaskName.text = LanUtil.getValue(261040) + chinanum[schedule] + ": " + TaskConfig.GetTaskName(mtaskid);
        TaskMes.text = TaskConfig.GetTaskdesc(mtaskid);

        // This rename comes first, so the state checks below override it whenever the chosen task
        // is still ACCEPT, PROCESSING or FINISH.
        if (ChangeoccManager.GetInstance().ChangeOccInfo.schedule == taskList.Count)
        {
            TaskBtn.setText(LanUtil.getValue(261041));
            TaskBtn.name = "finishChangeOcc";
        }
        if (mtask != null)
        {
            if (mtask.state == TaskState.ACCEPT || mtask.state == TaskState.PROCESSING)
            {
                TaskBtn.setText(LanUtil.getValue(261042));
                TaskBtn.name = "godotask";
            }
            else if (mtask.state == TaskState.FINISH)
            {
                TaskBtn.setText(LanUtil.getValue(261043));
                TaskBtn.name = "godinishtask";
            }
        }

        List<object> UnlockequipModel = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(), index + ".UnlockequipModel") as List<object>;
        if (UnlockequipModel != null)
        {
            List<object> imageList = UnlockequipModel[int.Parse(occCareer.Substring(0, 1)) - 1] as List<object>;
            if (ChangeLifeWindow.instance != null)
            {
                // Each career's entry needs at least two items, which are mapped through
                // MoreUtil.equip for the preview model.
                ChangeLifeWindow.instance.SetrotationPlayer(MoreUtil.equip(imageList[0].ToString()), MoreUtil.equip(imageList[1].ToString()));
            }
        }

        UnlockNewfun.text = JsonUtil.getString(ChangeoccManager.GetInstance().GetChangeoccconfig(), index + ".Unlocknewfun");
        UnlockNewcopy.text = JsonUtil.getString(ChangeoccManager.GetInstance().GetChangeoccconfig(), index + ".Unlocknewcopy");

        // A reached stage hides both buttons and clears the task text. The success message uses
        // chinanum[index - 1], which is chinanum[2] here.
        if (ChangeoccManager.GetInstance().ChangeOccInfo.num >= index)
        {
            TaskBtn.gameObject.SetActive(false);
            AutofinishBtn.gameObject.SetActive(false);
            TaskName.text = "";
            TaskMes.text = "";
            cgwztxt.text = LanUtil.getValue(261044) + chinanum[index - 1] + LanUtil.getValue(261045);
        }
        else {
            cgwztxt.text = "";
        }

        // The success badge and the progress button, task title background and title are shown in
        // opposite cases, all decided by num >= index.
        cgwz.gameObject.SetActive(ChangeoccManager.GetInstance().ChangeOccInfo.num >= index);

        processbtn.gameObject.SetActive(ChangeoccManager.GetInstance().ChangeOccInfo.num < index);

        bg_title.gameObject.SetActive(ChangeoccManager.GetInstance().ChangeOccInfo.num < index);

        Tasktitle.gameObject.SetActive(ChangeoccManager.GetInstance().ChangeOccInfo.num < index);
    }

    /// <summary>
    /// 显示模型
    /// </summary>
    public void Updatashowdata()
    {
        // Returns when OnInitUI has not yet run, since UnlockNewfun is only set there. Only the
        // preview model is refreshed; the labels are left unchanged.
        if (UnlockNewfun == null)
            return;

        string occCareer = PlayerData.getInstance().data.occCareer.ToString();
        List<object> UnlockequipModel = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(), index + ".UnlockequipModel") as List<object>;
        if (UnlockequipModel != null)
        {
            List<object> imageList = UnlockequipModel[int.Parse(occCareer.Substring(0, 1)) - 1] as List<object>;

            if (ChangeLifeWindow.instance != null)
            {
                ChangeLifeWindow.instance.SetrotationPlayer(MoreUtil.equip(imageList[0].ToString()), MoreUtil.equip(imageList[1].ToString()));
            }

        }
    }

    /// <summary>
    /// 显示提示框
    /// </summary>
    private void showtishi()
    {
        // Defaults to 100; with the window open, the alert goes one level above the window's
        // parent depth so that it draws on top.
        int depth = 100;
        if (ChangeLifeWindow.instance != null)
        {
            depth = ChangeLifeWindow.instance.getParentDepth() + 1;
        }
        // OK leads to onOKMyAlert; the other callback, onDestoyMyAlert1, does nothing.
        MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(261097), needgold), (new MyAlert.ConfirmCallback(onOKMyAlert)), "", (new MyAlert.ConfirmCallback(onDestoyMyAlert1)), 0, false, 24, 400, 250, depth, true);

    }

    private void onOKMyAlert()
    {
       ToAutoFinish();
    }

    /// <summary>
    /// Intentionally empty, so cancelling the alert leaves everything as it was.
    /// </summary>
    private void onDestoyMyAlert1()
    {
    }
}
