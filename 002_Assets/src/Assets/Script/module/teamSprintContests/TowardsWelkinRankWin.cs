/*
 * Ranking window for the contest. OnStart registers its mediator, lays out the title, the header
 * row, a scrolling list and a separate own-rank row, then asks for ranking data. The reply reaches
 * SetData through the mediator, which loads the static ranking list into the drag list and the
 * player's own entry into the bottom cell. The vote button closes this window and opens
 * TowardsWelkinWindow through the menuOpen notification.
 */
using AssemblyCSharp;
using UnityEngine;

public class TowardsWelkinRankWin : Window
{
    TowardsWelkinRankMediator mediator;
    UILabel titleLabel;
    UISprite ranktitleBg;
    UISprite rankBg;
    UISprite titleBg;
    UISprite cellTitleBg;
    UILabel cellTitle;
    Button voteBtn;
    UISprite myRankBg;
    DragList dragList;
    TwRankingCell myRanking;

    protected override void OnStart()
    {
        // The mediator is registered before the request is posted, so the r_GetWelkinRankInfo
        // reply has a listener. InitUI runs before the request, so dragList and myRanking exist
        // when SetData is called.
        mediator = new TowardsWelkinRankMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        setSize(630, 500);
        setBGStyle("cellbg1");
        name = "TowardsWelkinRankWin";
        InitUI();
        AppFacade.getInstance().SendNotification("s_GetWelkinRankInfo");
    }

    private void InitUI()
    {
        //标题底板
        ranktitleBg = UICreate.createUISprite(content, "titleBg3", 315, 23);
        ranktitleBg.name = "ranktitleBg";
        ranktitleBg.SetDimensions(440, 35);
        ranktitleBg.depth = 0;

        //标题：
        titleLabel = UICreate.createLabel(content, LanUtil.getValue(107599), 0, 0, 100, 30, 20);
        titleLabel.depth = 3;
        titleLabel.pivot = UIWidget.Pivot.Center;
        titleLabel.fontSize = 24;
        titleLabel.name = "titleLabel";
        titleLabel.transform.localPosition = new Vector3(315, 22);

        //背景
        rankBg = UICreate.createUISprite(content, "defaultBaseboard2", 317, -186);
        rankBg.name = "rankBg";
        rankBg.SetDimensions(594, 376);
        rankBg.depth = 0;

        cellTitleBg = UICreate.createUISprite(content, "titleBg4", 314, -23);
        cellTitleBg.name = "cellTitleBg";
        cellTitleBg.SetDimensions(565, 40);
        cellTitleBg.depth = 2;

        cellTitle = UICreate.createLabel(content, LanUtil.getValue(107586), 75, -23, 100, 30, 20);
        cellTitle.depth = 3;
        cellTitle.fontSize = 20;
        cellTitle.name = "cellTitle";

        //投票底板
        voteBtn = UICreate.createButton(content, LanUtil.getValue(107587), 315, -410, 154, 56, 24);
        voteBtn.name = "voteBtn";
        voteBtn.onClick = OnCheckVote;

        //dragList显示排名
        dragList = new DragList(content, new Vector4(75, -184, 570, 280), DragList.Horizontal, "VoteList");
        dragList.setCell<TwRankingCell>(40, 550, 1, 1, 80, -60);
        dragList.setLocation(240, -5, -1);
        dragList.setBarVisible(false);
        dragList.depth = PopupUtil.getNewDepth();

        myRankBg = UICreate.createUISprite(content, "defaultBaseboard6", 317, -350);
        myRankBg.type = UISprite.Type.Sliced;
        myRankBg.name = "myRankBg";
        myRankBg.SetDimensions(575, 35);
        myRankBg.depth = 2;

        // myRanking sits outside the scrolling list, so the player's own row stays visible
        // whatever the scroll position.
        myRanking = UICreate.createGameObject(content, 240, -290).AddComponent<TwRankingCell>();
        myRanking.name = "myRanking";
    }

    void OnCheckVote(GameObject go)
    {
        destroy();
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TowardsWelkinWindow"));
    }

    internal void SetData()
    {
        dragList.setListData(TowardsWelkinVO.rankingData);
        myRanking.SetMySelfData(TowardsWelkinVO.myRank);
    }

    public override void destroy()
    {
        base.destroy();
        if (titleBg != null)
        {
            this.titleBg = null;
        }

        if (dragList != null)
        {
            dragList.dispose();
            dragList = null;
        }

        if (myRanking != null)
        {
            myRanking.clean();
            myRanking = null;
        }

        // Removing the mediator stops later ranking replies from calling SetData on a window whose
        // list has already been disposed.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);

        LoadManager.getInstance().removeResource(UrlManager.ModelPath("TowardsWelkin", "uiatlas"));
    }
}
