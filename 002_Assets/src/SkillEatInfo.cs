/*
 * Left-hand detail panel of the devouring screen, showing the fed skill's icon, effect text,
 * current experience and the experience still needed for the next level, plus a select-all
 * checkbox and the devour button. Both controls only send notifications: eatCheckAll with the
 * checkbox state, and eatSelectedSkill on click. setData stores the skill, and setUI draws it 0.1
 * seconds later through Invoke, reading the skill config by skill_id.
 */
using System.Collections.Generic;
using Proto;
using UnityEngine;

namespace AssemblyCSharp {
//技能吞噬界面左侧详细信息
public class SkillEatInfo : MonoBehaviour {
  private UILabel descLabel;
  public PetSkillItem skillItem;
  private UILabel currentExpLabel;
  private UILabel nextExpLabel;

  private CheckBox checkAllBox;
  private Button eatBtn;
  private PetSkillInfoVO data;
  /// <summary>
  /// Level cap, taken as the number of entries in the skill's use_lvl config list.
  /// </summary>
  public int maxLvl;
  /// <summary>
  /// Each widget is created only while still null; the skill icon sits at (100,-120).
  /// </summary>
  void Start() {
    GameObject vipSprite = UICreate.createGameObject(gameObject, 0, 0, 0);
    skillItem = vipSprite.AddComponent<PetSkillItem>();
    vipSprite.transform.localPosition = new Vector3(100, -120, 0);

    if (descLabel == null) {
      descLabel = UICreate.createBlackLabel(gameObject, "", 160, -105, 100, 30, 20);
      descLabel.name = "descLabel";
      descLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
      descLabel.SetDimensions(400, 36);
      descLabel.depth = 1;
    }

    if(currentExpLabel==null){
      currentExpLabel = UICreate.createBlackLabel(gameObject, "", 160, -140, 100, 30, 20);
      currentExpLabel.name = "currentExpLabel";
      currentExpLabel.depth = 1;
    }

    if (nextExpLabel == null) {
      nextExpLabel = UICreate.createBlackLabel(gameObject, "", 350, -140, 100, 30, 20);
      nextExpLabel.name = "nextExpLabel";
      nextExpLabel.depth = 1;
    }

    if (eatBtn == null) {
      eatBtn = UICreate.createButton(gameObject, "", 700, -160, 104,52, 28);
      eatBtn.onClick = onEatClick;
      eatBtn.name = "eatBtn";
      eatBtn.setText(LanUtil.getValue("105483"));
      eatBtn.setDepth(1);
    }

    if (checkAllBox == null) {
      checkAllBox = UICreate.createCheckBox(gameObject, LanUtil.getValue("105484"), 670,-100);
      checkAllBox.onClick = checkAll;
    }
  }

  //全选按钮响应函数
  public void checkAll(GameObject go) {
    // Forwards the checkbox's current state as the notification body.
    if (checkAllBox.Selected) {
      AppFacade.getInstance().SendNotification("eatCheckAll", true);
    }
    else {
      AppFacade.getInstance().SendNotification("eatCheckAll", false);
    }
  }

  public void setData(PetSkillInfoVO vo) {
    data = vo;
    //延迟调用的原因：EatWindow窗口创建时需要将EatUtil类中的selectSkillVo赋值
    Invoke("setUI", 0.1f);
  }

  /// <summary>
  /// value and value2 are per-level lists indexed by skill_level - 1, so level 1 reads element 0,
  /// and remark is the format string. When value2 has entries, both values fill the format;
  /// otherwise only value does.
  /// </summary>
  public void setUI() {
    skillItem.setNameAndLvl(data.petskillInfo);
    skillItem.setBG("hangBtnNormal1");

    Dictionary<string ,object>skillConfig = MountEvolutionConfig.getSkillConfig();
    List<object> effect = JsonUtil.getMiniObject(skillConfig, data.petskillInfo.skill_id + ".value") as List<object>;
    List<object> effect2 = JsonUtil.getMiniObject(skillConfig, data.petskillInfo.skill_id + ".value2") as List<object>;
    if (effect2.Count > 0) {
      descLabel.text = string.Format(JsonUtil.getString(skillConfig, data.petskillInfo.skill_id + ".remark"), effect[data.petskillInfo.skill_level - 1], effect2[data.petskillInfo.skill_level - 1]);
    }
    else {
      descLabel.text = string.Format(JsonUtil.getString(skillConfig, data.petskillInfo.skill_id + ".remark"), effect[data.petskillInfo.skill_level - 1]);
    }

    // Current experience shown is whatever petUtils.countCurrentExp derives from id, level and
    // cur_exp.
    currentExpLabel.text = LanUtil.getValue("105480") +petUtils.countCurrentExp(data.petskillInfo.skill_id,data.petskillInfo.skill_level,data.petskillInfo.cur_exp);

    //满级进度
    maxLvl = (JsonUtil.getMiniObject(skillConfig, data.petskillInfo.skill_id + ".use_lvl") as List<object>).Count;
    //满级时隐藏下一级所需要的经验字段
    if (data.petskillInfo.skill_level < maxLvl) {
      nextExpLabel.text = LanUtil.getValue("105479") +(JsonUtil.getInt(skillConfig, data.petskillInfo.skill_id + ".update."+ data.petskillInfo.skill_level) - data.petskillInfo.cur_exp);
    }
    else {
      //满级时将下一级经验的显示隐藏
      nextExpLabel.text = "";
    }
  }
  #region 事件监听
  void onEatClick(GameObject go) {
    AppFacade.getInstance().SendNotification("eatSelectedSkill");
  }
  #endregion
}
}
