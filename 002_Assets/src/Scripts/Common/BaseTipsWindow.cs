/*
 * Base popup for tip windows: Unity's Start records the open time, makes it non-modal and resets
 * the render queue, then runs OnStart, show and OnLaterStart in that order; destroy closes the
 * entry by object name.
 */
using UnityEngine;
using AssemblyCSharp;
using PureMVC.Interfaces;

public class BaseTipsWindow : Popup
{
    protected GameObject content;

    void Start()
    {
        MainWinUtil.startTime = Time.realtimeSinceStartup;
        isModel = false;
        resetReaderQ();

        //加载完成以后，可以做的一些初始化东西
        OnStart();

        show();

        OnLaterStart();
    }

    protected virtual void OnStart()
    {

    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
    }
    public override void show()
    {
        base.show();
    }

    public override void destroy()
    {
        MainWinUtil.closeWin(gameObject.name);
        base.destroy();
    }
}
