/*
 * Builds the betting window. It registers its mediator, lays out labels, two vote buttons, a watch
 * sprite and a rank sprite, then sends "s_GetVotePanelInfo". SetData reads the shared
 * TowardsWelkinVO.data and fills the labels. It shows the vote and watch buttons by the data's
 * flags and restarts a one-second countdown. The buttons send notifications, and the rank button
 * closes this window before opening the rank window. destroy stops the countdown and removes the
 * mediator.
 */
using System.Collections;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 登峰造极的投注窗口: 攻擂者和守擂者, 双方的投注金额, 自己的投注, 下次开启时间
/// </summary>
public class TowardsWelkinWindow : Window
{
    private TowardsWelkinMediator mediator;
    private UILabel attackLabel;
    private UILabel defenceLabel;
    private UILabel myMoneyLabel;
    private UILabel timeLabel;
    private Button attackVoteBtn;
    private Button defenceVoteBtn;
    private UISprite watchBtn;
    private int leftTime;

    protected override void OnStart()
    {
        mediator = new TowardsWelkinMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        setSize(630, 400);
        name = "TowardsWelkinWindow";
        attackLabel = UICreate.createLabel(content, "", 40, -60, 260, 30, 22);
        defenceLabel = UICreate.createLabel(content, "", 340, -60, 260, 30, 22);
        myMoneyLabel = UICreate.createLabel(content, "", 40, -220, 400, 30, 20);
        timeLabel = UICreate.createLabel(content, "", 40, -260, 400, 30, 20);
        attackVoteBtn = createBtn(LanUtil.getValue(107587), 150, -160, onVote);
        // onVote parses the button names "0" and "1" as the vote index, so they must stay numeric.
        attackVoteBtn.name = "0";
        defenceVoteBtn = createBtn(LanUtil.getValue(107587), 450, -160, onVote);
        defenceVoteBtn.name = "1";
        watchBtn = UICreate.createUISprite(content, "watching", 150, -330, onWatch);
        UICreate.createUISprite(content, "ranking", 450, -330, onRank);
        AppFacade.getInstance().SendNotification("s_GetVotePanelInfo");
    }

    private Button createBtn(string text, int x, int y, UIEventListener.VoidDelegate click)
    {
        Button btn = UICreate.createButton(content, "button", 0, 0, 154, 56, 24);
        btn.setText(text);
        btn.setLocation(x, y, -10);
        btn.onClick = click;
        return btn;
    }

    /// <summary>投注面板的数据到了 (TowardsWelkinVO.data)</summary>
    public void SetData()
    {
        VoteData data = TowardsWelkinVO.data;
        if (data == null) return;
        attackLabel.text = (data.attackData != null ? data.attackData.nickname : "") + "\n" + data.attackMoney;
        // The defender's name comes from the first entry of defenceDataList. An empty list, like a
        // null attackData, leaves the name blank above the money.
        defenceLabel.text = (data.defenceDataList.Count > 0 ? data.defenceDataList[0].nickname : "") + "\n" + data.defenceMoney;
        myMoneyLabel.text = data.myMoney.ToString();
        attackVoteBtn.gameObject.SetActive(data.isCanVote);
        defenceVoteBtn.gameObject.SetActive(data.isCanVote);
        watchBtn.gameObject.SetActive(data.isCanWatch);
        leftTime = data.leftTime;
        // Cancelling first keeps repeated SetData calls from stacking countdowns, each of which
        // would decrement leftTime.
        CancelInvoke("countDown");
        InvokeRepeating("countDown", 0, 1);
    }

    private void countDown()
    {
        timeLabel.text = TimeTransform.getInstance().transSeconds5(leftTime);
        // The label is set before the post-decrement. With leftTime 2 it shows 2, 1 and then 0,
        // and it stops on the 0 tick. A negative start shows 00:00:00 once, because transSeconds5
        // clamps it.
        if (leftTime-- <= 0)
            CancelInvoke("countDown");
    }

    /// <summary>投注: 0 攻方, 1 守方</summary>
    private void onVote(GameObject go)
    {
        TowardsWelkinVO.voteIndex = int.Parse(go.name);
        AppFacade.getInstance().SendNotification("s_Vote", TowardsWelkinVO.voteIndex);
    }

    private void onWatch(GameObject go)
    {
        Hashtable request = new Hashtable();
        request["id"] = TowardsWelkinVO.data.attackId;
        request["type"] = 1;
        AppFacade.getInstance().SendNotification("s_AskWatch", request);
    }

    private void onRank(GameObject go)
    {
        // This window and its mediator go away before the rank window opens.
        destroy();
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TowardsWelkinRankWin"));
    }

    public override void destroy()
    {
        // The countdown is stopped before the base teardown, so countDown does not run again.
        CancelInvoke("countDown");
        base.destroy();
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }
}
