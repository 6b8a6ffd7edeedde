/*
 * Shows the faction battle win-streak reward list as a vertically scrolling panel, and scrolls it
 * to the current streak's row when it opens. initUI builds the scroll view first, then the
 * background and streak label, reads the row count from config, and registers divideFrameLoad with
 * the frame timer. Each timer tick adds up to ten rows under the scroll view, and the tick that
 * adds the last rows unregisters itself. OnDragEnd snaps the panel back into range when a drag
 * leaves it past the first or last row.
 */
using UnityEngine;
using AssemblyCSharp;

internal class FactionBattleStreakPanel : SubWindow
{
    private UIScrollView scrolView;
    private UIPanel scollPanel;
    private UILabel lblStreakTimes;
    private int totalCount;
    private int frameAccu;
    private UISprite spBg;

	
    protected override void OnStart()
    {
        // Sets the depth and a 760 by 434 window size before initUI builds children under
        // this.content.
        this.z = -550;
        this.setSize(0x2f8, 0x1b2);
        this.abt = LanUtil.getValue(108241);
        this.initUI();
    }


    public override void destroy()
    {
        base.destroy();
        AppFacade.getInstance().SendNotification("rFactionBattleMainRoleShow", true);
    }

    private void initUI()
    {
        // The scroll view must exist before divideFrameLoad runs, because every row is parented to
        // its gameObject.
        this.createScrollView();
        this.spBg = UICreate.createUISprite(this.content, "board2", 380, -123, null, null);
        this.spBg.SetDimensions(0x2d6, 0x166);
        this.lblStreakTimes = UICreate.createLabelType(this.content, FactionBattleMgr.getInstance().getMainStreakTimes(108242), 107024, 380, -324, 1, 1, 20);
        this.lblStreakTimes.depth = 1;
        // totalCount is the number of rows divideFrameLoad will create; frameAccu, starting at 0,
        // counts the batches of ten already built.
        this.totalCount = FactionBattleConfig.getInstance().getWinItemsCount();
        FrameTimerManager.getInstance().add(0, 0, new FrameTimeItem.OnTick0(this.divideFrameLoad));
    }

    private void divideFrameLoad()
    {
        FactionBattleStreakItem item;
        int i;
        // Full batches are built while a later batch would still start below totalCount. With 25
        // rows, tick 0 builds rows 0-9 and tick 1 builds rows 10-19. Tick 2 fails the test because
        // 30 is not below 25, so it builds rows 20-24 and unregisters. With 0 rows, the first tick
        // builds nothing and unregisters.
        if ((this.frameAccu + 1) * 10 < this.totalCount)
        {
            for (i = this.frameAccu * 10; i < (this.frameAccu + 1) * 10; i++)
            {
                // Rows are stacked 113 units apart from y = 114: row 0 at 114, row 1 at 1, row 2
                // at -112. Their depth is one above the background so they draw over it.
                item = UICreate.create<FactionBattleStreakItem>(this.scrolView.gameObject, 0f, 0x72 - (i * 0x71), 0f);
                item.setData(i, FactionBattleMgr.getInstance().atlas, this.spBg.depth + 1);
            }
            this.frameAccu++;
        }
        else
        {
            for (i = this.frameAccu * 10; i < this.totalCount; i++)
            {
                item = UICreate.create<FactionBattleStreakItem>(this.scrolView.gameObject, 0f, 0x72 - (i * 0x71), 0f);
                item.setData(i, FactionBattleMgr.getInstance().atlas, this.spBg.depth + 1);
            }
            FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.divideFrameLoad));
        }
    }

    private void createScrollView()
    {
        this.scrolView = UICreate.createGameObject(this.content, 380, -125, 0f).AddComponent<UIScrollView>();
        this.scrolView.gameObject.name = "scrolView";
        this.scollPanel = this.scrolView.GetComponent<UIPanel>();
        // The list panel sits one depth above the panel of this window's parent, so the clipped
        // rows draw above the window.
        this.scollPanel.depth = base.gameObject.transform.parent.GetComponent<UIPanel>().depth + 1;
        this.scollPanel.clipping = UIDrawCall.Clipping.SoftClip;
        this.scrolView.movement = UIScrollView.Movement.Vertical;
        // NGUI's own spring-back is off, so OnDragEnd alone keeps the scroll position within the
        // rows.
        this.scrolView.restrictWithinPanel = false;
        this.scrolView.onDragFinished = new UIScrollView.OnDragFinished(this.OnDragEnd);
        this.scollPanel.baseClipRegion = new Vector4(0f, 0f, 0x2d6, 0x150);
        this.changePos(FactionBattleMgr.getInstance().getStreakScollIndex());
    }

    private void changePos(int index)
    {
        // The panel moves up and its clip offset moves down by the same amount, so the visible
        // window stays put while the content shifts. Index 2 gives a panel y of -125 + 230 = 105
        // and a clip offset of -230.
        this.scollPanel.transform.localPosition = new Vector3(this.scollPanel.transform.localPosition.x, -125 + (0x73 * index));
        this.scollPanel.clipOffset = new Vector3(0f, -(0x73 * index));
    }

    private void OnDragEnd()
    {
        // A y below the starting -125 means the list was dragged past its first row, so it snaps
        // to row 0. Past the last index, for example above 910 when there are 10 rows, it snaps to
        // row maxCount - 1.
        if (this.scollPanel.transform.localPosition.y < -125f)
        {
            this.changePos(0);
        }
        else
        {
            int maxCount = FactionBattleConfig.getInstance().getStreakItemMaxCount();
            if (this.scollPanel.transform.localPosition.y > (-125 + (0x73 * (maxCount - 1))))
            {
                this.changePos(maxCount - 1);
            }
        }
    }

}
