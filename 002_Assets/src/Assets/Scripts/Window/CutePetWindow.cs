//功能：宠物窗口

using UnityEngine;
using msg;

using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;
public class CutePetWindow : Window
{
	/// <summary>
	/// Nothing in this class reads this constant.
	/// </summary>
	private const string MEDIATOR_NAME = "ujutytMediator";

    /// <summary>
    /// Tab that initUI opens first. Only the exact value "PetInfomationsPanel" opens the
    /// information tab; any other value opens the grow-up tab. SetOpenData overwrites it, and the
    /// new value has an effect only if it is set before initUI runs.
    /// </summary>
    public string opennamne = "PetInfomationsPanel";

    public static Transform root;

	public static BoxCollider shadowBC;

	/// <summary>
	/// setShadow reads this static directly, so it must be assigned before setShadow is called.
	/// </summary>
	public static GameObject shadowContent;

	public UISprite baseImg;

	LuaButtonList buttonList;

	public PetsPanel petsPanel;       //宠物界面

	CustomInlayButton btnPetInfomationsPanel;
    CustomInlayButton btnPetGrowUpPanel;

    public PetInfomationsPanel PetInfomationsPanel; //宠物资质属性培养界面
	public PetGrowUpPanel PetGrowUpPanel;           //宠物栏位系统

	/// <summary>
	/// Set in OnStart and cleared in destroy.
	/// </summary>
	public static CutePetWindow instance;

    /// <summary>
    /// Recomputed on every show as the parent depth plus one.
    /// </summary>
    public static int depth = 0;

	protected override void OnStart()
	{
		setSize (870, 525);
		// root and instance are published before initUI, so they are already set while the tab
		// panels are being created.
		root = this.transform;
		instance = this;
        initUI();
    }

    public void initUI()
	{
		// Both tab buttons share OnClickTab, which tells them apart only by the GameObject names
		// given here. Renaming a button without changing OnClickTab breaks tab switching.
		GameObject TabContainer = UICreate.createGameObject(content, 0, 0, 0);
		TabContainer.transform.name = "TabContainer";
        btnPetInfomationsPanel = UICreate.createCustomInlayButton(TabContainer, "btnPetInfomationsPanel", "tab1_1", "tab1_2", "", 230, 23, OnClickTab, "MyUISettings");
        btnPetInfomationsPanel.setText(LanUtil.getValue(264005), false);
        btnPetInfomationsPanel.setChargeFont(28);
        btnPetInfomationsPanel.needBold = false;
        btnPetInfomationsPanel.plabelEffect = UILabel.Effect.None;
        RedPoint redPointbtnMountInfomationsPanel = UICreate.createRedPoint(btnPetInfomationsPanel.gameObject, "PetInfomationstab", 58, 18);
        redPointbtnMountInfomationsPanel.depth = 3;
        btnPetGrowUpPanel = UICreate.createCustomInlayButton(TabContainer, "btnPetGrowUpPanel", "tab1_1", "tab1_2", "", 360, 23, OnClickTab, "MyUISettings");
        btnPetGrowUpPanel.setText(LanUtil.getValue(264006), false);
        btnPetGrowUpPanel.setChargeFont(28);
        btnPetGrowUpPanel.needBold = false;
        btnPetGrowUpPanel.plabelEffect = UILabel.Effect.None;
        RedPoint redPointbtnMountGrowUpPanel = UICreate.createRedPoint(btnPetGrowUpPanel.gameObject, "PetGrowUptab", 58, 18);
        redPointbtnMountGrowUpPanel.depth = 3;
        // The two panels sit at the same position under content and overlap. OnClickTab keeps
        // exactly one of them active when a known tab name is passed.
        GameObject PetInformation = UICreate.createGameObject(content, 0, 28, 0);
        PetInfomationsPanel = PetInformation.AddComponent<PetInfomationsPanel>();
        PetInformation.transform.name = "PetInfomationsPanel";
        GameObject PetGrowup = UICreate.createGameObject(content, 0, 28, 0);
        PetGrowUpPanel = PetGrowup.AddComponent<PetGrowUpPanel>();
        PetGrowup.transform.name = "PetGrowUpPanel";
        // For example, with opennamne left at its default, the information button starts in the
        // "click" state and its panel is shown. The grow-up panel is hidden by the same OnClickTab
        // call.
        if (opennamne == "PetInfomationsPanel")
        {
            btnPetInfomationsPanel.initState = "click";
            OnClickTab(btnPetInfomationsPanel.gameObject);

        }
        else
        {
            btnPetGrowUpPanel.initState = "click";
            OnClickTab(btnPetGrowUpPanel.gameObject);

        }
        // The pet data request is sent only after both panels exist. CutePetcommand turns
        // "sGetPetInfo" into proxy.sgetPetInfo.
        AppFacade.getInstance().SendNotification("sGetPetInfo");
    }

	/// <summary>
	/// Every selected flag, panel visibility and label color here comes from the same name
	/// comparison. The chosen tab gets white text and the other gets the blue tint. A name that
	/// matches neither button deselects and hides both.
	/// </summary>
	private void OnClickTab(GameObject go)
	{
		string sessionname = go.transform.name;
        btnPetInfomationsPanel.Selected = sessionname == "btnPetInfomationsPanel";
        btnPetGrowUpPanel.Selected = sessionname == "btnPetGrowUpPanel";
        PetInfomationsPanel.gameObject.SetActive(sessionname == "btnPetInfomationsPanel");
        PetGrowUpPanel.gameObject.SetActive(sessionname == "btnPetGrowUpPanel");
        btnPetInfomationsPanel.setTextlabelColor(sessionname == "btnPetInfomationsPanel" ? new Color(1, 1, 1, 1) : new Color(0, 0.7450980f, 0.9411765f, 1));
        btnPetGrowUpPanel.setTextlabelColor(sessionname == "btnPetGrowUpPanel" ? new Color(1, 1, 1, 1) : new Color(0, 0.7450980f, 0.9411765f, 1));
    }

	/// <summary>
	/// Refreshes both panels whether or not they are visible.
	/// </summary>
	public void InitPetspanel()
	{
        PetInfomationsPanel.Initshowdata();
        PetGrowUpPanel.updateshowdata();
	}

	/// <summary>
	/// Plays the effect only on the visible panel. If neither panel is active, nothing plays.
	/// </summary>
	public void PlayerEffect()
	{
        if (PetInfomationsPanel.gameObject.activeSelf)
			PetInfomationsPanel.Playeffe();
        else if (PetGrowUpPanel.gameObject.activeSelf)
            PetGrowUpPanel.Playeffe();
    }

	void checkNewBie()
	{
	}

	/// <summary>
	/// isHaveModel must be set before base.show runs. The index argument is not used.
	/// </summary>
	public override void show(int index)
	{
		isHaveModel = true;
		base.show();
		depth = getParentDepth() + 1;
	}

	public static void setShadow()
	{
		shadowContent.SetActive(PetSkillDataCenter.isLockState);
	}

	/// <summary>
	/// Resets the shared flags and clears the static instance around the base teardown.
	/// </summary>
	public override void destroy()
	{
        MountAndPetDataCenter.ishidemax = false;
        instance = null;
		base.destroy();
        FuBenManager.getInstance().isFailPopUpStop = false;
    }
    public override void SetOpenData(object data)
    {
        // A null payload leaves opennamne at its current value and skips base.SetOpenData.
        if (data == null) return;
        base.SetOpenData(data);
        opennamne = data.ToString();

    }
}

/// <summary>
/// Maps pet notifications by name to CutePetProxy requests. The proxy is looked up on the first
/// Execute and cached for later calls. Names not listed here are ignored.
/// </summary>
public class CutePetcommand : SimpleCommand
{
    private CutePetProxy proxy;
	public override void Execute(INotification notification)
	{
        // The notification body is used only by the eat-item, spirit-stone and show-change cases.
        object d = notification.Body;
        //获取通知的名字  
        string n = notification.Name;

        if (proxy == null)
        {
            proxy = Facade.RetrieveProxy(CutePetProxy.NAME) as CutePetProxy;
        }
        switch (n)
        {
            //请求宠物信息
            case "sGetPetInfo":
                proxy.sgetPetInfo();
                break;
            //培养宠物
            case "sPromotoPetGrowUp":
                proxy.sresolveEssence();
                break;
            //进化宠物
            case "S_PET_PROMOTE":
                proxy.spetPromote();
                break;
            case "sEatPetitem":
                proxy.spetEatItem(d);
                break;
            case "spetUseSpiritStone":
                // int.Parse throws FormatException unless the body's string form is an integer.
                proxy.spetUseSpiritStone(int.Parse(d.ToString()));
                break;
            case "schangePetShow":
                proxy.schangePetShow(d.ToString());
                break;
        }
	}
}
