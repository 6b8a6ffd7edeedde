/*
 * Pooled floating label showing skill points gained (expAddVO.sp), animated by the same "exp"
 * tween config as ExpEffect. Show stores its data and, once Start has built the label, renders it
 * and schedules returnPool 4 seconds later, which hands the component back to UIPool and resets
 * alpha to 1.
 */
using UnityEngine;
using System;

/// <summary>
/// 特效努力技能书目
/// </summary>
public class SkillPointEffect : MonoBehaviour {
  bool isCreated = false;

  UILabel labSp;

  ExpAddVO expAddVO;
  TweenPosition twPos;

  private UIWidget wid;
  void Start() {
    labSp = UICreate.createLabelType(gameObject, "", 101, 0, 0, 1, 1, 18);
    UICreate.addlabelShadow(labSp);
    wid = gameObject.AddComponent<UIWidget>();


    isCreated = true;
    if (expAddVO != null) Show(expAddVO);
  }

  public void Show(ExpAddVO expAddVO) {
    this.expAddVO = expAddVO;
    if (!isCreated) return;

    InitUI();
    doEffect(gameObject);
    Invoke("returnPool", 4);
  }

  public void OnDestroy() {
  }

  public void OnEnable() {
  }

  public void returnPool() {
    UIPool.returnMono(this);
    setAlpha(1);
  }

  void InitUI() {
    // The text stays empty when sp is zero or negative.
    String text = "";
    if (expAddVO.sp > 0)
      text += String.Format(LanUtil.getValue(LanUtil.getValue(310246)), expAddVO.sp);

    labSp.text = text;
  }

  public void OnDisable() {

  }

  public void doEffect(GameObject numImg) {

    object config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "exp");
    TweenEffectUtil.addNewTween(numImg.gameObject, config);
  }

  public void setAlpha(float a) {
    if (wid == null) return;
    wid.alpha = a;
  }
}
