/*
 * A single on-screen popup that queues task progress tips such as "name (3/10)" and shows them one
 * at a time near the top-right panel. Each tip grows the label briefly, shrinks it back, and gives
 * way to the next after a short hold. Once the queue is empty and the hold time has passed, the
 * object destroys itself and clears the static instance, so the next GetInstance call rebuilds it.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class TaskFloat : MonoBehaviour
{
    static TaskFloat instance = null;

    private const float liveTime = 4.0f;
    private const float scaleTimeBig = 0.1f; //变大
    private const float scaleTimeSmall = 0.2f; //变小
    private const float offsetTime = 0.1f;
    private const float nextTime = 0.3f;

    /// <summary>
    /// Time since the current tip was shown; Show resets it to 0 and Update advances it each frame.
    /// </summary>
    private float curTime = 0;

    private float scale = 1.15f;
    private Vector3 offsetPos = new Vector3(0, 0, 0);

    private List<string> tips = new List<string>();
    private bool isDestroy = false;
    private UILabel labTips;
    private int depth = -5;

    public void Start()
    {
        // The label is drawn one depth above the background so the text sits on top of it.
        labTips = UICreate.createLabelType(gameObject, "", 101, 0, 0, 1, 1, 20);
        labTips.depth = depth + 1;
        SimpleBg bg = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("bg/guaiwu_piaozi.png"), 0, 0, 0, 0, 0);
        bg.setSize(200, 60);
        bg.depth = depth;
        // Hidden until Next finds a queued tip; Next reactivates the object when one is waiting.
        gameObject.SetActive(false);
        Next();
    }

    public static TaskFloat GetInstance()
    {
        if (instance == null)
        {
            // Anchored 220 units left of and 225 units below the main panel's top-right corner,
            // both scaled by the window scale.
            int x = (int)MainPanel.topRight.transform.localPosition.x - (int)(220 * GlobalVar.winScale);
            int y = (int)(MainPanel.topRight.transform.localPosition.y - 225 * GlobalVar.winScale);
            GameObject gameObject = UICreate.createGameObject(DataUtils.getMainPanelGo, x, y, 0);
            gameObject.name = "TaskFloat";
            instance = gameObject.AddComponent<TaskFloat>();
        }

        return instance;
    }

    public void Add(TaskVO taskVO)
    {
        // Only collection-style progress is shown: kinds with a count above 0, excluding talk and
        // dungeon tasks, while the task is processing or finished.
        if (taskVO.progressValue > 0
            && taskVO.kind != TaskKind.TALK
            && taskVO.kind != TaskKind.FUBEN
            && (taskVO.state == TaskState.PROCESSING || taskVO.state == TaskState.FINISH))
        {
            string thingName = taskVO.trackAcceptedVO.thingName;
            string tip = string.Format("{0} ({1}/{2})", thingName, taskVO.progressValue, taskVO.progressTotal); ;
            tips.Add(tip);
            // Activating lets Update run, so a newly queued tip is picked up even after the popup
            // went idle.
            gameObject.SetActive(true);
        }
    }

    private void Show(string tip)
    {
        curTime = 0;
        labTips.text = tip;
    }

    private void Next()
    {
        if (tips.Count == 0)
        {
            // With an empty queue, nothing happens until the last tip has been up for liveTime (4
            // s); Update keeps calling Next each frame until then.
            if (curTime >= liveTime)
            {
                isDestroy = true;
                // Clearing the static reference before destroying makes the next GetInstance
                // create a fresh popup.
                instance = null;
                DestroyImmediate(gameObject);
            }
        }
        else
        {
            // 玩家点击地图，自动寻路进入副本后，可能Start函数还未执行
            gameObject.SetActive(true);
            string tip = tips[0];
            // Tips are shown in arrival order, first in first out.
            tips.RemoveAt(0);
            Show(tip);
        }
    }

    public void Update()
    {
        // Stops the timer once Next has destroyed the object, so no further frames touch it.
        if (isDestroy) return;
        curTime += Time.deltaTime;
        float t;
        // The timeline is 0–0.1 s to grow the label to 1.15×, then 0.1–0.2 s to shrink it back (t
        // = (curTime − 0.1) / 0.1), then hold. At 0.3 s Next either shows the next tip, restarting
        // at 0, or waits out the 4 s lifetime.
        if (0 <= curTime && curTime <= offsetTime)
        {
            t = curTime / offsetTime;
            ScaleBig(t);
        }
        else if (offsetTime < curTime && curTime <= scaleTimeSmall)
        {
            t = ((curTime - offsetTime) / offsetTime);
            ScaleSmall(t);
        }
        else
        {
            transform.localScale = Vector3.one;
            if (curTime >= nextTime)
            {
                Next();
            }
        }
    }

    private void ScaleBig(float t)
    {
        if (labTips != null)
            labTips.transform.localScale = Vector3.Slerp(Vector3.one, Vector3.one * scale, t);
    }

    private void ScaleSmall(float t)
    {
        if (labTips != null)
            labTips.transform.localScale = Vector3.Slerp(Vector3.one * scale, Vector3.one, t);
    }
}
