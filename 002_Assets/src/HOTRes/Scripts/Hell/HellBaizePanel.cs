/*
 * Shows four Baize rows from HellManager.dataBaize. An unfinished row shows its grade name; a
 * finished row shows rank name and score and gets a wear/remove button. OnClickWear keeps the
 * pending request in wearVO and sends sHellBaizeWear. UpdateWear runs on start and, per its doc,
 * again after rHellBaizeWear; it applies wearVO.opt to the matching HellBaizeVO, clears wearVO and
 * refreshes the red point before redrawing. Row backgrounds and buttons are named by their index,
 * and the click handlers parse that name back into a list position.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 白泽护主: 四个赛季的白泽 (等级名, 积分, 状态); 已完成的赛季可佩戴或卸下 (最多佩戴两个);
/// 点击一行打开该赛季的白泽窗口
/// </summary>
public class HellBaizePanel : BasePanel
{
    private List<UILabel> labels = new List<UILabel>();
    private List<UISprite> wearBtns = new List<UISprite>();
    private List<UILabel> wearLabels = new List<UILabel>();
    private HellBaizeWearVO wearVO;     // 等服务器回应的佩戴请求

    protected override void OnStart()
    {
        name = "HellBaizePanel";
        UpdateWear();
    }

    private void initUI()
    {
        for (int i = 0; i < 4; i++)
        {
            // Rows step 120 units downward from y 150, so row 0 sits at 150 and row 3 at -210.
            UISprite bg = UICreate.createUISprite(gameObject, "board3_1", 270, 150 - i * 120, OnClickRow);
            bg.SetDimensions(584, 112);
            bg.depth = -2;
            bg.name = i.ToString();
            UILabel lab = UICreate.createLabel(bg.gameObject, "", -100, 0, 360, 60, 22);
            lab.effectStyle = UILabel.Effect.None;
            labels.Add(lab);
            UISprite btn = UICreate.createUISprite(bg.gameObject, "btn3", 200, 0, OnClickWear);
            btn.SetDimensions(120, 50);
            btn.name = i.ToString();
            wearBtns.Add(btn);
            wearLabels.Add(UICreate.createLabelType(btn.gameObject, "", 106024, 0, 0, 1, 1, 22));
        }
    }

    /// <summary>
    /// 佩戴成功后 (rHellBaizeWear) 记下新的佩戴状态并刷新
    /// </summary>
    public void UpdateWear()
    {
        if (wearVO != null)
        {
            HellBaizeVO worn = HellManager.GetInstance().GetBaizeVO(wearVO.seasonId);
            if (worn != null) worn.isWear = wearVO.opt;
            wearVO = null;
            HellManager.GetInstance().UpdateRedPoint();
        }
        List<HellBaizeVO> list = HellManager.GetInstance().dataBaize;
        if (list == null) return;
        // The widgets are built lazily on the first call that finds data, so a null list before
        // then leaves the panel empty.
        if (labels.Count == 0) initUI();
        for (int i = 0; i < labels.Count; i++)
        {
            // Rows past the end of the list are blanked: with three entries, row 3 gets empty text
            // and a hidden button.
            HellBaizeVO vo = i < list.Count ? list[i] : null;
            bool finish = vo != null && vo.state == HellState.FINISH;
            labels[i].text = vo == null ? "" : finish ? vo.rankVO.name + "  " + vo.score : vo.gradeName;
            wearBtns[i].gameObject.SetActive(finish);
            wearLabels[i].text = finish && vo.isWear == 1 ? LanUtil.getValue("해제") : LanUtil.getValue("착용");
        }
    }

    void OnClickRow(GameObject go)
    {
        List<HellBaizeVO> list = HellManager.GetInstance().dataBaize;
        int i = int.Parse(go.name);
        if (list != null && i < list.Count)
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellBaizeWindow", 0, 0, null, list[i].seasonId));
    }

    void OnClickWear(GameObject go)
    {
        HellBaizeVO vo = HellManager.GetInstance().dataBaize[int.Parse(go.name)];
        // Taking one off is always sent; only putting one on is gated by CanWearBaize.
        if (vo.isWear == 0 && !HellManager.GetInstance().CanWearBaize())
            return;
        wearVO = new HellBaizeWearVO();
        wearVO.seasonId = vo.seasonId;
        wearVO.opt = vo.isWear == 1 ? 0 : 1;
        AppFacade.getInstance().SendNotification("sHellBaizeWear", wearVO);
    }
}
