/*
 * Shows a countdown in a label that it creates on the GameObject it is attached to. Init stores
 * the total count, the display type and the end callback. On the first call it builds the label
 * from the stored color, depth and font size. It then starts, or restarts, a repeating one-second
 * invoke of UpdataTimeLabel. Each tick writes the remaining value and decrements it. At zero the
 * tick writes the final value, fires the callback once and stops the invoke. The color and depth
 * setters apply at once if the label exists; otherwise Init uses their stored values.
 */
using UnityEngine;



public class TimeCountDown : MonoBehaviour
{
    /// <summary>
    /// Static, so a change here affects every instance that creates its label afterwards; OnDestroy
    /// puts it back to 101.
    /// </summary>
    public static int m_titleType = 101;

    private UILabel m_labelTime;
    private int w;
    private int h;
    private int x = 0;
    private int y = 0;
    private UnityEngine.Color m_color = Color.white;
    private UIWidget.Pivot m_effect = UIWidget.Pivot.Left;
    public int m_fontSize = 0;
    private int m_type; //tpye{ 0 = 年月  1 = 时分秒}
    private int m_time;//总计时
    private int m_depth; //深度
    private bool isSet = false;
    private TimeEndCallback m_timeEndDo = null;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="time">总计时</param>
    /// <param name="type">{ 0 = 年月  1 = 时分秒}</param>
    /// <param name="timeEndDo">结束初始化</param>
    public void Init(int time, int type, TimeEndCallback timeEndDo)
    {
        m_timeEndDo = timeEndDo;
        m_time = time;
        m_type = type;

        // The label is built only on the first Init. Later calls reuse it, so styling set before
        // that first call is what the label starts with.
        if (m_labelTime == null)
        {
            m_labelTime = UICreate.createLabelType(this.gameObject, "", m_titleType, 0, 0, 1, 1, m_fontSize);
            m_labelTime.color = m_color;
            m_labelTime.depth = m_depth;
            m_labelTime.pivot = UIWidget.Pivot.Left;
        }

        // A later Init cancels before registering again, so two repeating invokes never run
        // together. The first tick runs at once because the delay is 0.
        if (!isSet)
        {
            isSet = true;
            InvokeRepeating("UpdataTimeLabel", 0, 1f);
        }
        else
        {
            CancelInvoke("UpdataTimeLabel");
            InvokeRepeating("UpdataTimeLabel", 0, 1f);
        }
    }

    /// <summary>
    /// 设置大小
    /// </summary>
    /// <param name="w"></param>
    /// <param name="h"></param>
    public void setSize(int w, int h)
    {
        this.w = w;
        this.h = h;
    }

    /// <summary>
    /// 设置坐标位置
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void setLocation(int x, int y)
    {
        this.gameObject.transform.localPosition = new Vector3(x, y, 0);
        this.x = x;
        this.y = y;
    }

    /// <summary>
    /// 设置颜色
    /// </summary>
    /// <param name="color"></param>
    public void setColor(UnityEngine.Color color)
    {
        m_color = color;
        if (m_labelTime != null)
        {
            m_labelTime.color = color;
        }
    }

    /// <summary>
    /// 设置深度
    /// </summary>
    /// <param name="d"></param>
    public void setDeth(int d)
    {
        m_depth = d;
        if (m_labelTime != null)
        {
            m_labelTime.depth = d;
        }
    }

    /// <summary>
    /// 设置标签特效位置
    /// </summary>
    /// <param name="effect"></param>
    public void setLabelEffect(UIWidget.Pivot effect)
    {
        m_effect = effect;
        if (m_labelTime != null)
        {
            m_labelTime.pivot = UIWidget.Pivot.Left;
        }
    }

    /// <summary>
    /// 设置字体大小
    /// </summary>
    /// <param name="font"></param>
    public void setFont(int font)
    {
        m_fontSize = font;
        if (m_labelTime != null)
        {
        }
    }


    /// <summary>
    /// 更新时间
    /// </summary>
    private void UpdataTimeLabel()
    {
        if (m_labelTime != null)
        {
            // Example: Init(3, 1, cb) shows 3, 2 and 1 on the first three ticks. The fourth tick
            // sees 0, shows it, calls cb and stops. With a type other than 1 the label stays
            // unchanged until zero.
            if (m_time > 0)
            {
                switch (m_type)
                {
                    case 1:
                        m_labelTime.text = DateUtil.MsToStr(m_time, true);
                        break;
                    default:
                        break;
                }
                m_time--;
            }
            else
            {
                m_labelTime.text = DateUtil.MsToStr(m_time, true);

                // The callback is cleared after it runs, so it fires at most once for each Init.
                if (m_timeEndDo != null)
                {
                    m_timeEndDo();
                    m_timeEndDo = null;
                }
                CancelInvoke("UpdataTimeLabel");
            }
        }
    }

    private void OnDestroy()
    {
        CancelInvoke("UpdataTimeLabel");
        m_titleType = 101;
        Color m_color = Color.white;
    }
}
