/*
 * Builds and refreshes the level-up view for one of three sub-skills that belong to the Hell realm
 * entry chosen by SetData. Picking a tab stores the sub-skill index, chooses the rate-item group
 * with the best bonus the bag can cover, and calls UpdateData. UpdateData fills the labels through
 * SetUIData, then applies the rate group and the skill-point colour. GetRate derives the success
 * rate by subtracting the chosen group from the next level's group. The level-up button either
 * sends the request at once or first shows a warning that leads to CommitBack. The fields id,
 * skillIndex, useRateGroup and costSP carry state between these steps, and UpdateData does nothing
 * until OnStart has built the widgets.
 */
using UnityEngine;
using System.Collections.Generic;
using ty.game.events;
using msg;
using AssemblyCSharp;

public class HellTelvarelShiLevelUpPanel : BasePanel
{
    /// <summary>
    /// Passed to HellConfig.GetVOTelvarelShi and HellUtil.GetConfig and built into the red-point
    /// names. SetData sets it, and it must be set before UpdateData runs.
    /// </summary>
    private int id;  //境界id 
    /// <summary>
    /// Lets UpdateData return early while the widgets it writes to do not exist yet.
    /// </summary>
    private bool isCreated = false;

    private CustomInlayButton btnFight;
    private CustomInlayButton btnLevelUp;

    private UILabel labMainSkill;  //主技能名字
    private UILabel labSubSkill;   //当前选中的子技能（名字 + 级数）(x/x)

    private UILabel labCurValue;     //现在的等级效果
    private UILabel labNextValue;    //升级后的等级效果

    private UILabel labLevelUpValue;  //显示等级达到要求
    private UILabel labCost;  //消费点数

    private UILabel labCur;      //当前拥有点数


    private SkillItem skillItem; //主技能图标

    private TabButtonList tabList; //技能下标， 1~3

    private ToolImage img; //升级用的物品图片

    private UILabel labRate; //升级概率
    /// <summary>
    /// Read by SetUIData from the cost of row lvl+1. UpdateSP compares it with SkillDataCenter.sp
    /// to pick the colour of the owned points.
    /// </summary>
    public long costSP = 0; //升级消费SP数量  
    /// <summary>
    /// Also sent as the group in the level-up request, and used minus one as the index of the item
    /// icon in UpdateItemImg.
    /// </summary>
    private int useRateGroup = 0; //0 代表未给灵力 
    /// <summary>
    /// Indexes HellTelvarelShiVO.skillSub, and the request sends it plus one.
    /// </summary>
    private int skillIndex = 0; //0，1，2 -> 列表第一二三项技能

    protected override void OnStart()
    {
        this.transform.name = "HellTelvarelShiLevelUpPanel";
        initUI();
        // Set only after initUI, so that UpdateData, which reads these widgets, can proceed from
        // here on.
        isCreated = true;
	}

    /// <summary>
    /// Creates every widget with placeholder text, and UpdateData later writes the real values.
    /// Labels in container and containerMid are positioned relative to those parent objects.
    /// </summary>
    private void initUI()
    {
        labMainSkill = UICreate.createLabelType(gameObject, LanUtil.getValue("천신강림"), 106024, -151, 240, 350, 30, 20);
        labSubSkill = UICreate.createLabelType(gameObject, LanUtil.getValue("스킬: 스킬1  (0/25)"), 101024, -151, 206, 350, 30, 20);

        GameObject container = UICreate.createGameObject(gameObject, 0, 0);
        container.transform.name = "EffectContainer";

        List<string> names = new List<string>();
        names.Add(LanUtil.getValue("스킬1"));
        names.Add(LanUtil.getValue("스킬2"));
        names.Add(LanUtil.getValue("스킬3"));
        tabList = UICreate.createTabButtonList(gameObject, names, -180, 126);
        tabList.onClick = OnClick;
        tabList.SetSelect(0);


        UISprite line = UICreate.createUISprite(gameObject, "Line", 30, 100);
        line.SetDimensions(614, 10);

        UILabel labCurTitle = UICreate.createLabelType(container, LanUtil.getValue("현재 등급효과"), 127024, -245, 77, 150, 30, 20);
        UILabel labNext = UICreate.createLabelType(container, LanUtil.getValue("다음 등급효과"), 127024, 37, 77, 150, 30, 20);

        

        //当前等级的效果
        labCurValue = UICreate.createLabelType(container, LanUtil.getValue("파풍전 사용시 스킬피해 34% 증가"), 107024, -245, 17, 220, 89, 20);
        labCurValue.effectStyle = UILabel.Effect.None;
        // The TopLeft pivot makes multi-line effect text grow downward from a fixed corner inside
        // its 220 by 89 area.
        labCurValue.pivot = UIWidget.Pivot.TopLeft;

        //下级等级的效果
        labNextValue = UICreate.createLabelType(container, LanUtil.getValue("파풍전 사용시 스킬피해 34% 증가"), 107024, 37, 17, 220, 89, 20);
        labNextValue.effectStyle = UILabel.Effect.None;
        labNextValue.pivot = UIWidget.Pivot.TopLeft;

        GameObject containerMid = UICreate.createGameObject(gameObject, 0, -90);
        containerMid.transform.name = "LevelUpContainer";

        UILabel labLevel = UICreate.createLabelType(containerMid, LanUtil.getValue("레벨업 필요："), 127024, -245, 32, 220, 30, 20);
        labLevel.effectStyle = UILabel.Effect.None;

        labLevelUpValue = UICreate.createLabelType(containerMid, LanUtil.getValue("等级达到：190级"), 107024, -245, -3, 220, 43, 20);
        labLevelUpValue.effectStyle = UILabel.Effect.None;
        labCost = UICreate.createLabelType(containerMid, LanUtil.getValue("스킬포인트 소비：0"), 101024, 37, 32, 220, 30, 20);
        labCost.effectStyle = UILabel.Effect.None;
        labCur = UICreate.createLabelType(containerMid, LanUtil.getValue("현재 스킬포인트：0"), 101024, 37, 5, 220, 30, 20);
        labCur.effectStyle = UILabel.Effect.None;

        UILabel labTip = UICreate.createLabelType(containerMid, LanUtil.getValue("스킬던전 통과 또는 필드몬스터 처치시 스킬포인트 획득"), 129024, -245, -40, 425, 30, 20);
        labTip.effectStyle = UILabel.Effect.None;

        labRate = UICreate.createLabelType(gameObject, LanUtil.getValue("성공률：80%"), 101024, -240, -273, 220, 30, 20);
 

        UISprite jianTou = UICreate.createUISprite(gameObject, "jiantou", 0, 32);
        jianTou.SetDimensions(51, 37);

        skillItem = UICreate.create<SkillItem>(gameObject, -200, 226);
        skillItem.skillSize = 74;

        // Initial icon only. UpdateData replaces it with the realm's main skill.
        skillItem.SetSkillID(411110001);

        img = UICreate.create<ToolImage>(gameObject, -40, -268);
        // Placeholder item. UpdateItemImg swaps in the item for the current rate group.
        img.Value = MoreUtil.PackVo("205910004");
        img.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        img.showItemCount = false;
        // Clicking the item icon runs onClickRate, which opens the rate-item window.
        img.onClick = onClickRate;


        btnLevelUp = UICreate.createCustomInlayButton(gameObject, "BtnLevel", "btn3", "click_Mask", "", 102, -271, OnClickLevelUp, atlasName: "MyUISettings");
        btnLevelUp.setText(LanUtil.getValue("[82460a]사 용"), false);
        btnLevelUp.setTextEffect(UILabel.Effect.None);
        btnLevelUp.setSize(155, 55);
        btnLevelUp.fontSize = 28;
    }

    /// <summary>
    /// Tab handler. Index 0 to 2 becomes skillIndex, and the rate group is recomputed for the new
    /// sub-skill before the redraw, so a group chosen on another tab does not carry over.
    /// </summary>
    private void OnClick(int index)
    {
        skillIndex = index;
        useRateGroup = GetInstUseGroup();
        UpdateData();
    }


    /// <summary>
    /// Fills the sub-skill labels from the player's current level lvl, which is 0 when the server
    /// data lacks the skill, and from row lvl+1 of the level table. Example: at lvl 3 of a 25-row
    /// table the label shows (3/25), and the condition, cost and next effect all come from row 4.
    /// </summary>
    private void SetUIData(int skillID)
    {
        SkillListVO skillListVO = null;
        int lvl = 0; 
        if(!SkillDataCenter.skillData.TryGetValue(skillID, out skillListVO))
        {
            Debug.LogError("No find the Skill from the server ,skillID:" + skillID);
        }
        else
        {
            lvl = skillListVO.skillLvl;  
        }

        object skillConfigData = SkillConfig.getPlayerConfig(); 
        object hellConfigData = HellUtil.GetConfig(id); 


        string skillName = JsonUtil.getString(SkillConfig.getPlayerConfig(), skillID + ".name");
        var skillLevelConfig = SkillConfig.getLevelConfig(skillID);
        
        //当前技能名字，（几级）
        labSubSkill.text = LanUtil.getValue("[3c646e]스킬：[-]") + "[82460a]" + skillName + "(" + lvl + "/" + skillLevelConfig.Count + ")[-]";

        labCurValue.text = SkillConfig.GetLevelUpDesc(skillID, lvl);
        labNextValue.text = SkillConfig.GetLevelUpDesc(skillID, lvl + 1);
 
        //升级条件
        labLevelUpValue.text = JsonUtil.getString(skillLevelConfig, (lvl + 1) + ".condition");


        //消费点数
        costSP = JsonUtil.getInt64(skillLevelConfig, (lvl + 1) + ".costSP");
        string txt = LanUtil.getValue("스킬포인트 소비：");
        // A zero cost is shown as "--" instead of a number.
        if (costSP == 0)
            labCost.text = "[828282]" + txt + "--";
        else
            labCost.text = "[828282]" + txt + "[3c646e]" + costSP; 


        //已满级别时,隐藏升级选项
        var objLevelConfig = JsonUtil.getMiniObject(skillLevelConfig, (lvl + 1).ToString());
        // When there is no row for lvl+1 the skill is at max level, so the level-up button and the
        // rate label are hidden. UpdateItemImg later copies the button's visibility.
        bool b = objLevelConfig == null;
        btnLevelUp.gameObject.SetActive(!b);
        labRate.gameObject.SetActive(!b);
    }



    /// <summary>
    /// Redraws the panel for the current id and skillIndex. The order matters, because SetUIData
    /// sets costSP and the button's visibility before UpdateSP and UpdateItemImg read them.
    /// </summary>
    public void UpdateData()
    {
        if (!isCreated)
        {
            return;
        }

        HellTelvarelShiVO hellTelvarelShiVO = HellConfig.GetVOTelvarelShi(id);

        List<string> redPointNames = new List<string>();
        // One name per tab, in tab order. Example: id 2 gives HellSkillLevelUp2_1 through
        // HellSkillLevelUp2_3.
        redPointNames.Add(string.Format("HellSkillLevelUp{0}_1", id));
        redPointNames.Add(string.Format("HellSkillLevelUp{0}_2", id));
        redPointNames.Add(string.Format("HellSkillLevelUp{0}_3", id));
        tabList.SetRedPointNames(redPointNames);

        string skillName = JsonUtil.getString(SkillConfig.getPlayerConfig(), hellTelvarelShiVO.skillMain + ".name");
        labMainSkill.text = skillName; // 显示主技能名字

        skillItem.SetSkillID(hellTelvarelShiVO.skillMain);//显示主技能图标

        // skillSub must hold at least skillIndex+1 entries, and the three tabs assume three
        // entries.
        int selectSubSkillID = hellTelvarelShiVO.skillSub[skillIndex];

        //选中的子技能的显示
        SetUIData(selectSubSkillID);

        // Drops a previously chosen group when the bag no longer holds enough of that group's
        // item.
        if (!IsEnoughItem(useRateGroup))
            useRateGroup = 0;

        // IsNeedWarn evaluates GetRate with the current useRateGroup. When a warning applies, the
        // group is reset to 0, so the base rate and a grey icon are shown.
        if (IsNeedWarn())
            SetRateGroup(0);
        else
            SetRateGroup(useRateGroup);

        UpdateSP();
    }


    /// <summary>
    /// Public so a change in skill points can refresh only this label. The number is green when sp
    /// covers costSP and red when costSP is larger.
    /// </summary>
    public void UpdateSP()
    {
        string color = "[007819]";
        if (costSP > SkillDataCenter.sp)
            color = "[e61e1e]";

        labCur.text = LanUtil.getValue("[828282]현재 스킬포인트：[-]") + color + SkillDataCenter.sp;
    }


    private void UpdateRate()
    {
        float rate = GetRate();
        // The percentage is green only when it is strictly above 50. Example: 0.8 prints 80 in
        // green, and 0.5 prints 50 in the other colour.
        labRate.text = string.Format(LanUtil.getValue("[828282]성공률：[-]{0}{1}%[-]"), rate * 100 > 50 ? "[007819]" : "[3c646e]", rate * 100);
    }

    /// <summary>
    /// maxGroup is the rate group SkillConfig gives for the next level. The chosen group is
    /// subtracted from it and clamped at 0, and the result selects the rate. Example: maxGroup 3
    /// with useRateGroup 1 looks up group 2, while useRateGroup 4 gives -1, which is clamped to 0.
    /// When maxGroup is positive the rate is capped at LEVEL_UP_TOP_RATE.
    /// </summary>
    private float GetRate()
    { 
        HellTelvarelShiVO hellTelvarelShiVO = HellConfig.GetVOTelvarelShi(id);
        int selectSubSkillID = hellTelvarelShiVO.skillSub[skillIndex];

        int lvl = 0;
        SkillListVO skillListVO = null;
        if (!SkillDataCenter.skillData.TryGetValue(selectSubSkillID, out skillListVO))
        {
            Debug.LogError("No find the Skill from the server ,skillID:" + selectSubSkillID);
        }
        else
        {
            lvl = skillListVO.skillLvl;
        }

        int maxGroup = SkillConfig.GetLevelUpRateGroup(selectSubSkillID, lvl + 1, 0);
        int localGroup = (maxGroup - useRateGroup);

        localGroup = Mathf.Max(localGroup, 0);  //最小为0

        //基础 + 使用
        float rate = SkillConfig.GetLevelUpRate(localGroup);

        if (useRateGroup >= 0 && maxGroup > 0)
        {
            rate = Mathf.Min(rate, SkillConfig.LEVEL_UP_TOP_RATE);
        }

        return rate;
    }


    //通过参数 0,1,2,3更改 成功率和图标的显示
    public void SetRateGroup(int group)
    {
        useRateGroup = group;
        UpdateRate();
        UpdateItemImg();
    }

    private void UpdateItemImg()
    {
        // With no level row for lvl+1 (max level) the icon is hidden.
        if (!HasRateItem())
        {
            img.gameObject.SetActive(false);
        }
        else
        {
            // The icon's visibility follows the level-up button, so it also disappears at max
            // level.
            img.gameObject.SetActive(btnLevelUp.gameObject.activeSelf); //和界面“使用”，显示状态相同

            HellTelvarelShiVO hellTelvarelShiVO = HellConfig.GetVOTelvarelShi(id);
            int selectSubSkillID = hellTelvarelShiVO.skillSub[skillIndex];

            int lvl = 0;
            SkillListVO skillListVO = null;
            if (!SkillDataCenter.skillData.TryGetValue(selectSubSkillID, out skillListVO))
            {
                Debug.LogError("No find the Skill from the server ,skillID:" + selectSubSkillID);
            }
            else
            {
                lvl = skillListVO.skillLvl;
            }

            string[] items = new string[] { "4130020010001", "4130030010001", "4130040010001", "4130050010001" };

            // Groups 1 to 4 map to array entries 0 to 3, and group 0 is clamped to entry 0 but
            // drawn grey. Example: group 3 shows the third entry. The group must stay within 0 to
            // 4 for this four-entry table.
            int groupVal = useRateGroup - 1; // 转换为 items 索引
            groupVal = Mathf.Max(0, groupVal);

            img.Value = MoreUtil.PackVo(items[groupVal]);
            img.setGray(useRateGroup == 0);
        }
    }



    /// <summary>
    /// Only stores the id and does not redraw. UpdateData is what reads it.
    /// </summary>
    public void SetData(int id)
    {
        this.id = id;
    }
     



    /// <summary>
    /// Shows a notice when the next level already has the top rate. Otherwise it sends the list of
    /// rate items for level lvl+1 with menuOpen, to open HellRateWindow.
    /// </summary>
    private void onClickRate(GameObject go)
    {
        HellTelvarelShiVO hellTelvarelShiVO = HellConfig.GetVOTelvarelShi(id);
        int selectSubSkillID = hellTelvarelShiVO.skillSub[skillIndex];

        int lvl = 0;
        SkillListVO skillListVO = null;
        if (!SkillDataCenter.skillData.TryGetValue(selectSubSkillID, out skillListVO))
        {
            Debug.LogError("No find the Skill from the server ,skillID:" + selectSubSkillID);
        }
        else
        {
            lvl = skillListVO.skillLvl;
        }

        if (SkillConfig.IsTopLevelUpRate(selectSubSkillID, lvl + 1))
        {
            OperateAlert.getInstance().show(LanUtil.getValue("성공률 최대 달성"));
            return;
        }

        List<SkillRateVO> vos = SkillConfig.GetLevelUpRateItem(selectSubSkillID, lvl + 1);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellRateWindow",0,0,null,vos));
    }


    /// <summary>
    /// 按钮升级
    /// </summary>
    private void OnClickLevelUp(GameObject go)
    {
        // On the warning path the request waits until the player confirms in WarnWindow, and the
        // confirmation calls CommitBack.
        if (IsNeedWarn())
        {
            WarnWindow.Show(GetRateWarnContent(), CommitBack); 
        } 
        else
        {
            CommitSkillLevelUp();
        }
    }
    
    /// <summary>
    /// Sends sHellSkillUp with the main skill id, the 1-based sub-skill index (tab 0 sends 1) and
    /// the current rate group.
    /// </summary>
    private void CommitSkillLevelUp()
    {
        HellTelvarelShiVO HellTelvarelShiVO = HellConfig.GetVOTelvarelShi(id);
        var vo = new msg.AddSkillLv();
        vo.mainSkillId = HellTelvarelShiVO.skillMain;
        vo.index = skillIndex + 1;
        vo.group = useRateGroup;

        AppFacade.getInstance().SendNotification("sHellSkillUp", vo);
    }

    /// <summary>
    /// After sending the confirmed request, it checks the warning again with the unchanged state.
    /// It shows the dialog again if the warning still applies, and otherwise opens HellRateWindow
    /// with 2 as the third parameter.
    /// </summary>
    private void CommitBack(UIEvent evt)
    {
        CommitSkillLevelUp();

        if (IsNeedWarn())
        {
            //第二次使用道具后，继续提示
            string content = GetRateWarnContent();
            WarnWindow.Show(GetRateWarnContent(), CommitBack);
        }
        else //判定道具列表中，是否有道具，如无道具，则弹窗，是否补齐 
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellRateWindow", 0,2));
        } 
    }


    /// <summary>
    /// Walks the rate items for the next level from last to first. Among the items the bag holds
    /// enough of, it keeps the group with the highest addRate, and returns 0 if none qualifies.
    /// Because of the &gt;= test, a tie goes to the earlier list entry. Example: group 1 at +10%
    /// and group 2 at +20%, both affordable, gives 2.
    /// </summary>
    private int GetInstUseGroup()
    {
        int ret = 0;
        //判断累计概率，最高使用
        HellTelvarelShiVO HellTelvarelShiVO = HellConfig.GetVOTelvarelShi(id);
        int selectSubSkillID = HellTelvarelShiVO.skillSub[skillIndex];
        
        int lvl = SkillDataCenter.skillData[selectSubSkillID].skillLvl;

        float rateMax = 0; 
        List<SkillRateVO> vos = SkillConfig.GetLevelUpRateItem(selectSubSkillID, lvl + 1);
        for (int i = vos.Count - 1; i >= 0; i--)
        {
            SkillRateVO skillRateVO = vos[i];


            long numItem = PackListUtil.getInstance().getDragInfoVO(skillRateVO.id, true).counts;
            if (numItem >= skillRateVO.count)
            {
                if (skillRateVO.addRate >= rateMax)
                {
                    rateMax = skillRateVO.addRate;
                    ret = skillRateVO.group;
                }
            }
        }

        return ret;
    }
    
    
    /// <summary>
    /// True when some rate item for the next level has this group and the bag holds at least its
    /// required count. Otherwise false.
    /// </summary>
    public bool IsEnoughItem(int group)
    {
        HellTelvarelShiVO HellTelvarelShiVO = HellConfig.GetVOTelvarelShi(id);
        int selectSubSkillID = HellTelvarelShiVO.skillSub[skillIndex];
        int lvl = SkillDataCenter.skillData[selectSubSkillID].skillLvl;
        List<SkillRateVO> vos = SkillConfig.GetLevelUpRateItem(selectSubSkillID, lvl + 1);
        for (int i = vos.Count - 1; i >= 0; i--)
        {
            SkillRateVO skillRateVO = vos[i];

            if (skillRateVO.group != group)
                continue;

            long numItem = PackListUtil.getInstance().getDragInfoVO(skillRateVO.id, true).counts;
            if (numItem >= skillRateVO.count)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 类似“成长成功率警告弹窗”
    /// </summary>
    private string GetRateWarnContent()
    {
        // The recommended item is entry maxGroup-2 of the next level's rate list, clamped to 0.
        // Example: maxGroup 3 recommends entry 1, while maxGroup 1 or 0 recommends entry 0. The
        // text shows the current rate as a percentage, followed by the item name and its required
        // count.
        float rate = GetRate();
        HellTelvarelShiVO HellTelvarelShiVO = HellConfig.GetVOTelvarelShi(id);
        int selectSubSkillID = HellTelvarelShiVO.skillSub[skillIndex];
        int lvl = SkillDataCenter.skillData[selectSubSkillID].skillLvl;
        int maxGroup = SkillConfig.GetLevelUpRateGroup(selectSubSkillID, lvl + 1, 0);
        int removeIndex = maxGroup - 2;

        removeIndex = Mathf.Max(0, removeIndex);//最小为0

        List<SkillRateVO> vos = SkillConfig.GetLevelUpRateItem(selectSubSkillID, lvl + 1);
        string itemName = ToolUtil.getItemNameWithColor(MoreUtil.PackVo(vos[removeIndex].id));

        string content = string.Format(LanUtil.getValue("[3c646e]현재Lv 성공률에서[-][e61e1e]{0}%[-][3c646e],연이어 승급시 실패할 수 있습니다. 계속하시겟습니까?\n\n\n\n추천：[-][32a0fa]{1}[-][3c646e]×{2},성공률 상승~80%[-]"), rate * 100, itemName, vos[removeIndex].count);

        return content;
    }

    /// <summary>
    /// 当前状态，是否需要警告，是否有成功率+道具可用
    /// </summary>
    private bool IsNeedWarn()
    {
        float rate = GetRate();  //当前总共概率

        // A warning applies only when the rate is below LEVEL_UP_TOP_RATE and a level row exists
        // for lvl+1.
        return rate < SkillConfig.LEVEL_UP_TOP_RATE && HasRateItem();
    }

    /// <summary>
    /// Checks no bag items. It only tests whether getLevelConfigItem returns a row for level lvl+1.
    /// </summary>
    private bool HasRateItem()
    {
        HellTelvarelShiVO HellTelvarelShiVO = HellConfig.GetVOTelvarelShi(id);
        int lvl = 0;
        int selectSubSkillID = HellTelvarelShiVO.skillSub[skillIndex];
        SkillListVO skillListVO = null;
        if (!SkillDataCenter.skillData.TryGetValue(selectSubSkillID, out skillListVO))
        {
            Debug.LogError("No find the Skill from the server ,skillID:" + selectSubSkillID);
        }
        else
        {
            lvl = skillListVO.skillLvl;
        }
        var item = SkillConfig.getLevelConfigItem(selectSubSkillID, lvl + 1);

        if (item == null)
            return false;
        
        return true;
    }
}
