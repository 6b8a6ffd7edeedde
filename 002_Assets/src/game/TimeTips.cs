/*
 * Creates a small label, 18-point with a black outline, under its object and calls refresh once a
 * second, starting one second after Start. create builds the host object under a parent at the
 * given local position.
 */
using System;
using UnityEngine;

public class TimeTips : MonoBehaviour
{
    private UILabel lblTips;
	// Use this for initialization
	void Start () {

       name = "TimeTips";

        lblTips = UICreate.createNormalLabel(gameObject, "", 0, 0, 150, 50, 20);

        lblTips.effectColor = Color.black;
        lblTips.effectStyle = UILabel.Effect.Outline;

        lblTips.effectColor = new Color32(0x00, 0x00, 0x00, 0xff);
        lblTips.fontSize = 18;

        InvokeRepeating("refresh", 1, 1);

    }

    private int diff;



    void refresh()
    {
        
    }

   

    /// <summary>
    /// Returns only the Milliseconds part (0 to 999) of the absolute difference, so two times 2.5
    /// seconds apart give 500.
    /// </summary>
    private int DateDiff(long ticks1, long ticks2)
    {
        TimeSpan ticks3 = new TimeSpan(ticks1);
        TimeSpan ticks4 = new TimeSpan(ticks2);

        TimeSpan ticks5 = ticks3.Subtract(ticks4).Duration();

        return ticks5.Milliseconds;
    }
    public static TimeTips create(GameObject parent, float x = 0, float y = 0, float z = 0)
    {
        GameObject o = new GameObject();
        TimeTips tt = o.AddComponent<TimeTips>();
        o.name = "TimeTips";
        o.transform.parent = parent.transform;
        o.transform.localPosition = new Vector3(x, y, z);
        o.transform.localScale = Vector3.one;
        tt.gameObject.transform.localPosition = new Vector3(x, y, z);

        return tt;
    }

    private long timeDiff = 0;
    private long lastTime = 0;
}
