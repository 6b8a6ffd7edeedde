/*
 * Pooled floating label that shows experience gained, with an optional percentage bonus, animated
 * by the shared "exp" tween config. Show may be called before Start: it stores its arguments, and
 * Start replays them once the label exists. Each display schedules returnPool 4 seconds later,
 * which hands the component back to UIPool and restores full alpha.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using AssemblyCSharp;

/// <summary>
/// 特效努力经验
/// </summary>
public class ExpEffect : MonoBehaviour {
  /// <summary>
  /// Set at the end of Start; until then, Show only stores its arguments.
  /// </summary>
  bool isCreated = false;

  UILabel labExp;

  ExpAddVO expAddVO;
  TweenPosition twPos;
  int x;

  private static Dictionary<string, object> config = null;

  private UIWidget wid;
  void Start() {
    labExp = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 18);
    labExp.applyGradient = true;
    labExp.gradientTop = new Color32(230, 255, 120, 255);
    labExp.gradientBottom = new Color32(130, 230, 0, 255);

    labExp.effectStyle = UILabel.Effect.Outline;
    labExp.effectDistance = new Vector2(1, 1);
    labExp.effectColor = new Color32(130, 230, 0, 255);
    UICreate.addlabelShadow(labExp);
    wid = gameObject.AddComponent<UIWidget>();


    isCreated = true;
    if (expAddVO != null) Show(expAddVO, x);
  }

  public void Show(ExpAddVO expAddVO, int x = 0) {
    this.expAddVO = expAddVO;
    this.x = x;
    if (!isCreated) return;

    InitUI();
    doEffect(gameObject);
    // Cancelling the pending call first means a reused instance that is shown again gets a full 4
    // seconds instead of being returned by the earlier timer.
    CancelInvoke("returnPool");
    Invoke("returnPool", 4);
  }

    private void LoadExpEffectComplete(LoadParam param){
          int quility = (int)param.customParam;
    }

  public void OnDestroy() {
  }

  public void OnEnable() {
  }

  //结束后 回池
  public void returnPool() {
    UIPool.returnMono(this);
    setAlpha(1);
  }

  void InitUI() {
    String text = String.Format(LanUtil.getValue(LanUtil.getValue(310245)), expAddVO.exp);
    // The suffix is added only when ratio > 0; {1:0%} formats the ratio as a whole percentage, so
    // 0.25 gives 25%.
    if (expAddVO.ratio > 0)
      text = string.Format(LanUtil.getValue("{0} (+{1:0%})"), text, expAddVO.ratio);
    labExp.text = text;
  }

  public void OnDisable() {

  }

  public void doEffect(GameObject numImg) {
    object config = JsonUtil.getMiniObject(TweenEffectUtil.getConfig(), "exp");
    TweenEffectUtil.addNewTween(numImg.gameObject, config);
  }

  public void setAlpha(float a) {
    // Does nothing until Start has added the widget.
    if (wid == null) return;
    wid.alpha = a;

  }

}
