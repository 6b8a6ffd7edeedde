/*
 * Shows a countdown panel over the main UI, with total time and score in the title and the
 * remaining seconds below. Callers take the lazily created Instance and call SetData before
 * InitUI, because InitUI's SetLabel writes the labels once from those fields. InitUI disables the
 * map click collider, builds the labels and starts CountDown on the frame timer. When the count
 * ends, a ZhenMo dungeon that is not the last one requests the next scene through
 * sExchallengeFuben. Clean runs half a second later; it re-enables map clicks, clears the
 * singleton and destroys the object.
 */
using System;
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;

public class MagicCountDownWindow: MonoBehaviour
{
    private UISprite
        spriteBg;
    private UILabel
        lblTitle,lblContent;
    /// <summary>
    /// Defaults that apply when SetData is not called: 10 seconds, with zero time and score.
    /// </summary>
    private int 
        timeNum = 10,
        sumTime = 0,
        sumScore=0;
    private static MagicCountDownWindow instance;

    public static MagicCountDownWindow Instance
    {
        get
        {
            if (instance == null)
            {
               GameObject go= UICreate.createGameObject(DataUtils.getMainUIGo);
               instance = go.AddComponent<MagicCountDownWindow>();
            }
            return instance;
        }
    }

    void Start()
    {
        this.name = "MagicCountDownWindow";
    }

    void Clean()
    {
        instance = null;
        GlobalVar.mapClickCollider.enabled = true; 
        Destroy(this.gameObject);
    }
    public void InitUI()
    {
        GlobalVar.mapClickCollider.enabled = false; 
        spriteBg =  UICreate.createUISprite(this.gameObject, "cellbg1", 0, 0, null, null);
        spriteBg.SetDimensions(355, 219);
         
        lblTitle = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
        lblTitle.pivot = UIWidget.Pivot.Center;
        lblTitle.transform.localPosition = new Vector3(0, 39, 0);

        lblContent = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
        lblContent.pivot = UIWidget.Pivot.Center;
        lblContent.transform.localPosition = new Vector3(0, -38, 0);
        SetLabel();

        FrameTimerManager.getTimer().add(1, 11, CountDown);
    }

    void CountDown()
    {
        // With timeNum 10, ten ticks show 10 down to 1, and the next tick stops the timer and ends
        // the countdown.
        if (timeNum >= 1)
        {
            lblContent.text = string.Format(LanUtil.getValue("110491"), timeNum);
            timeNum--;
        }
        else
        {
            FrameTimerManager.getTimer().remove(CountDown);
            if (FuBenUtil.isZhenMoFuben() && !FuBenUtil.isZhenMoLastFuben())
            {
                int fubenId = PlayerData.getInstance().data.sceneId;
                fubenId = GetNextSceneId(fubenId);
                // The request carries the next scene id followed by two zeros.
                AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>(){Convert.ToInt32(fubenId),0,0});
            }
            // Clean is invoked by name through MonoBehaviour.Invoke, 0.5 seconds after the
            // countdown ends.
            Invoke("Clean",0.5f);
        }
    }

    int GetNextSceneId(int sceneId)
    {
        // The next scene id is the current one plus 100; for example 1203 becomes 1303.
        sceneId += 100;
        return  sceneId;
    }

    public void SetData(int _sumTime , int _sumScore , int _timeNum)
    {
        sumScore = _sumScore;
        sumTime = _sumTime;
        timeNum = _timeNum;
    }

    void SetLabel()
    {
        lblTitle.text = string.Format(LanUtil.getValue("110492"), sumTime, sumScore);
        lblContent.text = string.Format(LanUtil.getValue("110493"), timeNum);
    }

}
