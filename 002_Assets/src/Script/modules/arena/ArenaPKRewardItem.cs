/*
 * One row of the PK reward list, for one reward stage. setData takes the stage number and first
 * clears the objects from its previous call. It then reads the stage's rank range, rank rewards
 * and grade rewards through GameCopyManager and rebuilds the item icons. The row's stage is
 * compared with the stage of the player's current rank and with the stage of the pending rank
 * reward. That comparison decides which row is highlighted, which icons flash, which show a mark,
 * and whether a click claims a reward or opens item details.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArenaPKRewardItem : DragListCell
{
    private int stage;  //阶位
    private UILabel lblStage;   //阶位
    private UILabel lblRank;    //名次

    private List<ToolImage> lsToolRank = new List<ToolImage>();
    private List<ToolImage> lsToolStage = new List<ToolImage>();
    private List<UISprite> lsSpRankGet = new List<UISprite>();
    private List<UISprite> lsSpStageGet = new List<UISprite>();

    private UISprite sp = null;
    /// <summary>
    /// Stage of the player's current rank; the row for this stage gets the larger highlighted
    /// background.
    /// </summary>
    private int roleCurYellowStage;
    /// <summary>
    /// Stage of pkCopyInfo.rankAward; only the row for this stage can show a claimable or marked
    /// rank reward.
    /// </summary>
    private int roleCurCanGetStage;

    protected override void createChildren()
    {
        base.createChildren();
        gameObject.transform.localScale = Vector3.one;
        createUI();
        onClick = onItemClick;
    }

    private void onItemClick(GameObject go)
    {

    }

    private void createUI()
    {
        sp = UICreate.createUISprite(gameObject, "board3_1");
        sp.depth = 1;
        sp.SetDimensions(710, 106);
        lblStage = UICreate.createLabelType(sp.gameObject, "1", 107, -298, 0, 1, 1, 20);
        lblRank = UICreate.createLabelType(sp.gameObject, "1-4", 107, -154, 0, 1, 1, 20);

        lblStage.depth = lblRank.depth = 2;
    }
    /**
     * 创建物品
     */
    private ToolImage createItem(GameObject parent, string id, float x, float y, long count, bool isFlash)
    {
        // Created at the origin and then moved by setLocation; the name is set to the item id so
        // that click handlers can rebuild the item from go.name.
        ToolImage item = UICreate.create<ToolImage>(parent, 0f, 0f, 0);
        item.Value = MoreUtil.PackVo(id);
        item.cellType = PackConfig.cellClickType.NONE;
        item.setPackImageDepth(2);
        item.setLocation(x, y);
        item.setDepth(2);
        item.counts = count;
        item.name = id;
        if (isFlash)
        {
            // Flashing items get an extra effect child; onLoadEffFinish clips it and sets render
            // queue 3590 once it loads.
            UICreate.createEffect(item.gameObject, UrlManager.ModelPath("GUI_qiandao", "effects/mainUI"), 0f, 0f, 0f, onLoadEffFinish, true);
        }
        return item;
    }

    void onLoadEffFinish(GameObject go)
    {
        EffectUtil.SetClip(go);
        EffectUtil.SetRenderQueue(go.transform, 3590);
    }


    /// <summary>
    /// The mark sprites are children of the icons. After this step all four lists are empty, ready
    /// for the next setData.
    /// </summary>
    private void clearGO()
    {
        for (int i = 0; i < lsSpRankGet.Count; i++)
        {
            GameObject.Destroy(lsSpRankGet[i].gameObject);
        }
        lsSpRankGet.Clear();
        for (int i = 0; i < lsSpStageGet.Count; i++)
        {
            GameObject.Destroy(lsSpStageGet[i].gameObject);
        }
        lsSpStageGet.Clear();

        for (int i = 0; i < lsToolRank.Count; i++)
        {
            GameObject.Destroy(lsToolRank[i].gameObject);
        }
        lsToolRank.Clear();

        for (int i = 0; i < lsToolStage.Count; i++)
        {
            GameObject.Destroy(lsToolStage[i].gameObject);
        }
        lsToolStage.Clear();
    }

    protected override void setData(object data)
    {
        roleCurYellowStage = GameCopyManager.getInstance().getCurPKRewardStage(GameCopyManager.getInstance().pkCopyInfo.rank);
        roleCurCanGetStage = GameCopyManager.getInstance().getCurPKRewardStage(GameCopyManager.getInstance().pkCopyInfo.rankAward);
        clearGO();
        // data is the 1-based stage number, so config rows are read at index stage - 1; e.g. stage
        // 3 reads row 2 and shows that row's startRank-rank.
        stage = int.Parse(data.ToString());
        lblStage.text = data.ToString();
        lblRank.text = GameCopyManager.getInstance().getValueByIndexAndKey(stage - 1, "startRank").ToString() + "-" + GameCopyManager.getInstance().getValueByIndexAndKey(stage - 1, "rank").ToString();

        List<object> lsRankAward = GameCopyManager.getInstance().getValueByIndexAndKey(stage - 1, "rankAward") as List<object>;
        // A single rank reward sits at x 38; several start at -7 and are spaced 90 apart, e.g. two
        // rewards at -7 and 83.
        int rankX = lsRankAward.Count == 1 ? 38 : -7;
        for (int i = 0; i < lsRankAward.Count; i++)
        {
            // Only in the row matching roleCurCanGetStage: rankAwardState 1 makes the icons flash
            // and makes a click claim them, while state 0 shows the fuli_dui mark instead.
            lsToolRank.Add(createItem(sp.gameObject, (lsRankAward[i] as List<object>)[0].ToString(), rankX + 90 * i, 0, long.Parse((lsRankAward[i] as List<object>)[1].ToString()), isInCurCanGetStage() && GameCopyManager.getInstance().pkCopyInfo.rankAwardState == 1));
            lsToolRank[i].onClick = toGetRankReward;
            lsSpRankGet.Add(UICreate.createUISprite(lsToolRank[i].gameObject, "fuli_dui", 32, -12));
            lsSpRankGet[i].depth = 6;
            lsSpRankGet[i].gameObject.SetActive(isInCurCanGetStage() && GameCopyManager.getInstance().pkCopyInfo.rankAwardState == 0);
        }

        List<object> lsGradeAward = GameCopyManager.getInstance().getValueByIndexAndKey(stage - 1, "gradeAward") as List<object>;
        // Grade rewards use the same 90 spacing, starting at 254 for one item and 209 for more.
        int gradeX = lsGradeAward.Count == 1 ? 254 : 209;
        for (int i = 0; i < lsGradeAward.Count; i++)
        {
            // gradeAward is indexed by stage - 1. Value 2 flashes the icons and lets a click send
            // the claim, value 1 shows the mark, and other values show neither.
            lsToolStage.Add(createItem(sp.gameObject, (lsGradeAward[i] as List<object>)[0].ToString(), gradeX + 90 * i, 0, long.Parse((lsGradeAward[i] as List<object>)[1].ToString()), GameCopyManager.getInstance().pkCopyInfo.gradeAward[stage - 1] == 2));
            lsToolStage[i].onClick = toGetStageReward;
            lsSpStageGet.Add(UICreate.createUISprite(lsToolStage[i].gameObject, "fuli_dui", 32, -12));
            lsSpStageGet[i].depth = 6;
            lsSpStageGet[i].gameObject.SetActive(GameCopyManager.getInstance().pkCopyInfo.gradeAward[stage - 1] == 1);
        }
        if (isInCurYellowStage())
        {
            sp.atlas = MyUISettings.atlas4;
            sp.spriteName = "board4_3";
            sp.SetDimensions(740, 126);
            //背景一圈黄色的
        }
        else
        {
            sp.atlas = MyUISettings.atlas4;
            sp.spriteName = "board3_1";
            sp.SetDimensions(710, 106);
        }
    }

    private void toGetRankReward(GameObject go)
    {

        if (isInCurCanGetStage() && GameCopyManager.getInstance().pkCopyInfo.rankAwardState == 1)
        {
            // Body 0 requests the rank reward; toGetStageReward sends the stage number to request
            // a grade reward instead.
            AppFacade.getInstance().SendNotification("sPKGetReward", 0);
        }
        else
        {
            ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, MoreUtil.PackVo(go.name));
        }
    }

    private void toGetStageReward(GameObject go)
    {
        if (GameCopyManager.getInstance().pkCopyInfo.gradeAward[stage - 1] == 2)
        {
            AppFacade.getInstance().SendNotification("sPKGetReward", stage);
        }
        else
        {
            ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, MoreUtil.PackVo(go.name));
        }
    }

    private bool isInCurYellowStage()
    {
        return roleCurYellowStage == stage;
    }
    private bool isInCurCanGetStage()
    {
        return roleCurCanGetStage == stage;
    }
}
