/*
 * Base panel for holiday activities. OnStart reads the config entry for the protected type field,
 * so a subclass must set type before calling base.OnStart. It then shows the short description
 * and, when the config asks for it, a help button that opens the longer message. Subclasses call
 * UpdateActivityTime with activity data to start a countdown label that updates once a minute
 * until the close time passes.
 */
using UnityEngine;
using AssemblyCSharp;

public class HoliDayBasePanel : BasePanel
{
    protected HoliDayActivity_Enum type;
    private HoliDayUnit configData;

    protected UILabel simpleMsg;


    protected CustomInlayButton msgBtn;

	/// <summary>
	/// Remaining time: closeTm minus the current tick divided by 1000, then reduced by 60 on each
	/// update.
	/// </summary>
	public long endTime;

    /// <summary>
    /// Countdown label, created on the first UpdateActivityTime call and reused afterwards.
    /// </summary>
    protected UILabel ahk;

    protected override void OnStart()
    {
        configData = HoliDayActivityManager.getInstance().getHoliDayData(type);
        simpleMsg = UICreate.createLabel(gameObject, configData.simpleMsg, 0, 0, 100, 30, 20);
        simpleMsg.depth = 2;

        simpleMsg.pivot = UIWidget.Pivot.TopLeft;
        simpleMsg.transform.localPosition = new Vector2(255, -71);

        simpleMsg.overflowMethod = UILabel.Overflow.ResizeHeight;
        simpleMsg.width = 680;
        simpleMsg.name = "simpleMsg";



       if (configData.showBtn)
        {
            msgBtn = UICreate.createCustomInlayButton(gameObject, "yiwen", "yiwen", "yiwen", "", 965, -120, ShowMsgWindow, "MyUISettings", false);
            msgBtn.depth = 2;
        }
    }

    public virtual void Setpanelstate(bool state)
    {
        this.gameObject.SetActive(state);
    }


    /// <summary>
    /// 显示说明
    /// </summary>
    void ShowMsgWindow(GameObject go)
    {
        SystemMsgData msgData = new SystemMsgData(configData.winMsg, LanUtil.getValue(287014),
           "SubWindowActvity", 580, 363, 0);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SystemMsgWindow", 0, 0, null, msgData));
    }

    /// <summary>
    /// 更新活动时间
    /// </summary>
    protected void UpdateActivityTime(msg.ActivityBase dataBase)
    {
        if (ahk == null)
        {
            ahk = UICreate.createLabel(gameObject, LanUtil.getValue(296001), 260, -80, 100, 30, 20);
            ahk.depth = 3;
        }
		
		endTime = dataBase.closeTm - TimeUtil.getNowTick() / 1000;

        // Restarting cancels any earlier repeat, so several calls still leave only one timer.
        CancelInvoke("UpdateConsumTime");
        InvokeRepeating("UpdateConsumTime", 0f, 60f);
    }

	private void UpdateConsumTime()
    {
		// Zero or negative remaining time shows text 296018 and stops updates. Otherwise the label
		// shows the current value before 60 is subtracted.
		if (!(endTime > 0)) {
            ahk.text = LanUtil.getValue("296018");
            CancelInvoke("UpdateConsumTime");
        }
        else
        {
            ChangeTimeLab();
			endTime -= 60;
        }
    }

    private void ChangeTimeLab()
    {
		System.TimeSpan time = TimeUtil.getLimitTime(endTime);
        int day = 0;
        int hour = 0;
        int min = 0;

        // Negative time components are shown as 0.
        if (time.Days > 0)
        {
            day = time.Days;
        }

        if (time.Hours > 0)
        {
            hour = time.Hours;
        }
        if (time.Minutes > 0)
        {
            min = time.Minutes;
        }
        ahk.text = string.Format(LanUtil.getValue(296001), day, hour, min);
    }

    /// <summary>
    /// Empty hook for subclasses to override.
    /// </summary>
    public virtual void UpdateMoney()
    {

    }
    public override void dispose()
    {
       
    }
}
