/*
 * Connects the daily-recharge window to the three view notifications it lists: selecting an ingot
 * tier, refreshing the progress bar, and closing. It reads all of its data from DayRechargeUtil's
 * singleton and pushes it into the window's ingot panel, reward panel and bottom bar.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

/// <summary>
/// 每日充值-处理界面消息
/// </summary>
public class DayRechargeMediator : Mediator
{
    /// <summary>
    /// new hides the base Mediator's NAME, and this string is what the base constructor receives.
    /// </summary>
    public new const string NAME = "DayRechargeMediator";

    public DayRechargeMediator(object viewComponent)
        : base(NAME, viewComponent)
	{

	}

    public DayRechargeWindow GetView()
    {
        return this.ViewComponent as DayRechargeWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
		{
            "DRLSelectIngotItem",
            "DRLRefreshProgressBar",
            "DRLCloseWindow"
		};
    }

    public override void HandleNotification(INotification notification)
    {
        string noteName = notification.Name;
        object data = notification.Body;
        switch (noteName)
        {
            // 点击-元宝单元格
            case "DRLSelectIngotItem":
                // The body is the tier index as a boxed int; it selects the tile, picks that
                // tier's items from itemList, and becomes the reward panel's reward_index.
                GetView().ingotPanel.UpdateItemSeleted((int)data);
                GetView().rewardPanel.UpdateRewardItem(DayRechargeUtil.GetInstance().itemList[(int)data], (int)data);
                // The button state is updated only when rewardStateList already has an entry for
                // this tier; otherwise the button keeps its previous state.
                if (DayRechargeUtil.GetInstance().rewardStateList.Count > (int)data)
                {
                    GetView().rewardPanel.UpdateButtonState(DayRechargeUtil.GetInstance().rewardStateList[(int)data]);

                }
                break;

            // 刷新-进度条
            case "DRLRefreshProgressBar":
                GetView().rewardPanel.UpdateTimeLabel();
                GetView().bottomBar.UpdateProgressBar(DayRechargeUtil.GetInstance().todayAccount, DayRechargeUtil.GetInstance().GetMaxValueOfProgressBar());
                // A result other than -1 is a tier to jump to, and it is handled by sending
                // DRLSelectIngotItem back through this same mediator. A result of -1 keeps the
                // current tier and only refreshes its button.
                int index = DayRechargeUtil.GetInstance().CheckSeletedIndexNeedToJump(0);
                if (index != -1)
                {
                    AppFacade.getInstance().SendNotification("DRLSelectIngotItem" , index);
                }
                else
                {
                    // The reward panel's reward_index picks the entry, so the button of the tier
                    // on show follows the refreshed data.
                    GetView().rewardPanel.UpdateButtonState(DayRechargeUtil.GetInstance().rewardStateList[GetView().rewardPanel.reward_index]);
                }
                break;

            case "DRLCloseWindow":
                // This notification is sent by the bottom bar right after it asks for the pay
                // window.
                GetView().destroy();
                break;

            default:
                break;
        }
    }
}
