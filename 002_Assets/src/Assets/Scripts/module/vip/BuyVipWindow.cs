using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// VIP之窗: the VIP's privileges (VIPMsgPanel) for a VIP, else the VIP cards to buy (NotVIPPanel);
/// both read the cards (chargeVipInfo) and levels (vipList) from VipConfig and draw with the VIP atlas.
/// </summary>
public class BuyVipWindow : Window
{
    public static BuyVipWindow instance;

    /// <summary>The VIP cards to buy (VipConfig's "chargeVip").</summary>
    public static List<VipConfig.chargeOption> chargeVipInfo;

    /// <summary>Open with the guide's highlight on the buy button.</summary>
    public static bool showEffect = false;

    /// <summary>A VIP card was just bought (VipDataCenter's mark).</summary>
    public static bool isBuyVip
    {
        get { return VipDataCenter.isBuyVip; }
        set { VipDataCenter.isBuyVip = value; }
    }

    public List<VipLevelInfo> vipList;

    public UIAtlas vipAtlas;

    /// <summary>Depth the panels draw above.</summary>
    public int myDepth;

    private BasePanel panel;

    public static void SetVIPCardMsg()
    {
        chargeVipInfo = VipConfig.SetVIPCardMsg();
    }

    protected override void OnStart()
    {
        instance = this;
        name = "BuyVipWindow";
        styleName = styleType;
        setSize(1000, 527);
        myDepth = getParentDepth();
        vipList = VipConfig.SetVipLevelInfo();
        SetVIPCardMsg();
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("VIP", "").Replace("?", ""), loadVipAtlas);
    }

    private void loadVipAtlas(LoadParam param)
    {
        vipAtlas = param.uiatlas;
        GameObject go = UICreate.createGameObject(content, 0, 0, 0);
        if (VipInfoVO.getInstance().vipLevel > 0)
            panel = go.AddComponent<VIPMsgPanel>();
        else
            panel = go.AddComponent<NotVIPPanel>();
    }

    public override void destroy()
    {
        if (panel != null) panel.dispose();
        panel = null;
        vipAtlas = null;
        showEffect = false;
        instance = null;
        LoadManager.getInstance().removeResource(UrlManager.ModuleAtlasPath("VIP", "").Replace("?", ""));
        base.destroy();
    }
}
