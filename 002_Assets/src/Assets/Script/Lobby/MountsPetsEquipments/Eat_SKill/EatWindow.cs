/*
 * Builds the pet skill-devouring screen, with a detail panel (SkillEatInfo) for the skill being
 * fed and a horizontal drag list of six candidate cells (SkillEatItem) filled from
 * EatUtil.listSkill. State is shared through static EatUtil fields. eatSkill copies the checked,
 * unlocked cells into EatUtil.selectSkillList and sends an sEatPetSkill notification, resetEatItem
 * removes those same skills from EatUtil.listSkill and rebuilds the list, and updateCurSkill
 * redraws the panel. Each devoured skill loads an effect chosen by its quality, which then flies
 * to the panel's skill icon. EatMediator is registered at start and removed in destroy.
 */
using System.Collections;
using System.Collections.Generic;
using Proto;
using UnityEngine;

// 吃技能 主界面
namespace AssemblyCSharp {
  public class EatWindow : Window {
    private EatMediator mediator;
    private SkillEatInfo skillEatInfo;
    private DragList dragList;

    private PetSkillFuseVO currentSkillVo;
    private UISprite winBg;
    private UISprite closeBtn;

    //获得异兽点的特效
    private GameObject EffectObject;

    //缓存加载获得异兽点的特效
    private List<string> effectNameList = new List<string>(){
      "huoDeTelvarelYan","huoDe_bluePoint","huoDeZiYuan",
      "huoDe_OrangePoint","huoDe_redPoint",
    };

    //技能吞噬图片缓存
    public static List<int> skillList;
    /// <summary>
    /// Asset name that loadSkillEffectComplete loads from the bundle. Several loads can be pending
    /// at once, so each load callback writes its own captured name back here just before the
    /// handler reads it.
    /// </summary>
    private string skillEffectName;

    /// <summary>
    /// Resets the static skillList, sizes and builds the UI, then registers the mediator, so
    /// dragList and skillEatInfo already exist once the mediator is registered.
    /// </summary>
    protected override void OnStart() {
      skillList = new List<int>();
      setSize(1000, 570);
      gameObject.name = "EatWindow";
      initUI();
      mediator = new EatMediator(this);
      AppFacade.getInstance().RegisterMediator(mediator);
    }

    protected void initUI() {
      // The default close button is hidden and replaced by a sprite under frameGo; its scale and
      // position are set again after reparenting.
      btnClose.gameObject.SetActive(false);

      //关闭按钮
      closeBtn = UICreate.createUISprite(gameObject, "skip_bg2", 803, -53, onCloseBtnClick);
      closeBtn.transform.parent = frameGo.transform;
      closeBtn.gameObject.transform.localScale = new Vector3(1, 1, 1);
      closeBtn.transform.localPosition = new Vector3(803, -53, 0);
      closeBtn.SetDimensions(90, 90);
      closeBtn.depth = 2;

      // The panel takes its skill from EatUtil.selectSkillVo; SkillEatInfo.setData draws it 0.1
      // seconds later.
      GameObject skillInfo = new GameObject();
      skillEatInfo = skillInfo.AddComponent<SkillEatInfo>();
      skillInfo.name = "skillEatInfo";
      skillInfo.transform.parent = gameObject.transform;
      skillInfo.transform.localScale = Vector3.one;
      skillEatInfo.setData(EatUtil.selectSkillVo);

      // The background and the list are built only while still null.
      if (winBg == null) {
        winBg = UICreate.createUISprite(gameObject, "defaultBaseboard3", 410, -290);
        winBg.SetDimensions(747, 433);
        UISprite cutLine = UICreate.createUISprite(gameObject, "cutoffRule2", 405, -188);
        cutLine.SetDimensions(720, 2);
        cutLine.depth = 1;
      }

      if (dragList == null) {
        dragList = new DragList(gameObject, new Vector4(360, -152, 740, 306), DragList.Horizontal, "dragList");
        dragList.setCell<SkillEatItem>(100, 360, 2);
        dragList.setLocation(45, -195);
        dragList.setBarLocation(765, -345);
        dragList.depth = getParentDepth() + 1;
      }

      Hashtable hs = new Hashtable();
      List<object> list = new List<object>();
      // Always fills exactly six slots: real skills from EatUtil.listSkill first, then blank
      // ProtoBeastSkill placeholders. With four skills, slots 4 and 5 are placeholders, and any
      // skill past the sixth is not shown.
      int count = EatUtil.listSkill.Count;
      for (int i = 0; i < 6; i++) {
        if (i < count) {
          list.Add(EatUtil.listSkill[i]);
          // Each shown skill id is recorded once in the static skillList, so destroy can release
          // the resources keyed by it.
          if (skillList.IndexOf(EatUtil.listSkill[i].skill_id) == -1) {
            skillList.Add(EatUtil.listSkill[i].skill_id);
          }
        }
        else {
          list.Add(new ProtoBeastSkill());
        }
      }
      // SkillComparer puts higher quality first and, within a quality, higher level first.
      list.Sort(new SkillComparer());
      dragList.setListData(list);
    }

    /// <summary>
    /// 单选框是否被选中
    /// </summary>
    /// <param name="status"></param>
    public void setCheckStatus(bool status) {
      // Sets every cell's checkbox, including the hidden ones; eatSkill ignores those because it
      // also tests activeSelf and lock_state.
      int count = dragList.list.cellList.Count;
      for (int i = 0; i < count; i++) {
        (dragList.list.cellList[i] as SkillEatItem).checkBox.Selected = status;
      }
    }

    //关闭按钮点击响应函数
    public void onCloseBtnClick(GameObject go) {
      destroy();
    }

    /// <summary>
    /// 异兽技能吞噬
    /// </summary>
    public void eatSkill() {
      int itemCount = dragList.list.cellList.Count;
      List<int> idList = new List<int>();//待吞噬的技能书id集合
      // Cleared first so the list holds only this round's picks, which playEffect and resetEatItem
      // later read.
      EatUtil.selectSkillList.Clear();

      for (int i = 0; i < itemCount; i++) {
        SkillEatItem item = dragList.list.cellList[i] as SkillEatItem;
        // A cell counts only if its checkbox is visible, ticked and lock_state is 0; the server
        // receives skill_index, not skill_id.
        if (item.checkBox.gameObject.activeSelf && item.checkBox.Selected && item.data.lock_state==0) {
          idList.Add(item.data.skill_index);
          EatUtil.selectSkillList.Add(item.data);

          //播放技能吞噬的效果
          int index = item.data.quality - 1;
          skillEffectName = effectNameList[index];
          // A local copy lets each lambda capture its own name, even though skillEffectName is
          // overwritten on every pass of the loop.
          string effectName = skillEffectName;
          LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(effectName,"effects/petMount"), (LoadParam p) => { skillEffectName = effectName; loadSkillEffectComplete(p); }, item.item.gameObject, null, null, 2);
        }
      }

      //吞噬技能       
      if (idList.Count > 0) {
        Hashtable parameter = new Hashtable();
        parameter["beast_id"] = MountAndPetDataCenter.currentSelectPet;//id
        parameter["combine_index"] = EatUtil.selectSkillVo.petskillInfo.skill_index;
        parameter["combined_index"] = idList;
        AppFacade.getInstance().SendNotification("sEatPetSkill", parameter);
      }
      else {
        OperateAlert.getInstance().show(LanUtil.getValue("105492"));
      }
    }

    ///<summary>
    ///播放吞噬技能升级的特效
    ///</summary>
    public void playEffect() {
      // Replays one effect per skill in selectSkillList, passing no start object, with the same
      // name-capture pattern as eatSkill.
      int count = EatUtil.selectSkillList.Count;
     for(int i=0;i<count;i++){
       ProtoBeastSkill pb = EatUtil.selectSkillList[i];
       int index = pb.quality - 1;
       skillEffectName = effectNameList[index];
       string effectName = skillEffectName;
       LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(effectName,"effects/petMount"), (LoadParam p) => { skillEffectName = effectName; loadSkillEffectComplete(p); }, null, null, null, 2);
     }
    }

    public void updateCurSkill() {
      skillEatInfo.setData(EatUtil.selectSkillVo);
    }

    //技能吞噬特效加载完成响应
    private void loadSkillEffectComplete(LoadParam param) {
      // Instantiates the named asset under this window at scale 10, with a VipItemFly component.
      // Then it tweens the asset over 3 seconds in local space to the panel's skill icon and calls
      // SwithOutEnd when done.
      GameObject effectParam = param.customParam as GameObject;

      GameObject obj = Instantiate(param.assetbundle.Load(skillEffectName), transform.localPosition, Quaternion.identity) as GameObject;
      obj.transform.parent = gameObject.transform;
      obj.transform.localScale = new Vector3(10, 10, 10);
      obj.AddComponent<VipItemFly>();
      obj.name = "effectParam";

      if (effectParam != null) {
        // The start point is the source object's local position plus its parent's, shifted by (45,
        // -200, -100); for example, a cell at (0,0,0) under a parent at (100,-50,0) starts at
        // (145,-250,-100).
        obj.transform.localPosition = effectParam.gameObject.transform.localPosition + effectParam.gameObject.transform.parent.localPosition + new Vector3(45, -200, -100);
      }

      iTween.MoveTo(obj, iTween.Hash("position", skillEatInfo.skillItem.gameObject.transform.localPosition, "time", 3, "islocal", true, "oncomplete", "SwithOutEnd"));
    }

    /// <summary>
    /// 重置吞噬技能书收到的结果
    /// </summary>
    public void resetEatItem() {
      // Removes the devoured skills from EatUtil.listSkill by reference, rebuilds the six slots as
      // initUI does (without adding to skillList), then unticks every cell.
      int count = EatUtil.selectSkillList.Count;
      for (int i = 0; i < count; i++) {
        ProtoBeastSkill pb = EatUtil.selectSkillList[i];
        EatUtil.listSkill.Remove(pb);
      }

      Hashtable hs = new Hashtable();
      List<object> list = new List<object>();
      count = EatUtil.listSkill.Count;
      for (int i = 0; i < 6; i++) {
        if (i < count) {
          list.Add(EatUtil.listSkill[i]);
        }
        else {
          list.Add(new ProtoBeastSkill());
        }
      }
      list.Sort(new SkillComparer());
      dragList.setListData(list);

      int itemCount = dragList.list.cellList.Count;
      for (int i = 0; i < itemCount; i++) {
        SkillEatItem item = dragList.list.cellList[i] as SkillEatItem;
        item.checkBox.Selected = false;
      }
    }

    //界面销毁响应
    public override void destroy() {
      // Tear-down order: close sprite, show EatUtil.petWindow again, remove the mediator by name,
      // dispose the list, then base.destroy. After that it releases the quality effects and the
      // resources keyed by each recorded skill id, and empties the static skillList.
      if (closeBtn != null) {
        Destroy(closeBtn);
        closeBtn = null;
      }

      if (EatUtil.petWindow != null) {
        EatUtil.petWindow.SetActive(true);
      }

      AppFacade.getInstance().RemoveMediator("EatMediator");

      if (dragList != null) {
        dragList.dispose();
        dragList = null;
      }

      base.destroy();
      //释放缓存资源
      for(int i = 0,j = effectNameList.Count;i<j;i++) {
          LoadManager.getInstance().removeResource(UrlManager.ModelPath(effectNameList[i],"effects/petMount"));
      }

      for (int i = 0, j = skillList.Count; i < j; i++) {
        LoadManager.getInstance().removeResource(UrlManager.ModelPath(skillList[i].ToString(),"effects/petMount"));
      }
      skillList.Clear();
    }
  }

  /// <summary>
  /// Sorts skills by quality descending, then level descending, by comparing c2 against c1. For
  /// example, quality 4 level 1 comes before quality 3 level 9, and two quality-3 skills at levels
  /// 5 and 2 come out 5 then 2.
  /// </summary>
  public class SkillComparer : IComparer<object> {
    #region IComparer implementation
    int IComparer<object>.Compare(object compare1,object compare2) {
      ProtoBeastSkill c1 = compare1 as ProtoBeastSkill;
      ProtoBeastSkill c2 = compare2 as ProtoBeastSkill;
      // A null first argument, or a second argument that is not a ProtoBeastSkill, yields -1.
      if (compare1 == null || c2 == null) return -1;
      if (c1.quality == c2.quality) {
        return c2.skill_level.CompareTo(c1.skill_level);
      }
      else {
        return c2.quality.CompareTo(c1.quality);
      }
    }
    #endregion
  }
}
