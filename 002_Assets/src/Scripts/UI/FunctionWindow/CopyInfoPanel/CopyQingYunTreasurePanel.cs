/*
 * Shows a countdown banner for the treasure copy and announces progress as floating text.
 * setShowTimer stores a start value and ticks updateShowTimer once per second. Each tick draws the
 * value with digit sprites through DisplayIntoTimer and then decrements it. At zero the banner
 * hides and the repeat is cancelled. removeMediator also marks the copy as finished in
 * FuBenManager.
 */
using UnityEngine;
using AssemblyCSharp;

public class CopyQingYunTreasurePanel : BaseCopyInfoPanel
{
    GameObject infoParent;

    UILabel titleLabel;
    //背景
    UISprite infoBG;
    //任务目标
    UILabel copyAims;
    string copyAimsLabel;

    UISprite btnExpand;

    UISprite endTimer;
    UISprite spOnePower;
    UISprite spTwoPower;

    msg.QingYunTreasureInfo qingYunTreasureInfo;

    protected override void registerMediator()
    {
        AppFacade.getInstance().RegisterMediator(new CopyQingYunTreasureMediator(this));
    }

    protected override void removeMediator()
    {
        AppFacade.getInstance().RemoveMediator(CopyQingYunTreasureMediator.NAME);

        FuBenManager.getInstance().isPeakednessTopEnd = true;
    }

    protected override void initUI()
    {
        base.initUI();

        // Banner and two digit sprites from the number atlas, hidden until the first tick.
        endTimer = UICreate.createUISprite(this.gameObject, "Txt_shuaxinbaoxiang", 50, 50, null, MyUISettings.number);
        spOnePower = UICreate.createUISprite(endTimer.gameObject, "zlts_1", -130, 2, null, MyUISettings.number);
        spTwoPower = UICreate.createUISprite(endTimer.gameObject, "zlts_1", -110, 2, null, MyUISettings.number);
        endTimer.gameObject.SetActive(false);
        spTwoPower.gameObject.SetActive(false);
    }

    /// <summary>
    /// Draws up to two digits: 15 sets "zlts_1" at x -130 and "zlts_5"; 7 sets only "zlts_7", moved
    /// to x -120.
    /// </summary>
    public void DisplayIntoTimer(int _timer)
    {
        if (_timer >= 10)
        {
            spOnePower.spriteName = "zlts_" + _timer / 10;
            spTwoPower.spriteName = "zlts_" + _timer % 10;

            spOnePower.transform.localPosition = new Vector3(-130, 2, 0);
            spTwoPower.gameObject.SetActive(true);
        }
        else
        {
            spOnePower.spriteName = "zlts_" + _timer;
            spOnePower.transform.localPosition = new Vector3(-120, 2, 0);
            spTwoPower.gameObject.SetActive(false);
        }
        endTimer.gameObject.SetActive(true);
    }

    public void hideIntoLayer()
    {
        endTimer.gameObject.SetActive(false);
    }

    internal void rUpdate_PetCopyPanel(object body)
    {
        qingYunTreasureInfo = body as msg.QingYunTreasureInfo;

        // The message shows count/totalCount, such as 3/10, between two localized pieces.
        FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310439) 
            + qingYunTreasureInfo.count + "/" + qingYunTreasureInfo.totalCount + LanUtil.getValue(310440)));
    }

    int curShowTimer = 0;

    /// <summary>
    /// The first tick comes one second after the call: a start of 3 shows 3, 2 and 1 at one-second
    /// steps, and the banner hides on the fourth tick.
    /// </summary>
    public void setShowTimer(int timer)
    {
        curShowTimer = timer;
        InvokeRepeating("updateShowTimer", 1f, 1f);
    }

    /// <summary>
    /// Called by name through InvokeRepeating and CancelInvoke, so renaming it stops the countdown.
    /// </summary>
    public void updateShowTimer()
    {
        if (curShowTimer <= 0)
        {
            endTimer.gameObject.SetActive(false);
            CancelInvoke("updateShowTimer");
        }
        else
        {
            DisplayIntoTimer(curShowTimer);
            curShowTimer--;
        }
    }



    /// <summary>
    /// Chooses collapse or expand by the arrow's sprite name and tweens infoParent and the arrow in
    /// opposite directions over 0.1 seconds.
    /// </summary>
    void onArrowChange(GameObject go)
    {
        UISprite spBtn = go.GetComponent<UISprite>();
        if (spBtn.spriteName == "renwulan_Btn1")
        {
            spBtn.spriteName = "renwulan_Btn4right";
            TweenPosition tp = TweenPosition.Begin(infoParent, 0.1f, new Vector3(-300, 0, 0));
            tp.method = UITweener.Method.EaseIn;

            TweenPosition tp1 = TweenPosition.Begin(spBtn.gameObject, 0.1f, new Vector3(300, 95, 0));
            tp1.method = UITweener.Method.EaseIn;
        }
        else
        {
            spBtn.spriteName = "renwulan_Btn1";
            TweenPosition tp = TweenPosition.Begin(infoParent, 0.1f, new Vector3(0, 0, 0));
            tp.method = UITweener.Method.EaseIn;

            TweenPosition tp1 = TweenPosition.Begin(spBtn.gameObject, 0.1f, new Vector3(0, 95, 0));
            tp1.method = UITweener.Method.EaseIn;

        }
    }
}
