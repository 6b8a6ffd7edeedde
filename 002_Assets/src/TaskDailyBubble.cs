/*
 * Shows a timed hint bubble for daily tasks, driven by the TaskDailyBubbleData held on the
 * TaskDailyManager instance. Start builds the bubble (a panel, a pulsing scale tween, a rotated
 * background and a label), hides it and starts a once-per-second tick. On each tick m_panelTime
 * counts up, but only while the data is open, not stopped, outside a game copy and with the Daily
 * function open. Once the count reaches m_oneData.m_time, the manager's InitSubble runs and the
 * bubble shows the description text, or closes when that text is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class TaskDailyBubble : MonoBehaviour
{

    private UILabel m_labelDes;
    private int x = 0;
    private int y = 0;
    private int w, h;

    private int m_depth = 0;

    private TaskDailyManager m_manager;

    private TweenScale m_scale;
    private UIPanel m_panel;

    void Start()
    {
        gameObject.AddComponent<GuideTipsView>().sort = 4;

        gameObject.transform.localScale = Vector3.one * 0.9f;
        m_manager = TaskDailyManager.GetInstance();

        // The panel depth is one above the value setDeth stored before Start; a setDeth call after
        // Start sets the panel to the value itself.
        gameObject.AddComponent<UIPanel>().depth = m_depth + 1;
        m_panel = gameObject.GetComponent<UIPanel>();
        GameObject parent = UICreate.createGameObject(gameObject, 0, 0, 0f);
        m_scale = parent.AddComponent<TweenScale>();
        // Ping-pong between full and 95% scale gives a steady pulse to the child that holds the
        // background and label.
        m_scale.style = UITweener.Style.PingPong;
        m_scale.from = new Vector3(1, 1, 1);
        m_scale.to = new Vector3(0.95f, 0.95f, 0.95f);
        UISprite Bg = UICreate.createUISprite(parent, "z-xuanz4", 0, 0);
        Bg.depth = 0;
        Bg.SetDimensions(250, 80);
        Bg.transform.rotation = Quaternion.Euler(0, 0, -180.0f);






        m_labelDes = UICreate.createLabelType(parent, "1111111", 101, -108, 0, 220, 68, 18);

        // Stays hidden until a tick finds the countdown reached and a non-empty description.
        gameObject.SetActive(false);
        InvokeRepeating("UpdataTimeLabel",0 , 1);
    }

    public void setSize(int w, int h)
    {
        this.w = w;
        this.h = h;
    }

    public void setLocation(int x, int y)
    {
        this.x = x;
        this.y = y;
        gameObject.transform.localPosition = new Vector3(x, y, 0);
    }

    public void setDeth(int d)
    {
        m_depth = d;
        if (m_panel != null)
        {
            m_panel.depth = d;
        }
    }
    void Update()
    {
    }

    /// <summary>
    /// 刷新UI
    /// </summary>
    private void UpdataTimeLabel()
    {
        //更新面板数据
        if (m_labelDes != null)
        {
            if (m_manager == null)
            {
                m_manager = TaskDailyManager.GetInstance();
            }
            if (m_manager.m_bubbleData != null)
            {
                if (m_manager.m_bubbleData.m_isOpen == true)
                {
                    if (m_manager.m_bubbleData.m_isStopPanel == false)
                    {
                        if (FuBenUtil.isInGameCopy() == false)
                        {
                            if (FunctionManager.GetInstance().IsOpenedFunction("Daily") == true)
                            {
                                m_manager.m_bubbleData.m_panelTime++;

                                // e.g. with m_time 5, the text is read on the fifth counted tick;
                                // the counter is not reset here.
                                if (m_manager.m_bubbleData.m_panelTime >= m_manager.m_bubbleData.m_oneData.m_time)
                                {
                                    // InitSubble runs before the text is read, so the label takes
                                    // m_desStr as that call leaves it.
                                    TaskDailyManager.GetInstance().InitSubble();
                                    m_labelDes.text = m_manager.m_bubbleData.m_oneData.m_desStr;
                                    if (string.IsNullOrEmpty(m_manager.m_bubbleData.m_oneData.m_desStr) == true)
                                    {
                                        gameObject.SetActive(false);
                                        m_manager.m_bubbleData.m_isOpen = false;
                                    }
                                    else
                                    {
                                        gameObject.SetActive(true);
                                    } 
                                }
                                else if (m_manager.m_bubbleData.m_oneData.m_time == 0)
                                {
                                    gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            
        }
    }
    void OnDestroy()
    {
    }
}

/// <summary>
/// Shared bubble state: m_isOpen and m_isStopPanel gate the count, m_panelTime holds the seconds
/// counted so far, and m_oneData holds the current hint.
/// </summary>
public class TaskDailyBubbleData
{
    public bool m_isOpen = false;
    public bool m_isStopPanel;
    public int m_panelTime = 0;
    public int m_shortTime = 0;
    public BubbleDataOne m_oneData;

    public TaskDailyBubbleData()
    {
        m_oneData = new BubbleDataOne();
    }
}

/// <summary>
/// One hint: m_time is the tick count at which it shows and m_desStr is its text; an empty text
/// closes the bubble instead.
/// </summary>
public class BubbleDataOne
{
    public string m_taskId;
    public int m_time;
    public string m_desStr;
    public List<int> m_level = new List<int>();
    public List<int> m_timeList = new List<int>();
}
