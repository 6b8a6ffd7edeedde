/*
 * Plays the skill-learned animation. SetData builds a SkillAdd panel for the key, which is a skill
 * id, and starts the fly. The fly tweens the panel's moving object to that skill's icon on the
 * skill panel, or to the role head position when no icon is found. Stay and fly times come from
 * the player skill config. One second after the fly ends, Finish turns off the new-skill effect on
 * that icon.
 */
using UnityEngine;
using AssemblyCSharp;

public class SkillAddEffect : FunctionAddBaseEffect
{

    protected override void OnStart()
    {
        base.OnStart();
        if (sprMask != null)
            sprMask.alpha = 1f / 255f;
    }

    protected override Vector3 GetFlyTargetPos(string key)
    {
        SkillItem skillItem = null;
        if (AssemblyCSharp.SkillIconPanel.getInstance() != null)
        {
            skillItem = AssemblyCSharp.SkillIconPanel.getInstance().GetSkillIcon(int.Parse(key));
        }
        if (skillItem != null)
        {
            // The main UI root is moved to its local origin while the icon's world position is
            // read, then put back, so the target leaves out the root's current offset.
            Vector3 oldPos = DataUtils.getMainUIGo.transform.localPosition;
            DataUtils.getMainUIGo.transform.localPosition = Vector3.zero;
            Vector3 pos = skillItem.transform.position;
            DataUtils.getMainUIGo.transform.localPosition = oldPos;
            return pos;
        }
        else
        {
            return GetRoleHeadPos();
        }
    }

    public override void SetData(PlayFunctionVO vo)
    {
        this.vo = vo;
        // Before the component is created, only vo is stored and no panel is built on this call.
        if (vo == null || !isCreated)
            return;
        openAdd = new SkillAdd(this.gameObject);
        openAdd.SetData(vo.key);
        imgTips.gameObject.SetActive(false);

        Fly();

    }
    public override void Fly(bool isNow = false)
    {
        base.Fly(isNow);
        float timeStay = JsonUtil.getFloat(SkillConfig.getPlayerConfig(), "Flystate");
        // isNow skips the configured stay time; a missing or zero FlySpeed falls back to 0.75
        // seconds of linear movement.
        float delay = isNow ? 0 : timeStay;
        Vector3 pos = GetFlyTargetPos(vo.key);
        float flyTimeSpend = JsonUtil.getFloat(SkillConfig.getPlayerConfig(), "FlySpeed");
        flyTimeSpend = flyTimeSpend == 0 ? 0.75f : flyTimeSpend;
        iTween.MoveTo(openAdd.moveGo, iTween.Hash("position", pos, "time", flyTimeSpend, "delay", delay,
            "oncomplete", "FlyFinish", "oncompletetarget", this.gameObject, "onstart", "FryStart", "onstarttarget", this.gameObject, "easetype", iTween.EaseType.linear));
    }
    protected override void FryBefore()
    {
        base.FryBefore();
        //技能界面显示出来
        if (AssemblyCSharp.SkillIconPanel.getInstance() != null)
        {
            //显示底部按钮栏
            if (ButtomMenu.Instance != null)
                ButtomMenu.Instance.isShowMenu = false;
            AppFacade.getInstance().SendNotification("hideOrShowBottom", true);
        }
        AppFacade.getInstance().SendNotification("playerPanelNow", true);
    }
    protected override void FryStart()
    {
        base.FryStart();
    }
    public override void FlyFinish()
    {
        base.FlyFinish();
        // Invoke calls Finish by name one second later.
        Invoke("Finish", 1);
    }

    public override void Finish()
    {
        base.Finish();
        // SkillIconPanel must exist at this point and vo.key must parse as an int, since both are
        // used without checks.
        AssemblyCSharp.SkillIconPanel.getInstance().ShowNewSkillEffectState(int.Parse(vo.key), false);

        // These two skill keys also show newbie guide step 46.
        if (vo.key == "411109002" || vo.key == "411209002")
        {
            //新手开场，释放霹炎术完毕，打开坐标Y为1的功能，加入快捷栏为第2个功能，雷炎术
            NewBieManager.GetInstance().Show(46);
        }
    }
}
