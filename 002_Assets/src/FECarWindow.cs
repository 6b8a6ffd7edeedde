/*
 * Opens the car choice window. OnStart sizes it, names it factionExpressCarWindow, builds the
 * FECarRootView, registers FECarMediator and asks the server for the remaining runs. destroy
 * undoes this in order: card widgets, mediator, the module's atlas resource, then the base window.
 */
using UnityEngine;
using AssemblyCSharp;

public class FECarWindow : Window
{
    public FECarRootView carView;

    protected override void OnStart()
    {
        base.OnStart();
        InitUI();
        AppFacade.getInstance().RegisterMediator(new FECarMediator(this));
        AppFacade.getInstance().SendNotification("s_FECarInfo");//请求获取剩余飞车次数
    }

    

    private void InitUI()
    {
        setSize(1000, 570);

        this.name = "factionExpressCarWindow";
        carView = UICreate.create<FECarRootView>(content , 498, -290, 0);
        carView.name = "FECarRootView";
        carView.CreateSubviews();
    }


    public override void destroy()
    {
        carView.DestroySubviews();
        AppFacade.getInstance().RemoveMediator(FECarMediator.NAME);
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("factionExpress", "uiatlas"));
        base.destroy();
    }
    
    
}
