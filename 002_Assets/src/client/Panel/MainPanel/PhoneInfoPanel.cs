/*
 * Shows the phone status strip on the main panel: signal, ping, battery and clock tips.
 * PhoneInfoPanel is a singleton created on first use near the bottom-left anchor. PingTips sends a
 * heartbeat every 10 seconds, measures the time until onHert is called, turns it into a level from
 * 1 to 3 and passes that level to the signal tip.
 */
using UnityEngine;
using System;

public class PhoneInfoPanel : MonoBehaviour
{
    private static PhoneInfoPanel instance;
    public SignalTips signalTips;
    public static PingTips pingTips;
    private BatteryTips batteryTips;
    private TimeTips timeTips;

    void Start()
    {
        signalTips = SignalTips.create(gameObject, -165, 0, 0);
        pingTips = UICreate.create<PingTips>(gameObject, -150, 7, 0);
        batteryTips = BatteryTips.create(gameObject, -68, -2, 0);
        timeTips = TimeTips.create(gameObject, -190, 3.5f, 0);
    }

    /// <summary>
    /// Creates the holder object on first use under the main panel, scaled by winScale and placed
    /// 1105 scaled units right of bottomLeft; the main panel object must exist by then.
    /// </summary>
    public static PhoneInfoPanel getInstance()
    {
        if (instance == null)
        {
            GameObject obj = new GameObject();
            GameObject mainObj = DataUtils.getMainPanelGo;
            instance = obj.AddComponent<PhoneInfoPanel>();
            obj.name = "PhoneInfoPanel";
            obj.transform.parent = mainObj.transform;
            obj.transform.localPosition = new Vector3(0, 0, 0);
            obj.transform.localScale = new Vector3(AssemblyCSharp.GlobalVar.winScale, AssemblyCSharp.GlobalVar.winScale, AssemblyCSharp.GlobalVar.winScale);

            Vector3 bottomRightPos = MainPanel.bottomLeft.transform.localPosition + new Vector3(1105 * AssemblyCSharp.GlobalVar.winScale, 15, 0);
            instance.gameObject.transform.localPosition = bottomRightPos;
        }
        return instance;
    }

    public void SetActive(bool isShow)
    {
        getInstance().gameObject.SetActive(isShow);
    }
}

public class PingTips : MonoBehaviour
{
    private long timeDiff = 0;
    public int level = 0;
    private UILabel lblTips;
    private Vector3 pos;
    private int diff;
    long lastTime = 0;

    void Start()
    {
        gameObject.name = "PingTips";
        pos = transform.localPosition;
        lblTips = UICreate.createNormalLabel(gameObject, "", 0, 0, 150, 50, 20);
        lblTips.effectColor = Color.black;
        lblTips.effectStyle = UILabel.Effect.Outline;
        lblTips.effectColor = new Color32(0, 0, 0, 255);
        lblTips.fontSize = 16;

        // refresh starts after 1 second and hert starts at once, both repeating every 10 seconds,
        // so the shown ping reflects the previous heartbeat.
        InvokeRepeating("refresh", 1, 10);
        InvokeRepeating("hert", 0, 10);
    }

    void refresh()
    {
        // timeDiff is computed only once, after serverTick exceeds 10000: current UTC ticks minus
        // a fixed offset, divided by 10,000,000 ticks per second, minus serverTick.
        if (timeDiff == 0 && AssemblyCSharp.TimeUtil.serverTick > 10000)
        {
            timeDiff = (System.DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000000 - AssemblyCSharp.TimeUtil.serverTick;
        }
        // For example, diff 250 gives level 3, 450 gives level 2, and 600 or more gives level 1;
        // before any onHert call diff is 0, which shows level 3.
        if (diff <= 300 )
        {
            level = 3;
			lblTips.text = string.Format("[00be00]{0}ms[-]", diff);
        }
		else if(diff < 600) 
        {
            level = 2;
			lblTips.text = string.Format("[fab900]{0}ms[-]", diff);
        }
        else
        {
            level = 1;
			lblTips.text = string.Format("[e61e1e]{0}ms[-]", diff);
        }
        // Checked first, because getInstance would otherwise create the panel under the main panel
        // object.
        if (DataUtils.getMainPanelGo != null && PhoneInfoPanel.getInstance() != null && PhoneInfoPanel.getInstance().signalTips != null)
        {
            PhoneInfoPanel.getInstance().signalTips.SetLevel(level);
        }
    }

    /// <summary>
    /// Milliseconds since the last hert, minus 70 and clamped to 20..999; for example, 520 ms
    /// becomes 450 and 50 ms becomes 20.
    /// </summary>
    public void onHert()
    {
         diff = DateDiff(DateTime.Now.Ticks, lastTime);
         diff = Math.Max(diff - 70, 20);
         diff = Math.Min(diff, 999);
    }

    void hert()
    {
        // No heartbeat is sent while a TipDialog is open, so lastTime keeps the earlier send time.
        if (TipDialog.IsOpen()) return;
        lastTime = DateTime.Now.Ticks;
        if (GameLoader.Instance != null) GameLoader.Instance.onHeart();
    }

    private int DateDiff(long ticks1, long ticks2)
    {
        System.TimeSpan ts1 = new TimeSpan(ticks1);
        System.TimeSpan ts2 = new TimeSpan(ticks2);
        System.TimeSpan ts = ts1.Subtract(ts2).Duration();
        // Duration makes the span non-negative, and the cap keeps the int cast from overflowing.
        return (int)Math.Min(ts.TotalMilliseconds, int.MaxValue);
    }

    public void OnDestroy()
    {
        CancelInvoke("refresh");
        CancelInvoke("hert");
    }
}
