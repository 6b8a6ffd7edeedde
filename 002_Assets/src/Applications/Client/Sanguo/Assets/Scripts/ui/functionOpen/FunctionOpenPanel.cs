/*
 * Plays the animation for a newly opened function or skill through a panel that registers itself
 * as the static instance in OnStart. Play ignores a repeated VO object and always remembers the
 * latest one. It starts playback only when FunctionManager reports no open effect running, that is
 * when playingOpenEffectType is 0. RealPlay closes popups, reuses or creates the matching effect
 * child, marks the running type (2 for a function, 1 for a skill) and hands the VO over.
 * BtnSwithOutEnd sends FunctionOpenPause notifications.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 功能开启类
/// </summary>
public class FunctionOpenPanel : BasePanel
{
    /// <summary>
    /// 全局唯一访问单例
    /// </summary>
    public static FunctionOpenPanel instance = null;

    private FunctionAddBaseEffect effect;
    private FunctionAddBaseEffect effSkill;
    private FunctionAddBaseEffect effFunc;

    private PlayFunctionVO curVO;

    /// <summary>
    /// 面板开始
    /// </summary>
    override protected void OnStart()
    {
        base.OnStart();
        transform.name = "FunctionOpenPanel";
        instance = this;
    }

    /// <summary>
    /// 播放
    /// </summary>
    /// <param name="vo"></param>
    public void Play(PlayFunctionVO vo)
    {
        // This is a reference comparison, so only the same VO object is treated as a repeat.
        if (curVO != null && curVO == vo)
        {
            return;
        }
        curVO = vo;
        // While another effect is playing, curVO is still replaced but nothing is shown.
        if (FunctionManager.GetInstance().playingOpenEffectType != 0)
        {
            return;
        }
        AppFacade.getInstance().SendNotification("taskTracePanelFingerState", false);
        RealPlay();
    }

    /// <summary>
    /// 真实播放
    /// </summary>
    private void RealPlay()
    {
        PopupUtil.closeEveryThing();
        ResetEffect();
        effect.SetData(curVO);
    }

    /// <summary>
    /// 重置特效
    /// </summary>
    private void ResetEffect()
    {
        // Each effect component is created once on first use. Later plays reactivate the same
        // object, which keeps its state.
        if (curVO.type == FunctionOpenType.FUNCTION)
        {
            if (effFunc == null)
                effFunc = UICreate.create<FunctionAddEffect>(gameObject, 0, 0, 0);
            else
                effFunc.gameObject.SetActive(true);
            effect = effFunc;
            FunctionManager.GetInstance().playingOpenEffectType = 2;
        }
        if (curVO.type == FunctionOpenType.SKILL)
        {
            if (effSkill == null)
                effSkill = UICreate.create<SkillAddEffect>(gameObject, 0, 0, 0);
            else
                effSkill.gameObject.SetActive(true);

            effect = effSkill;
            FunctionManager.GetInstance().playingOpenEffectType = 1;
        }
    }

    private bool isShow=false;

    /// <summary>
    /// When isShow is true, "FunctionOpenPause" with false is sent after time seconds. When it is
    /// false, "FunctionOpenPause" with true is sent at once.
    /// </summary>
    public void BtnSwithOutEnd(bool isShow,float time)
    {
        this.isShow=isShow;
        if(isShow)
            Invoke("SwithOutEnd",time);
        else
            AppFacade.getInstance().SendNotification("FunctionOpenPause", !isShow);
       
    }
    private void SwithOutEnd(){
        AppFacade.getInstance().SendNotification("FunctionOpenPause", !isShow);
    }

    /// <summary>
    /// 立即结束特效
    /// </summary>
    public void FinishEffectNow()
    {
        // effect stays null until the first RealPlay, so calling this earlier does nothing.
        if (effect != null)
        {
            effect.Finish();
        }
    }
}
