/*
 * Shows a scroll-style end panel with a ranking button and a close button, and removes itself
 * after a countdown. getInstance lazily builds one GameObject carrying the component. OnStart
 * builds the widgets and starts a one-second repeating timer. Clicking ranking opens the rank
 * window through the facade and then destroys this panel; the close button and the timer just
 * destroy it. destroy stops the timer and restores the countdown to 7, so a later showing counts
 * down from the start again.
 */
using AssemblyCSharp;
using System;
using UnityEngine;
using PureMVC.Patterns;

public class TWEndWindow : Window
{
    private static TWEndWindow instance;
    Button closeBtn;
    UISprite btnRanking;
    UIAtlasSimpleBg winBg;
    /// <summary>
    /// Countdown for OnTimer, which first runs after 1 s and then every second. The panel is
    /// destroyed on the tick that takes this below zero: 7 goes 6, 5 … 0, then -1 on the eighth
    /// tick, so teardown comes at about 8 s.
    /// </summary>
    int disappearTime = 7;

    protected override void OnStart()
    {
        z = -200;
        InitUI();
    }

    private void InitUI()
    {
        this.btnClose.gameObject.SetActive(false);
        //底部关闭按钮
        closeBtn = UICreate.createButton(content, "", 200, 100, 58, 58, 28);
        closeBtn.setDepth(10);
        closeBtn.styleName = "closeBtn";
        closeBtn.onClick = OnCloseClick;
        //创建卷轴sprite
        winBg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("TowardsWelkin", "endWinBg"), 0, 65, 633, 177);
        winBg.type = UISprite.Type.Sliced;
        winBg.depth = 5;

        this.abu.gameObject.SetActive(false);
        btnRanking = UICreate.createUISprite(content, "ranking", 00f, -5, OnRanking);
        btnRanking.depth = 8;
        btnRanking.name = "btnRanking";

        // The IsInvoking check keeps a second InitUI call from stacking another repeating timer on
        // top of a running one.
        if (disappearTime > 0 && !IsInvoking("OnTimer"))
            InvokeRepeating("OnTimer", 1f, 1f);
    }

    //打开排行榜
    private void OnRanking(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TowardsWelkinRankWin"));
        destroy();
    }

    private void OnTimer()
    {
        if (--disappearTime < 0)
        {
            this.CancelInvoke();
            destroy();
        }
    }

    private void OnCloseClick(GameObject go)
    {
        destroy();
    }

    public static TWEndWindow getInstance()
    {
        if (instance == null)
        {
            GameObject tempObj = new GameObject();
            instance = tempObj.AddComponent<TWEndWindow>();
            tempObj.name = "TWEndWindow";
        }
        return instance;
    }

    /// <summary>
    /// 显示此界面。
    /// </summary>
    public override void show()
    {
        base.show();
    }

    /// <summary>
    /// 彻底关闭此界面。destroy
    /// </summary>
    public override void destroy()
    {
        CancelInvoke();
        disappearTime = 7;
        if (winBg != null)
        {
            winBg.Clean();
            winBg = null;
        }
        base.destroy();
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("TowardsWelkin", "uiatlas"));
    }
}
