/*
 * Plays the effect shown when a game function opens. SetData shows a dimming mask, then either
 * continues at once or opens a 3D or 2D showcase panel whose OnClose callback continues the flow.
 * ShowFinish builds a FunctionAdd and calls Fly, which tweens the FunctionAdd's moveGo from 1.3x
 * scale toward a position chosen by the function's target setting, or the role head if none is
 * found. iTween sends FryStart and FlyFinish back to this gameObject by name. FlyFinish schedules
 * Finish one second later, which fires the open event and queues the guide task.
 */
using UnityEngine;
using AssemblyCSharp;

/**
 * 功能开启飞出
 * */

public class FunctionAddEffect : FunctionAddBaseEffect
{
    /// <summary>
    /// Maps FunctionOpenVO.target to a world position: 1 is the top-right icon named by
    /// targetResName, 3 the playerPanel/addzhanli child, 4 the dailyTask icon, 5 the hell icon and
    /// 6 funcTab. Target 2, any other value, a missing child or icon, or a null VO leaves the
    /// result at zero.
    /// </summary>
    protected override Vector3 GetFlyTargetPos(string key)
    {
        Vector3 target = Vector3.zero;

        FunctionOpenVO funcOpenVo = FunctionManager.GetInstance().GetFunctionOpenVO(key);

        if (funcOpenVo != null)
        {

            // The main UI root is moved to its local origin while positions are read, so they are
            // measured without its offset, and it is restored afterwards.
            Vector3 lastVec = DataUtils.getMainUIGo.transform.localPosition;
            DataUtils.getMainUIGo.transform.localPosition = Vector3.zero;

            if(funcOpenVo.target == 1)
            {
                target = TopRightManager.GetInstance().GetIconPos(funcOpenVo.targetResName);
            }
            else if (funcOpenVo.target == 2)
            {
            }
            else if (funcOpenVo.target == 3)
            {
                Transform tf = DataUtils.getMainPanelGo.transform.FindChild("playerPanel/addzhanli");
                if (tf != null) target = tf.position;
            }
            else if (funcOpenVo.target == 4)
            {
                target = TopRightManager.GetInstance().GetIconPos("dailyTask");
            }
            else if (funcOpenVo.target == 5)
            {
                GameObject go = TopRightManager.GetInstance().GetIcon("hell");
                if (go != null) target = go.transform.position;
            }
            else if (funcOpenVo.target == 6)
            {
                Transform tf = DataUtils.getMainPanelGo.transform.FindChild("funcTab");
                if (tf != null) target = tf.position;
            }
            DataUtils.getMainUIGo.transform.localPosition = lastVec;
        }

        // Vector3.zero also means "not found", so a real target lying exactly at the world origin
        // is replaced by the role head too.
        if(target == Vector3.zero)
        {
            target = GetRoleHeadPos();
        }

        return target;
    }

    public Vector3 FindTopRightPos()
    {
        return Vector3.zero;
    }

    public override void SetData(PlayFunctionVO vo)
    {
        this.vo = vo;
        // vo is stored before the guard, so ShowFinish, Fly and Finish can read it later even if
        // this call returns early.
        if (vo == null || !isCreated)
            return;

        if(sprMask != null)
        {
            sprMask.alpha = 0.54901963f;
            sprMask.gameObject.SetActive(true);
        }

        FunctionOpenVO funcOpenVo = FunctionManager.GetInstance().GetFunctionOpenVO(vo.key);

        if(funcOpenVo.openMode == FunctionOpenMode.Normal)
        {
            // Passing null makes ShowFinish call Fly(false), so the tween waits 2 seconds; a
            // non-null GameObject gives Fly(true) and no delay.
            ShowFinish(null);
        }
        else if(funcOpenVo.openMode == FunctionOpenMode.Model)
        {
            FunctionOpen3DPanel panel = UICreate.create<FunctionOpen3DPanel>(this.gameObject);
            FunctionOpen3DVO vo3d = new FunctionOpen3DVO(funcOpenVo.modeParam);
            panel.SetData(vo3d);
            panel.OnClose = ShowFinish;
        }
        else if(funcOpenVo.openMode == FunctionOpenMode.Panel)
        {
            FunctionOpen2DPanel panel = UICreate.create<FunctionOpen2DPanel>(this.gameObject);
            FunctionOpen2DVO vo2d = new FunctionOpen2DVO(funcOpenVo.modeParam);
            panel.SetData(vo2d);
            panel.OnClose = ShowFinish;
        }

        this.imgTips.gameObject.SetActive(false);
    }

    private void ShowFinish(GameObject go)
    {
        this.openAdd = new FunctionAdd(this.gameObject);
        this.openAdd.SetData(vo.key);
        Fly(go != null);
    }


    public override void Fly(bool isNow = false)
    {
        base.Fly(isNow);

        // For example, isNow false gives a 2 second delay before both tweens start, and isNow true
        // starts them immediately.
        float delay = isNow ? 0 : 2;
        Vector3 target = GetFlyTargetPos(vo.key.ToString());

        if(this.openAdd != null && openAdd.moveGo != null)
        {
            // ScaleFrom starts moveGo at 1.3 times its scale and shrinks it back over 1 second,
            // running alongside the MoveTo with the same delay.
            iTween.ScaleFrom(openAdd.moveGo, iTween.Hash("scale", Vector3.one * 1.3f, "time", 1f, "delay", delay, "easetype", iTween.EaseType.linear));
            // The oncomplete and onstart callbacks are looked up by method name on
            // this.gameObject, so renaming FlyFinish or FryStart breaks the chain.
            iTween.MoveTo(openAdd.moveGo, iTween.Hash("position", target, "time", 1f, "delay", delay, "oncomplete", "FlyFinish"
                , "oncompletetarget", this.gameObject, "onstart", "FryStart", "onstarttarget", this.gameObject
                , "easetype", iTween.EaseType.linear));
        }
    }

    protected override void FryBefore()
    {
        base.FryBefore();
        FunctionOpenVO funcOpenVo = FunctionManager.GetInstance().GetFunctionOpenVO(vo.key);
        if (funcOpenVo == null)
            return;
        // Only top-right targets refresh the top-right icons and send false for its state and
        // arrow state.
        if(funcOpenVo.target == 1)
        {
            AppFacade.getInstance().SendNotification("toprightUpdateIcon");
            AppFacade.getInstance().SendNotification("toprightStateNow", false);
            AppFacade.getInstance().SendNotification("toprightArrowStateNow", false);
        }
    }

    protected override void FryStart()
    {
        base.FryStart();
        int gid = NewBieManager.GetInstance().GetGid(vo.key);

        if (sprMask != null) sprMask.alpha = 0;
        // The tips image appears only when the newbie manager returns a non-zero gid for this key.
        if(gid != 0) this.imgTips.gameObject.SetActive(true);
    }

    public override void FlyFinish()
    {
        base.FlyFinish();
        // Invoke finds Finish by name and calls it one second after the flight ends.
        base.Invoke("Finish", 1f);
    }

    public override void Finish()
    {
        if(openAdd != null) iTween.Stop(openAdd.moveGo);
        FunctionManager.GetInstance().DoOpenFunctionEvent(vo.key);
        base.Finish();

        // The hasFunction check keeps GuideFinishDoTask from being added to the frame timer more
        // than once.
        if (!FrameTimerManager.getInstance().hasFunction(TaskManager.GetInstance().GuideFinishDoTask))
            FrameTimerManager.getInstance().add(30, 0, TaskManager.GetInstance().GuideFinishDoTask);
    }
}
