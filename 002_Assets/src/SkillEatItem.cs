/*
 * One cell of the devouring list, holding a skill icon, current and remaining experience, and
 * either a checkbox or a lock image. setData draws a real skill when skill_id is nonzero and
 * blanks the cell for the padding placeholders. EatWindow reads the public data, item and checkBox
 * fields to collect picks and to place the flying effects.
 */
using System.Collections.Generic;
using Proto;
using UnityEngine;

namespace AssemblyCSharp {
//技能吞噬每一项
public class SkillEatItem : DragListCell {
  private UISprite cellBg;
  public PetSkillCell item;
  private UILabel currentExpLabel;
  private UILabel nextExpLabel;
  public CheckBox checkBox;
  private UIAtlasSimpleBg lockImg;
  public ProtoBeastSkill data;
  public int maxLvl;

    /// <summary>
    /// Cleans the lock image before the base cleanup runs.
    /// </summary>
    public override void clean() {
      if(lockImg!=null){
        lockImg.Clean();
      }
      base.clean();
    }

  /// <summary>
  /// Checkbox and lock share the position (335,-50) and start hidden; setData shows one of them for
  /// a real skill and neither for a placeholder.
  /// </summary>
  protected override void createChildren() {
    base.createChildren();
    if (cellBg == null) {
      cellBg = UICreate.createUISprite(gameObject, "cellbg1", 180, -50);
      cellBg.SetDimensions(360, 100);
    }
    GameObject vipSprite = UICreate.createGameObject(gameObject, 0, 0, 0);
    item = vipSprite.AddComponent<PetSkillCell>();
    item.transform.localPosition = new Vector3(50, -50);

    // An 85x85 collider lets clicks on the icon reach onAllClick.
    BoxCollider coll = item.gameObject.AddComponent<BoxCollider>();
    coll.size = new Vector3(85, 85, 0);
    UIEventListener uigo = UIEventListener.Get(item.gameObject);
    uigo.onClick = onAllClick;

    if(currentExpLabel==null){
      currentExpLabel = UICreate.createBlackLabel(gameObject, "", 110, -35, 100, 30, 20);
    }

    if (nextExpLabel == null) {
      nextExpLabel = UICreate.createLabel(gameObject, "", 110, -65, 100, 30, 20);
    }

    //能否吞噬的选择框
    if (checkBox == null) {
      checkBox = UICreate.createCheckBox(gameObject, "",335,-50);
      checkBox.gameObject.SetActive(false);
    }

    //锁状态
    if(lockImg==null){
      lockImg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("pet", "eatLock"),335,-50,35,52,0);
      lockImg.setDepth(1);
      lockImg.gameObject.SetActive(false);
    }

  }

  public void onAllClick(GameObject go) {
  }

  /// <summary>
  /// The level cap and remaining experience are computed the same way as in SkillEatInfo.setUI.
  /// </summary>
  protected override void setData(object data) {
    this.data = data as ProtoBeastSkill;
    ProtoBeastSkill pb = data as ProtoBeastSkill;
    if (pb.skill_id != 0) {
      item.setData(pb);
      Dictionary<string ,object>skillConfig = MountEvolutionConfig.getSkillConfig();
      currentExpLabel.text = LanUtil.getValue("105480") +petUtils.countCurrentExp(pb.skill_id,pb.skill_level,pb.cur_exp);

      //满级进度
      maxLvl = (JsonUtil.getMiniObject(skillConfig, pb.skill_id + ".use_lvl") as List<object>).Count;
      if (pb.skill_level < maxLvl) {
        nextExpLabel.text = LanUtil.getValue("105479") +(JsonUtil.getInt(skillConfig, pb.skill_id + ".update."+ pb.skill_level) - pb.cur_exp);
      }
      else {
        nextExpLabel.text = "";
      }

      //已锁定时显示锁，未锁定时显示可吞噬状态选择框
      if(pb.lock_state ==1){
        lockImg.gameObject.SetActive(true);
        checkBox.gameObject.SetActive(false);
      }
      else{
        lockImg.gameObject.SetActive(false);
        checkBox.gameObject.SetActive(true);
      }
    }
    else {
      // Placeholder: the labels are cleared, both controls are hidden and the icon is reset to its
      // empty background.
      currentExpLabel.text = "";
      nextExpLabel.text = "";
      checkBox.gameObject.SetActive(false);
      lockImg.gameObject.SetActive(false);
      item.resetData("hangBtnNormal");
    }
  }
}
}
