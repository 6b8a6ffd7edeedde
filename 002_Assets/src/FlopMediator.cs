/*
 * Links the flip-card window to six notifications, each of which calls a matching FlopWindow
 * refresh or effect method.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections;
using System.Collections.Generic;

public class FlopMediator : Mediator
{
	/// <summary>
	/// The name under which this mediator is registered with the facade.
	/// </summary>
	public new const string NAME = "FlopMediator";
	public FlopMediator(object viewComponent) : base(NAME, viewComponent) { }
	
	public FlopWindow view
	{
		get { return ViewComponent as FlopWindow; }
	}
	public override IList<string> ListNotificationInterests()
	{
		List<string> noticeList = new List<string>();
		noticeList.Add("updateFanpaiValue");
        noticeList.Add("updateFanpaiLuckyCount");
        noticeList.Add("updateFanpaiAllValue");
        noticeList.Add("updateCell");
        noticeList.Add("updatereward");
        noticeList.Add("updateAllCell");
		return noticeList;
	}

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            // Value updates redraw every card and then the base info; "updateFanpaiAllValue" runs
            // the same two calls in reverse order.
            case "updateFanpaiValue":
                view.UpdataAllPai();
                view.updateBaseInfo();
                break;
            case "updateFanpaiLuckyCount":
                //更新大奖权次数
                view.updateBaseInfo();
                break;
            case "updateFanpaiAllValue":
                //更新背面
                view.updateBaseInfo();
                view.UpdataAllPai();
                break;
            case "updateCell":
                //刷新翻牌 
                view.PlayerOneEffect((PaiInfo)body);
                break;
            case "updateAllCell":
                view.PlayerALLEffect();
                view.updateLeftReward();
                break;
            case "updatereward":
                view.is_getTop();
                break;
        }
    }
}
