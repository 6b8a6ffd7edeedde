/*
 * Opens the fund window: it sizes the window, builds a FundRootView under content, then registers
 * a FundMediator and sends S_FundInformation; destroy clears the views, removes the mediator by
 * name and releases the fund atlas.
 */
using AssemblyCSharp;

public class FundWindow : Window
{
    public FundRootView rootView;

    protected override void OnStart()
    {
        base.OnStart();
        // The views are built before the mediator is registered and the request is sent, so they
        // exist when a reply is handled.
        this.InitUI();
        AppFacade.getInstance().RegisterMediator(new FundMediator(this));
        AppFacade.getInstance().SendNotification("S_FundInformation");
    }

    private void InitUI()
    {
        this.setSize(518, 541);
        abu.atlas = MyUISettings.atlas3;
        abu.spriteName = "cellbg1";
        this.gameObject.name = "FundWindow";

        rootView = UICreate.create<FundRootView>(content, 260, -200, 0);
        rootView.name = "FundRootView";
        rootView.CreateSubviews();
    }

    public override void destroy()
    {
        rootView.DestroySubviews();
        AppFacade.getInstance().RemoveMediator("FundMediator");
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("fund", "uiatlas"));
        base.destroy();
    }

}
