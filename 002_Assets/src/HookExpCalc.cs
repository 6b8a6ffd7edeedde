/*
 * Estimates an experience rate per minute from the last five gains and the time gaps before them,
 * and shows it through WarmTip. Start points the static showExp delegate at this instance's
 * ShowExp, which other code calls once per gain, and Update turns each gain into one recorded gap.
 * Until five gaps exist, the WarmTip component is switched off.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class HookExpCalc : MonoBehaviour
{
    public delegate void StartShowExp(double oneExp);
    public static StartShowExp showExp;
    private bool isShowExp;
    List<double> arrExp;
    List<float> arrTimer;

    private void Start()
    {
        showExp = new StartShowExp(ShowExp);
        arrTimer = new List<float>();
        arrExp = new List<double>();
    }

    private void ShowExp(double oneExp)
    {
        isShowExp = true;
        if (arrExp.Count < 5)
        {
            arrExp.Add(oneExp);
        }
        else
        {
            arrExp.RemoveAt(0);
            arrExp.Add(oneExp);
        }
    }

    float timer = 0;
    private void Update()
    {
        if (!isShowExp)
        {
            timer += Time.deltaTime;
        }
        else
        {
            // The frame that sees the gain does not add its own deltaTime, and several gains in
            // one frame still yield a single gap.
            if (arrTimer.Count < 5)
            {
                arrTimer.Add(timer);
            }
            else
            {
                arrTimer.RemoveAt(0);
                arrTimer.Add(timer);
            }
            timer = 0;
            isShowExp = false;
        }

        if (arrTimer.Count >= 5)
        {

            float timesum = 0;
            double sumExp = 0;
            for (int i = 0; i < arrTimer.Count; i++)
            {
                timesum += arrTimer[i];
                sumExp += arrExp[i];
            }
            timesum /= arrTimer.Count;
            sumExp /= arrExp.Count;
            // Example: gaps averaging 2 s and gains averaging 30,000 give 60 / 2 * 30000 =
            // 900,000, which falls in the middle band and shows as 90 followed by the text for id
            // 310290.
            double hookExp = 60 / timesum * sumExp;
            string hookExpStr = "";
            if (hookExp > 99999999)
            {
                hookExpStr = Math.Round(hookExp / 100000000, 2) + LanUtil.getValue(310436);
            }
            else if (hookExp > 99999)
            {
                hookExpStr = Math.Round(hookExp / 10000, 0) + LanUtil.getValue(310290);
            }
            else
            {
                hookExpStr = Math.Round(hookExp, 0) + "";

            }
            WarmTip.GetInstance().SetComponent(true);
            WarmTip.GetInstance().SetHookExp(hookExpStr);
        }
        else
        {
            WarmTip.GetInstance().SetComponent(false);
        }
    }

}
