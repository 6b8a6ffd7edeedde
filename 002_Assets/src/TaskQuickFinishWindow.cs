/*
 * Dialog that lets the player pay to finish the remaining steps of a bounty, couple (LOVE) or
 * guild task at once. SetOpenData must supply the TaskVO before OnStart, because OnStart builds
 * the UI and UpdateData reads taskVO.type. UpdateData works out how many steps remain, and the
 * number input starts at that count; each change to the input updates m_sellCount and the price
 * label. Confirming checks gold and then posts sTaskQuickFinish with the task id and count.
 * Confirm and cancel both end by sending menuOpen for this window with 2 as its third argument,
 * and the task listener lives from OnStart until destroy.
 */
using System;
using System.Linq;
using UnityEngine;
using msg;
using AssemblyCSharp;
using Object = UnityEngine.Object;

//设置快速过任务价格参数
public class TaskQuickFinishWindow : SubWindow
{
    public int spaceY = 4;                  //行距
    private bool okBtnLeft = false;         //确定按钮
    public bool cancelEnable = true;        //取消按钮
    private int fontSize = 20;              //字号
    /// <summary>
    /// These three are static and shared by every instance; align is applied to both labels.
    /// </summary>
    public static bool showClose = true;        //关闭按钮
    public static int txtYOffset = 0;           //y轴差距
    public static NGUIText.Alignment align = NGUIText.Alignment.Left;       //靠左

    private UILabel desLabel;               //花x钻石购买

    private Button btnOK;//ok btn.
    private bool _isColor = false;

    private int m_costType = 2;         //花费类型
    /// <summary>
    /// Price of one step; the total cost is the count times this value.
    /// </summary>
    private float m_price = 10f;           //价格

    private int m_buyNum = 0;           //buy num

    private UILabel m_chagePLabel;//change number

    /// <summary>
    /// Count chosen in the input. It starts at 1, is replaced on each input change, and is what
    /// onBtnClick charges for.
    /// </summary>
    private double m_sellCount = 1;//items'number

    private TaskVO taskVO;

    private NumTextInput input;
    protected override void OnStart()
    {
        base.OnStart();
        initUI();
        TaskListenerManager.GetInstance().addEventListener(OnTaskChange);
    }

    /// <summary>
    /// Recomputes the remaining step count only on a full task-list update; single-task updates are
    /// ignored.
    /// </summary>
    void OnTaskChange(TaskUpdateVO evt)
    {
        if (evt.updateType == TaskUpdateType.UPDATE_ALL)
            UpdateData();
    }

    /// <summary>
    /// The price label is filled from m_buyNum before UpdateData runs, and the input is created
    /// after UpdateData so it starts at the computed count.
    /// </summary>
    private void initUI()
    {

        abt = LanUtil.getValue(131084);
        setSize(500, 300);


        //黑遮罩
        UISprite mask = UICreate.createUISprite(content, "board2", 250, -75, null, null);
        bg.atlas = mask.atlas;
        mask.SetDimensions(w -30, 150);

        //的花费描述
        desLabel = UICreate.createLabel(content, "label", 0, 0, 100, 30, 20);
        desLabel.gameObject.AddComponent<HreflLabel>();

        desLabel.text = LanUtil.getValue(131085);
        desLabel.name = "desLabel";
        desLabel.pivot = UIWidget.Pivot.Center;
        desLabel.transform.localPosition = new Vector3(250, 30, 0);
        desLabel.alignment = align;
        desLabel.fontSize = fontSize;
        desLabel.multiLine = true;
        desLabel.spacingY = spaceY;
        desLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
        desLabel.SetDimensions(w - 65, 53);

        //花费label
        m_chagePLabel = UICreate.createLabel(mask.gameObject, "", 0, -50, 100, 30, 20);
        m_chagePLabel.name = "totalPrice";
        m_chagePLabel.pivot = UIWidget.Pivot.Center;
        m_chagePLabel.alignment = align;
        m_chagePLabel.fontSize = fontSize;
        m_chagePLabel.multiLine = true;
        m_chagePLabel.spacingY = spaceY;
        m_chagePLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
        m_chagePLabel.SetDimensions(345, 96);
        //总计花费label文本
        m_chagePLabel.text = ShowPrice(m_buyNum);

        //购买按钮
        btnOK = UICreate.createButton(content, "button", 0, 0,  154, 56, 28);
        btnOK.styleName = "ButtonOrange";
        btnOK.setText(LanUtil.getValue(103004));
        btnOK.setLocation(w /2 , -h + 20, -10);
        
        btnOK.setSize(154, 56);
        btnOK.isClickSound = true;
        btnOK.onClick = onBtnClick;

        //取消按钮
        Button btnCancel = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        btnCancel.setText(LanUtil.getValue(103005));
        btnCancel.setLocation(w / 2, -h + 110, -10);
        btnCancel.setSize(154, 56);
        btnCancel.isClickSound = true;
        btnCancel.onClick = onCancelBtnClick;
        btnCancel.gameObject.SetActive(cancelEnable);
        btnCancel.styleName = "ButtonAutono";

        // With cancel shown, both buttons move to one row. okBtnLeft false puts OK at 3/4 of w and
        // cancel at 1/4, which is 375 and 125 for w = 500. Without cancel, OK keeps the centred
        // position set above.
        if (cancelEnable)
        {
            if (okBtnLeft)
            {
                btnOK.setLocation(w / 4, -h + 110, -10);
                btnCancel.setLocation(w * 3 / 4, -h + 110, -10);
            }
            else
            {
                btnOK.setLocation(w * 3 / 4, -h + 110, -10);
                btnCancel.setLocation(w / 4, -h + 110, -10);
            }
        }

        UpdateData();

        input = UICreate.CreateNumTextInput_Btn(mask.gameObject, 80, -70, 20, m_buyNum, "TaskInput",ChangeSellNumber,true);
    }

    //数量变更事件
    private void ChangeSellNumber()
    {
        m_sellCount = input.text;

        m_chagePLabel.text = ShowPrice((int)input.text);
    }

    private string desMoney = "";
    //花费文本
    private string ShowPrice(int count)
    {
        string s = "";
        string name = "";
        float price = count * m_price;

        switch (m_costType)
        {
            case 1:
                name = (LanUtil.getValue(191005));
                break;
            case 2:
                name = (LanUtil.getValue(191007));
                break;
            case 3:
                name = (LanUtil.getValue(191006));
                break;
        }

        
        desMoney = MoneyConfig.GetStrNum(price);  //金钱类型转换
        s = string.Format(LanUtil.getValue(191004), desMoney, name, m_price, name);   //文本描述

        return s;
    }

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        taskVO = data as TaskVO;
    }

    /// <summary>
    /// Remaining steps are cap - curStep + 1, then capped: bounty uses 20, couple uses 10, and
    /// guild uses totalStep with a cap of 70. Example: a bounty at curStep 5 gives 16. The VO is
    /// refetched from TaskManager, and the method returns early if none exists; other task types
    /// keep the previous m_buyNum. When nothing remains, as with a bounty at curStep 21, the window
    /// sends the same menuOpen request as cancel.
    /// </summary>
    private void UpdateData(){
        if (taskVO.type == TaskType.BOUNTY)
        {
            taskVO = TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY);
            if (taskVO == null)
            {
                return ;
            }
            m_buyNum = 20 - taskVO.curStep + 1;
            m_buyNum = Mathf.Min(m_buyNum, 20);
        }
        else if (taskVO.type == TaskType.LOVE)
        {
            taskVO = TaskManager.GetInstance().GetTaskVO(TaskType.LOVE);
            if (taskVO == null)
            {
                return ;
            }
            m_buyNum = 10 - taskVO.curStep + 1;
            m_buyNum = Mathf.Min(m_buyNum, 10);
        }
        else if (taskVO.type == TaskType.GUILD)
        {
            taskVO = TaskManager.GetInstance().GetTaskVO(TaskType.GUILD);
            if (taskVO == null)
            {
                return ;
            }
            m_buyNum = taskVO.totalStep - taskVO.curStep + 1;
            m_buyNum = Mathf.Min(m_buyNum, 70);
        }
        if (m_buyNum == 0)
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskQuickFinishWindow", 0, 2, null, null));
    }

    //ok
    private void onBtnClick(GameObject gameObject)
    {
        // The cost is the whole count times m_price. Without enough gold, the charge prompt opens
        // with the cost cut to int and the window stays open; otherwise the request is posted and
        // the window sends the same menuOpen request as cancel.
        float _price = (int)m_sellCount * m_price;
        if (!MoneyConfig.isEnoughGold(_price))
        {
            ChargePromptWindow.getInstance().ShowWindow((int)_price, 1, null);
        }
        else
        {
            TaskID taskID = new TaskID();
            taskID.taskId = taskVO.id;
            taskID.count = (int)m_sellCount;
            AppFacade.getInstance().SendNotification("sTaskQuickFinish", taskID);

            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskQuickFinishWindow", 0, 2, null, null));
        }

    }

    //取消
    private void onCancelBtnClick(GameObject gameObject)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskQuickFinishWindow", 0, 2, null, null));


    }

    public override void destroy()
    {
        // Removes the listener added in OnStart before the base teardown.
        TaskListenerManager.GetInstance().removeEventListener(OnTaskChange);
        base.destroy();
    }
}
