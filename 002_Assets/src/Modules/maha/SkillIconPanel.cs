/*
 * Builds and drives the on-screen skill bar: seven SkillItem slots, with slot 0 for the base skill
 * and slots 1 to 6 for active skills filled from SkillDataCenter.skillIDList. Clicks pass through
 * checks before reaching GlobalVar.fight. Cooldowns are kept as absolute end times in
 * SkillDataCenter.skillCDList: SkillCool writes an end time and UpdateSkillCD turns it back into
 * remaining seconds for the icon. Mana and cooldown calls are passed on to the anger panel once it
 * exists. The panel can also slide off screen and back, swap the skill ring with the anger panel,
 * and show a newbie-guide highlight on a slot.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

namespace AssemblyCSharp
{
public class SkillIconPanel : EventDispatcher
{
    public GameObject content;
    GameObject skillContainer;

    int px, py, pz;

    public SkillIconPanel(GameObject parent)
    {
        content = UICreate.createGameObject(parent, 0, 0, 0);
        content.name = "SkillIconPanel";

        // The static instance points at the most recently constructed panel.
        instance = this;

        skillContainer = UICreate.createGameObject(content, 0, 0, 0);
        skillContainer.name = "CommonSkill";
        // Holds one position per slot, indexed the same way as skill, so both arrays need seven
        // entries.
        Vector3[] pos = new Vector3[] {
            new Vector3(20, 0, -10),
            new Vector3(-170, -40, -10),
            new Vector3(-86, -40, -50),
            new Vector3(-86, 43, -10),
            new Vector3(-254, -40, -50),
            new Vector3(-34, 110, -10),
            new Vector3(52, 110, -10)
        };
            
        int skillSize = 200;
        // skill is a field initializer, so the array of seven already exists when this constructor
        // body runs.
        for (int i = 0; i < skill.Length; i++)
        {
            skill[i] = UICreate.create<SkillItem>(skillContainer, 0, 0, -10);
            skill[i].isScale = true;
            skill[i].isLockAlpha = false;
            skill[i].index = i;
            if (i == 0)
            {
                skill[i].skillID = PlayerData.getInstance().baseSkill;
                skill[i].onClick = OnBaseSkillClick;
                skill[i].skillBgName = "";
                skill[i].skillBgSize = 106;
                skill[i].skillBgSize = 100;
            }
            else
            {
                skill[i].skillBgName = "activeSkillBg";
                skill[i].skillSize = 75;
                skill[i].skillBgSize = 78;
                skill[i].onClick = OnActiveSkillClick;
                skillSize -= 42;
            }

            skill[i].transform.localPosition = pos[i];
        }
        content.transform.localScale = Vector3.one * GlobalVar.winScale * 0.9f;
        // Active slots get their skills and cooldown display straight away from the shared id
        // list.
        setSkillData(SkillDataCenter.skillIDList);
    }

    void OnActiveSkillClick(GameObject go)
    {
        // Any click on a slot first ends a guide highlight that is showing.
        NewbieOver(null);

        if (GlobalVar.player.isJumping || GlobalVar.player.isSwim)
            return;

        SkillItem item = go.GetComponent<SkillItem>();

        if (item != null && item.canUse)
        {
            // Gray is set by UpdateMp when the skill costs more mana than the player has.
            if (item.Gray)
                OperateAlert.getInstance().show(LanUtil.getValue("101730"));
            else
            { 
				// Clicks within STOP_INTERVAL seconds of FightControl.attackTime are dropped
				// without a message.
				if ((Time.realtimeSinceStartup - FightControl.attackTime) < FightControl.STOP_INTERVAL)
				{
					return;
                }
                GlobalVar.fight.useSkill(item.skillID);
            }
        }
    }

    void OnBaseSkillClick(GameObject go)
    {
        NewbieOver(null);

        if (!go.GetComponent<SkillItem>().canUse)
            return;
        GlobalVar.fight.clickBaseSkill();
    }

    public void SkillCool(int skillID)
    {
        float cdTime = 0.1f;
        cdTime = JsonUtil.getFloat(SkillConfig.getPlayerConfig(), skillID + ".cool");
        //看看是不是变身状态中的技能
        cdTime *= SkillConfig.GetSubCD(skillID);
        cdTime *= 1 - PlayerData.getInstance().data.skillCDReduce;
        // Stored as an end time on the getNowTick()/1000 scale, so UpdateSkillCD and setSkillData
        // can later recover the time left.
        SkillDataCenter.skillCDList[skillID] = TimeUtil.getNowTick() / 1000 + (double)cdTime;

        // Only active slots are searched, and only the first match gets the countdown; slot 0 is
        // not started here.
        for (int i = 1; i <= 6; i++)
        {
            if (skillID == skill[i].skillID)
            {
                skill[i].SetCDTime(cdTime);
                break;
            }
        }

        if (angerIconPanel)
            angerIconPanel.SkillCool(skillID);
    }

    public void UpdateSkillCD(int skillID)
    {
        if (angerIconPanel)
            angerIconPanel.UpdateSkillCD(skillID);
        // A skill with no stored end time is shown as ready.
        if (!SkillDataCenter.skillCDList.ContainsKey(skillID))
        {
            SetSkillCool(skillID, 0);
            return;
        }

        double endTime = SkillDataCenter.skillCDList[skillID];
        double nowTime = TimeUtil.getNowTick() / 1000;

        // Time left is the stored end minus now: end 105 and now 100 give 5. After the end it goes
        // negative and is passed on unchanged.
        float cdTime = (float)(endTime - nowTime);

        SetSkillCool(skillID, cdTime);
    }

    private void SetSkillCool(int skillID, float cdTime)
    {
        SkillItem item = GetSkillIcon(skillID);

        if (item == null)
            return;

        item.SetCDTime(cdTime);
    }

    public void SetSkillIsAttacking(int skillID, bool isAttacking)
    {
        // Marks every filled slot except the one using skillID; slots with an id of 0 or less are
        // left alone.
        for (int i = 0; i <= 6; i++)
        {
            if (skill[i].skillID != skillID && skill[i].skillID > 0)
            {
                skill[i].IsAttacking = isAttacking;
            }
        }
    }

	//魔法不够，高亮
	public void UpdateMp(bool isHasMp, uint curMp)
    {
        for(int i = 0; i < skill.Length; i++)
        {
            if (skill[i].skillID > 0)
            {
                // With enough mana all filled slots lose the gray state; otherwise only skills
                // whose mp cost is above curMp turn gray, and skills missing from skillData keep
                // their last state.
                if (isHasMp)
                    skill[i].Gray = false;
                else
                {
                    SkillListVO sv;
                    if (SkillDataCenter.skillData.TryGetValue(skill[i].skillID, out sv))
                    {
                        skill[i].Gray = sv.mp > curMp;
                    }
                }
            }
            
        }
        if (angerIconPanel != null)
            angerIconPanel.UpdateMp(isHasMp, curMp);
    }

    public void setSkillData(List<int> skillList)
    {
        // Starts at 1, so list entry 0 is ignored and list index i fills slot i; the base slot is
        // set by the constructor and UpdateBaseSkill.
        for (int i = 1; i < skillList.Count; i++)
        {
			skill[i].SetSkillID(skillList[i]);
			UpdateSkillCD (skillList[i]);
            // An id of 0 marks an empty slot, and its object is renamed to its slot index so
            // ShowGetWay can read the index back.
            if (skillList[i] == 0)
            {
                skill[i].transform.name = i.ToString();
                skill[i].onClick = ShowGetWay;
            }
            else{
                skill[i].onClick = OnActiveSkillClick;
            }
        }
    }

    public void UpdateBaseSkill()
    {
        skill[0].SetSkillID(PlayerData.getInstance().baseSkill);
    }

    private void ShowGetWay(GameObject go)
    {
        // The slot index comes from the object name set in setSkillData.
        int id = int.Parse(go.transform.name);

        if(ServerConfig.rvtype > 0)
        {
            // For slot 3 this formats 10 + 3 * 10 = 40 into the message; the other branch uses
            // message id 141100 + 3 = 141103.
            FloatTextControl.Show(string.Format(LanUtil.getValue(221005), 10 + id * 10, ""));
        }
        else
        {
            FloatTextControl.Show(LanUtil.getValue(141100 + id));
        }
    }

   

    private static SkillIconPanel instance;
    public static SkillIconPanel getInstance()
    {
        return instance;
    }


    /// <summary>
    /// The stored position is the home that showEverything and showEverythingNow return to.
    /// </summary>
    public void setLocation(int x, int y, int z = 0)
    {
        px = x;
        py = y;
        pz = z;
        content.gameObject.transform.localPosition = new Vector3(x, y, z);
    }

    public void setVisible(bool isVisible)
    {
        content.gameObject.SetActive(isVisible);
    }


    public void showEverything(bool isShow)
    {
        TaskQuickStrongerManager.GetInstance().everyState = isShow;

        if (TaskQuickStrongerManager.GetInstance().isShowPanel)
            TaskQuickStrongerPanel.GetInstance().showEverything(isShow);

        QuilkTipsPanel.GetInstance().showEverything(isShow);
        if (isShow)
        {
            AppFacade.getInstance().SendNotification("hideMiniChat", 1);
            iTween.MoveTo(content.gameObject, iTween.Hash("position", new Vector3(px, py, pz), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
        }
        else
        {
            AppFacade.getInstance().SendNotification("hideMiniChat", 2);
            // Hiding slides the panel 350 right and 300 down from home rather than deactivating
            // it.
            iTween.MoveTo(content.gameObject, iTween.Hash("position", new Vector3(px + 350, py - 300, pz), "time", MainWinUtil.flashHideTime, "islocal", true, "oncomplete", "SwithOutEnd"));
        }
    }

    /// <summary>
    /// 显示所有 无动画
    /// </summary>
    /// <param name="isShow"></param>
    public void showEverythingNow(bool isShow)
    {
        TaskQuickStrongerManager.GetInstance().everyState = isShow;
        QuilkTipsPanel.GetInstance().showEverything(isShow);
        if (TaskQuickStrongerManager.GetInstance().isShowPanel)
            TaskQuickStrongerPanel.GetInstance().showEverything(isShow);
        // Stops any running slide so it cannot move the panel after the position is set directly.
        iTween.Stop(content);
        if (isShow)
        {
            AppFacade.getInstance().SendNotification("hideMiniChat", 1);
            content.transform.localPosition = new Vector3(px, py, pz);
        }
        else
        {
            AppFacade.getInstance().SendNotification("hideMiniChat", 2);
            content.transform.localPosition = new Vector3(px + 350, py - 300, pz);
        }
        // Reapplies the anger layout without animation so the ring and the anger panel match
        // isAngering.
        ShowAngerIconNow(isAngering);
    }

	SkillItem[] skill = new SkillItem[7];

    /// <summary>
    /// Returns the first slot with this id, so asking for 0 finds the first empty slot.
    /// </summary>
    public SkillItem GetSkillIcon(int skillID)
    {
        for (int i = 0; i < skill.Length; i++)
        {
            if (skill[i].skillID == skillID) return skill[i];
        }
        return null;
    }

    public VoidCallback callBack;

    public void ShowNewbie(int index, VoidCallback callback)
    {
        // The stored callback runs once the guide ends in NewbieOver.
        SkillItem item = skill[index];
        if (item == null)
            DebugManager.LogError("skill is null");
        else
        {
            callBack = callback;
            ShowSkillEffect(item, "GUI_DJ");
            skillEffect.transform.localPosition = new Vector3(-260, 0);
        }
    }

    public void ShowNewbie()
    {
        if (NewBieUtil.curGuideThingID == null)
        {
            NewbieOver();
        }
        else {
            // The current guide target is read as a skill id; a target that is not on the bar
            // shows nothing.
            SkillItem item = GetSkillIcon(int.Parse(NewBieUtil.curGuideThingID));
            if (item == null)
                return;
            ShowSkillEffect(item, item.index == 0 ? "GUI_skill_effects_big" : "GUI_skill_effects");
        }
    }

    UIEffect skillEffect;
    public void ShowSkillEffect(SkillItem item, string effectName)
    {
        // At most one effect exists: it is made under the given item when none exists, and later
        // calls only reactivate it where it already is, whatever item they name.
        if (skillEffect == null)
        {
            skillEffect = UICreate.createEffect(item.gameObject, UrlManager.ModelPath(effectName, "effects/newbie"), 0, 0, 0, null, true);
        }
        else
            skillEffect.gameObject.SetActive(true);
    }
    /// <summary>
    /// Click-path entry that does nothing unless a highlight exists.
    /// </summary>
    private void NewbieOver(GameObject go)
    {
        if(skillEffect != null)
            NewbieOver();
    }


    public void NewbieOver()
    {
        if (NewBieUtil.curGuideThingID == null)
        {
            // With no guide active, the highlight is destroyed and the callback runs once and is
            // cleared.
            if (skillEffect != null)
            {
                Object.Destroy(skillEffect.gameObject);
                skillEffect = null;
            }
            if (callBack != null)
            {
                callBack.Invoke();
                callBack = null;
            }
        }
        else
        {
            // While a guide is still active, the highlight is only hidden; when the guide targets
            // the base skill, ShowNewbie is scheduled again through FrameTimerManager.
            skillEffect.gameObject.SetActive(false);
            if (PlayerData.getInstance().baseSkill.ToString() == NewBieUtil.curGuideThingID)
                FrameTimerManager.getTimer().add(2, 1, ShowNewbie);
        }
    }

    public void EnableSkill(bool enable, bool includeBaseSkill = true)
    {
        // Passing false leaves slot 0 unchanged.
        int start = includeBaseSkill ? 0 : 1;
        for (int i = start; i < skill.Length; i++)
        {
            skill[i].EnableBtn(enable);
        }
    }

	/// <summary>
    /// 站桩废弃技能功能，直接显示/隐藏已经停用的技能（由于站桩专用技能位置和原技能冲突）
    /// </summary>
    /// <param name="skillID"></param>
    /// <param name="isShow"></param>
	public void ShowNewSkillEffectState(int skillID, bool isShow)
	{
		SkillItem item = GetSkillIcon (skillID);
		if(item == null)
			return;
		item.SetIconVisible (!isShow);
	}

    //怒气
    public void ShowAngerIcon(bool isShow)
    {
        // The anger panel is created lazily at the hidden spot (200, -200, 0), and only when
        // showing; hiding before it exists changes nothing, not even isAngering.
        if(angerIconPanel == null && isShow)
            angerIconPanel = UICreate.create<SkillAngerIconPanel>(content, 200, -200, 0);
        if (angerIconPanel == null)
            return;
        isAngering = isShow;
        // Showing swaps places: the skill ring moves to (200, -200) turned 180 degrees while the
        // anger panel moves upright to the origin. Hiding reverses this.
        if (isShow)
        {
            iTween.MoveTo(skillContainer.gameObject, iTween.Hash("position", new Vector3(200, -200, 0), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
            iTween.RotateTo(skillContainer, new Vector3(0, 0, 180), MainWinUtil.flashShowTime);
            iTween.MoveTo(angerIconPanel.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
            iTween.RotateTo(angerIconPanel.gameObject, new Vector3(0, 0, 0), MainWinUtil.flashShowTime);
        }
        else
        { 
            iTween.MoveTo(skillContainer.gameObject, iTween.Hash("position", new Vector3(0f, 0f, 0), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
            iTween.RotateTo(skillContainer, new Vector3(0, 0, 0), MainWinUtil.flashShowTime);
            iTween.MoveTo(angerIconPanel.gameObject, iTween.Hash("position", new Vector3(200, -200, 0), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
            iTween.RotateTo(angerIconPanel.gameObject, new Vector3(0, 0, 180), MainWinUtil.flashShowTime);
        }
    }
    private SkillAngerIconPanel angerIconPanel;

    private void ShowAngerIconNow(bool isShow)
    {
        if (angerIconPanel == null && isShow)
            angerIconPanel = UICreate.create<SkillAngerIconPanel>(content, 200, -200, 0);
        if (angerIconPanel == null)
            return;
        isAngering = isShow;
        if (isShow)
        {
            skillContainer.transform.localPosition = new Vector3(200, -200, 0);
            skillContainer.transform.localEulerAngles = new Vector3(0, 0, 180);
            angerIconPanel.transform.localPosition = new Vector3(0f, 0f, 0);
            angerIconPanel.transform.localPosition = new Vector3(0f, 0f, 0);
        }
        else
        {
            skillContainer.transform.localPosition= new Vector3(0f, 0f, 0);
            skillContainer.transform.localEulerAngles=new Vector3(0, 0, 0);
            angerIconPanel.transform.localPosition= new Vector3(200, -200, 0);
            angerIconPanel.transform.localEulerAngles=new Vector3(0, 0, 180);
        }
    }

    /// <summary>
    /// Holds the last anger state, which showEverythingNow replays.
    /// </summary>
    private bool isAngering = false;

    public bool isSilence = false;

	private UIAtlasSimpleBg wingSkill;
	private GameObject wingSkillEffect;
}
}
