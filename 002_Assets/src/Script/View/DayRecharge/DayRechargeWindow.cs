/*
 * Builds the recharge window's three panels and registers its mediator. It then requests the
 * default selection and the reward info.
 */
using AssemblyCSharp;

public class DayRechargeWindow : Window
{
	// 底部奖励领取栏。
	public DR_BottomBar bottomBar;
	// 每日首冲界面。
	public DR_IngotPanel ingotPanel;
	// 累计充值界面。
	public DR_RewardPanel rewardPanel;

	protected override void OnStart()
	{
        InitUI();

		// The mediator is registered before the two notifications are sent, so it is in place to
		// handle them.
		AppFacade.getInstance().RegisterMediator(new DayRechargeMediator(this));
		// 默认选中的是每日首冲。
		AppFacade.getInstance().SendNotification("DRLSelectIngotItem", 0);
		// 获取所有的领取信息。
		AppFacade.getInstance().SendNotification("DRSGetRewardInfo");
	}

    private void InitUI()
    {
        setSize(1000, 570);
        name = "DayRechargeWindow";
        
        bottomBar = UICreate.create<DR_BottomBar>(content);
        bottomBar.CreateSubviews();
        bottomBar.name = "DR_BottomBar";

        ingotPanel = UICreate.create<DR_IngotPanel>(content);
        ingotPanel.CreateSubviews();
        ingotPanel.name = "DR_IngotPanel";

        rewardPanel = UICreate.create<DR_RewardPanel>(content);
        rewardPanel.CreateSubviews();
        rewardPanel.name = "DR_RewardPanel";
    }

	/// <summary>
	/// Tears down each panel's subviews, removes the mediator by name and releases the atlas
	/// resource before the base window cleanup.
	/// </summary>
	public override void destroy()
	{
		bottomBar.DestroySubviews();
		ingotPanel.DestroySubviews();
		rewardPanel.DestroySubviews();
		AppFacade.getInstance().RemoveMediator("DayRechargeMediator");
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("DayRecharge", "uiatlas"));
		base.destroy();
	}
}
