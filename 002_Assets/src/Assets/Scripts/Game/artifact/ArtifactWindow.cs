/*
 * Window with three tabs for the hp, attack and crit artifacts. OnStart builds the buttons, opens
 * the tab chosen in SetOpenData, then registers an ArtifactMediator so manager notifications reach
 * the Update methods; destroy removes it. A panel is created the first time its tab is selected
 * and afterwards only shown or hidden, so every panel call is null-checked. Button grades are read
 * from ArtifactManager whenever data changes.
 */
using System;
using AssemblyCSharp;
using UnityEngine;


using msg;
using PureMVC.Interfaces;

public class ArtifactWindow : Window
{
    /// <summary>
    /// Tab requested at open: 2 selects attack, 3 selects crit, and any other value selects hp. It
    /// is reset to 0 once used.
    /// </summary>
    private int defaultIndex = 0;

    private ArtifactMediator artifactMediator;

    private LuaButtonList buttonList;
    private ArtifactButton btnHP;
    private ArtifactButton btnAttack;
    private ArtifactButton btnCrit;

    private ArtifactHPPanel hpPanel;
    private ArtifactAttackPanel attactPanel;
    private ArtifactCritPanel critPanel;
    /// <summary>
    /// InitUI runs before the mediator is registered, so it reads the current data itself through
    /// UpdateData instead of waiting for notifications.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        InitUI();
        artifactMediator = new ArtifactMediator(this);
        AppFacade.getInstance().RegisterMediator(artifactMediator);
    }

    /// <summary>
    /// The mediator is removed by name before base teardown, so later notifications no longer reach
    /// this window.
    /// </summary>
    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator(ArtifactMediator.NAME);
        base.destroy();
    }

    private void InitUI()
    {
        this.setSize(870, 570);
        this.name = "artifact";
        buttonList = UICreate.create<LuaButtonList>(content, -140, 30, 0);
        buttonList.setType((int)LuaButtonList.ListType.PLAYER, "artifact", "ButtonSwitch");

        GameObject container = UICreate.createGameObject(content, 90, -85, 0);
        container.name = "BtnContainer";
        
        btnHP = UICreate.create<ArtifactButton>(container, 33, 18, 0);
        btnHP.SetIcon("baoping");
        btnHP.UpdateName(LanUtil.getValue(113017));
        btnHP.name = "BtnHP";
        btnHP.onClick = OnClick;
        RedPoint HPred = UICreate.createRedPoint(btnHP.gameObject,"btnhpred", 95, 30);

        btnAttack = UICreate.create<ArtifactButton>(container, 33, -67, 0);
        btnAttack.SetIcon("qilinbi");
        btnAttack.UpdateName(LanUtil.getValue(113018));
        btnAttack.name = "BtnAttack";
        btnAttack.onClick = OnClick;
        RedPoint attackred = UICreate.createRedPoint(btnAttack.gameObject, "btnAttackred", 95,30 );

        btnCrit = UICreate.create<ArtifactButton>(container, 33, -153, 0);
        btnCrit.SetIcon("neidan");
        btnCrit.UpdateName(LanUtil.getValue(113019));
        btnCrit.name = "BtnCrit";
        btnCrit.onClick = OnClick;
        RedPoint critred = UICreate.createRedPoint(btnCrit.gameObject, "btnCritred", 95, 30);

        // OnClick is called with a button's GameObject, because it picks the tab by that object's
        // name.
        if (defaultIndex == 2)
            OnClick(btnAttack.gameObject);
        else if (defaultIndex == 3)
            OnClick(btnCrit.gameObject);
        else
            OnClick(btnHP.gameObject);
        defaultIndex = 0;
        UpdateData();
    }

    /// <summary>
    /// Tab names must match the names given to the buttons in InitUI. The panel for the chosen tab
    /// is created on its first selection; panels that already exist are only toggled. Unity's
    /// overloaded bool and null checks treat a destroyed panel as missing.
    /// </summary>
    private void OnClick(GameObject go)
    {
        string btn = go.transform.name;

        bool hp = btn == "BtnHP";
        bool attack = btn == "BtnAttack";
        bool crit = btn == "BtnCrit";

        btnHP.SetState(hp);
        btnAttack.SetState(attack);
        btnCrit.SetState(crit);

       
        if (hpPanel) hpPanel.gameObject.SetActive(hp);
        if (hp && hpPanel == null)
            hpPanel = UICreate.create<ArtifactHPPanel>(content, 0, 0);

        if (attactPanel) attactPanel.gameObject.SetActive(attack);
        if (attack && attactPanel == null)
            attactPanel = UICreate.create<ArtifactAttackPanel>(content, 0, 0);

        if (critPanel) critPanel.gameObject.SetActive(crit);
        if (crit && critPanel == null)
            critPanel = UICreate.create<ArtifactCritPanel>(content, 0, 0);
    }

    internal void UpdateHp()
    {
        if (hpPanel != null) hpPanel.UpdateData();

        // The button grade comes from the stored hp VO, not from the panel.
        int grade = ArtifactManager.GetInstance().GetDataHP().grade;
        btnHP.UpdateGrade(grade);
    }

    internal void UpdateCrit()
    {
        if (critPanel != null) critPanel.UpdateData();

        int grade = ArtifactManager.GetInstance().GetDataCrit().grade;
        btnCrit.UpdateGrade(grade);
    }

	/// <summary>
	/// The type is compared as a string. "2", "3" and "4" refresh the hp, attack or crit panel,
	/// "-1" refreshes all three, and any other value does nothing.
	/// </summary>
	public void UpdateDouleBonusState(object type)
	{
		switch(type.ToString())
		{
		case "1":
			break;
			
		case "2":
			if(hpPanel != null)
			{
				hpPanel.SetDoubleBonusState();
			}
			break;
			
		case "3":
			if(attactPanel != null)
			{
				attactPanel.SetDoubleBonusState();
			}
			break;
			
		case "4":
			if(critPanel != null)
			{
				critPanel.SetDoubleBonusState();
			}
			break;
		case "-1":
			if(hpPanel != null)
			{
				hpPanel.SetDoubleBonusState();
			}
			if(attactPanel != null)
			{
				attactPanel.SetDoubleBonusState();
			}
			if(critPanel != null)
			{
				critPanel.SetDoubleBonusState();
			}
			break;
		}
	}
    internal void UpdateAttack()
    {
        if (attactPanel != null) attactPanel.UpdateData();

        int grade = ArtifactManager.GetInstance().GetDataAttack().grade;
        btnAttack.UpdateGrade(grade);
    }

    /// <summary>
    /// Refreshes all three tabs, then recomputes the red points.
    /// </summary>
    public void UpdateData()
    {
        UpdateHp();
        UpdateAttack();
        UpdateCrit();
        ArtifactManager.GetInstance().checkred();
    }

    /// <summary>
    /// A value that does not parse makes TryParse write 0, which selects hp. A null value keeps the
    /// current index.
    /// </summary>
    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        if (data != null)
            int.TryParse(data.ToString(), out defaultIndex);
    }

	internal void CloseDouleBonus()
	{
		
	}

    /// <summary>
    /// The pack contents changed, so each panel that exists refreshes its item display.
    /// </summary>
    internal void UpdateItem()
    {
        if (attactPanel != null) 
        {
            attactPanel.UpdateItems();
        }
        if (hpPanel != null)
        {
            hpPanel.UpdateItems();
        }
        if (critPanel != null)
        {
            critPanel.UpdateItems();
        }

    }

    /// <summary>
    /// Acts only on code "40006". It opens QuickBuyWindow for the selected item when MallConfig
    /// reports the item's state as true and the VIP level meets the item's limit. It returns early
    /// for a shop_type 1 item whose left_num is 0.
    /// </summary>
    public void buyItem(string msg)
    {
        if (msg == "40006")
        {
            bool item = MallConfig.GetMallItemState(ArtifactManager.GetInstance().sprSelectedItemId);
            MallItemVO itemMsg = MallConfig.GetMallItemData(ArtifactManager.GetInstance().sprSelectedItemId);
            if (item && VipInfoVO.getInstance().getVipLv() >= itemMsg.vipLimit)
            {
                if (itemMsg.shop_type == 1 && itemMsg.left_num == 0)
                {
                    return;
                }
                string id = ArtifactManager.GetInstance().sprSelectedItemId;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow", 0, 0, null, id));
            }
        }
    }
}
