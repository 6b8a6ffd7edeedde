/*
 * Window that lists every PK reward stage as ArenaPKRewardItem rows in a DragList. It registers
 * ArenaPKRewaredMedeatior in OnStart and removes it in destroy. The first fill scrolls to the
 * player's current stage after 15 frames. rUpdateInfo refills the rows without moving the list.
 * OnComplete jumps to a page chosen from the grade reward states.
 */
using UnityEngine;

public class ArenaPKRewardPanel : SubWindow
{
    private DragList _list;

    protected override void OnStart()
    {
        setSize(760, 460);
        abt = LanUtil.getValue(104154);
        initUI();
        AppFacade.getInstance().RegisterMediator(new ArenaPKRewaredMedeatior(this));
        z = -550;
    }

    public override void destroy()
    {
        base.destroy();
        AppFacade.getInstance().RemoveMediator(ArenaPKRewaredMedeatior.NAME);
    }

    private void initUI()
    {
        UISprite panel = UICreate.createUISprite(gameObject, "board1", 380, -40);
        panel.depth = 1;
        panel.SetDimensions(730, 45);
        UILabel title = UICreate.createLabelType(panel.gameObject, "[828282]" + LanUtil.getValue(104155) + "[-]", 101, 0, 0, 1, 1, 22);
        UILabel label = UICreate.createLabelType(gameObject, LanUtil.getValue(104156), 107, 380, -430, 1, 1, 22);
        label.effectStyle = UILabel.Effect.None;
        panel = UICreate.createUISprite(gameObject, "board2", 380, -212);
        panel.SetDimensions(730, 392);
        setList();
    }

    internal void rUpdateInfo()
    {
        setList(false);
    }

    /// <summary>
    /// The DragList is built only on the first call; later calls just replace its data with the
    /// stage id list.
    /// </summary>
    private void setList(bool isSetPos = true)
    {
        if (_list == null)
        {
            _list = new DragList(content, new Vector4(0, -114, 730, 342), DragList.Horizontal, "dragList");
            _list.setLocation(380, -54);
            _list.setBarVisible(false);
            _list.dragable(true);
            _list.depth = getParentDepth() + 1;
            _list.setCell<ArenaPKRewardItem>(114, 720, 1, 1);
            _list.onComplete = OnComplete;
        }
        _list.setListData(GameCopyManager.getInstance().getStageIDList());
        if (isSetPos)
        {
            setPos();
        }
    }

    private void OnComplete(GameObject go)
    {
        var rewardStageList = GameCopyManager.getInstance().getStageIDList();
        int page = 1;
        // Searches from the last stage down for a grade reward in state 2 and jumps to page stage
        // - 1; e.g. if stage 4 is the highest in state 2, it jumps to page 3. With none found, it
        // jumps to page 1.
        for (int i = rewardStageList.Count - 1; i >= 0; i--)
        {
            bool isgot = GameCopyManager.getInstance().pkCopyInfo.gradeAward[int.Parse(rewardStageList[i].ToString()) - 1] == 2;
            if (isgot)
            {
                page = int.Parse(rewardStageList[i].ToString()) - 1;
                _list.jumpToVerticalPage(page, true);
                return;
            }
        }
        _list.jumpToVerticalPage(page, true);
    }

    private void setPos()
    {
        // Only stages above 1 scroll; the jump runs 15 frames after setListData, e.g. stage 3
        // jumps to page 2.
        if (GameCopyManager.getInstance().getCurPKRewardStage(GameCopyManager.getInstance().pkCopyInfo.rank) > 1) //按阶位判断 自己大于 1阶那么就进入配置表定位
        {
            FrameTimerManager.getInstance().add(15, 1, delegate()
            {
                _list.jumpToVerticalPage(GameCopyManager.getInstance().getCurPKRewardStage(GameCopyManager.getInstance().pkCopyInfo.rank) - 1, true);
            });
        }
    }
	
}
