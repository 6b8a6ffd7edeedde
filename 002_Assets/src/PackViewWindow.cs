/*
 * Bag window that builds a PackListContainer under its content, registers a PackViewMediator for
 * bag notifications, and fills the list for the current windowType. setWindowType switches the
 * click behaviour and reloads the list. On destroy it disposes the list, resets PackUtil's
 * one-click sale state, sends menuOpen for two shop modules and removes the mediator.
 */
using UnityEngine;
using AssemblyCSharp;

public class PackViewWindow :Window
{
    private PackViewMediator mediator;
    
    private PackListContainer listContainer;

    private PackConfig.cellClickType windowType = PackConfig.cellClickType.PACK;

    public float StartPositionX = -0.44f;
    public float EndPositionX = 1.5f;

    public PackViewWindow()
    {
        isModel = true;
    }

    protected override void OnStart()
    {

        // The list is built before the mediator is registered, so notifications never reach a
        // window without a listContainer.
        initUI();

        name = "packView";

        mediator = new PackViewMediator(this);
        
        AppFacade.getInstance().RegisterMediator(mediator);
        if (WriteMailPane.instance != null)
            WriteMailPane.instance.pack = this;
    }

    public override void destroy()
    {
        PackUtil.getInstance().isAllSale = false; //关闭背包界面  清除状态为不是一键出售状态

        listContainer.dispose();
        listContainer = null;

        // The list is disposed before the base teardown, and the mediator is removed after it.
        base.destroy();

        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("pointsshopwindow", -1, 2));
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionShop", -1, 2));
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);

        //回到原来的位置
        if (WriteMailPane.instance != null)
            WriteMailPane.instance.SetLocalPos();
        ShowWin.getInstance().resetTween();
		if (PackUtil.getInstance ().allSaleList != null) {
			PackUtil.getInstance ().allSaleList.Clear ();
		}
    }

    protected void initUI()
    {
        setSize(510, 520);
        name = "packView";

        GameObject gameObject = new GameObject();
        listContainer = gameObject.AddComponent<PackListContainer>();
        gameObject.name = "listContainer";
        gameObject.layer = content.layer;
        gameObject.transform.parent = content.transform;
        listContainer.gameObject.transform.localPosition = new Vector3(75, -15, 0);
        listContainer.StartPositionX = StartPositionX;
        listContainer.EndPositionX = EndPositionX;
        // Places the list one depth above the window's parent depth.
        listContainer.setDepth(this.getParentDepth() + 1);

        checkSaleState();
        // Loads items 0.1 seconds later by calling the method by name through Invoke, so renaming
        // rPackSort would silently stop this call.
        Invoke("rPackSort", 0.1f);
    }

    private void checkSaleState()
    {
        if (listContainer == null) return;

        if (AuctionWindow.instance != null || WriteMailPane.instance != null || windowType == PackConfig.cellClickType.CHAT_PACK ||
            windowType == PackConfig.cellClickType.FACTION_PACK)
        {
        }
        else
        {
        }
    }


    public void updateItems(UpdateVO vo)
    {
        listContainer.updateItems(vo);
    }
    
    public void rGetPackInfo()
    {
        listContainer.setPackItemsData(windowType, 1, 0);
    }
    public void rPackSort()
    {
        // Guards against calls after destroy has set listContainer to null.
        if (listContainer != null)
        {
            listContainer.setPackItemsData(windowType, 1, 0);
        }
    }

    public void updateMoney()
    {
    }

    public void updateSale(int s) {
    }

	public void listItemInitOver(){
		listContainer.listItemInitOver ();
	}



    /// <summary>
    /// Changing the type re-runs the sale-state check and refills the list for the new click
    /// behaviour.
    /// </summary>
    public void setWindowType(PackConfig.cellClickType type)
    {
        windowType = type;
        checkSaleState();
        rPackSort();
    }
}
