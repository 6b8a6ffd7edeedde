/*
 * Serves as the base for a dropdown panel of icons attached to a surface button. CreatePanel
 * builds the content with a background, a large click collider, its own UIPanel and the
 * topRightIcon config. It then calls the virtual RefreshIcon so subclasses can fill iconList
 * through addNewIcon. Icons are laid out in rows of four. IconOpenSwitch turns icons on or off by
 * opened function and relays them out, and SetTipsData passes any active icon's tip up to the
 * surface icon. onClickHandler maps an icon's name to a menu notification and then closes the
 * panel.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class OtherIconPanel
{
    public bool show = false;
    protected GameObject content;
    protected UISprite bg;
    protected bool showTips;
    UIPanel uiPanel;
    protected Dictionary<string, object> configData;
    CustomInlayButton surfaceIcon;

    /// <summary>
    /// This must run before any other method, since content, bg and uiPanel are created only here.
    /// </summary>
    public void CreatePanel(GameObject parent, CustomInlayButton icon)
    {
        surfaceIcon = icon;
        content = UICreate.createGameObject(parent, 0, 0, 0);
        content.name = "content";
        content.gameObject.transform.localScale = Vector3.one;

        bg = UICreate.createUISprite(content, "rewardBlcakBg", 0, 0);
        bg.pivot = UIWidget.Pivot.Top;
        bg.name = "bgSprite";
        bg.transform.localScale = Vector3.one;
        bg.SetDimensions(325, 100);
        bg.transform.localPosition = new Vector3(0, 90, 0);
        // The collider spans 1136x640 centred at (-220, -145) relative to content. While the panel
        // is open, a click that reaches it goes through thisClick to showOrHide and closes the
        // panel.
        BoxCollider box = content.gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(1136, 640, 0);
        box.center = new Vector3(-220, -145);
        var listen = content.AddComponent<UIEventListener>();
        listen.onClick = thisClick;

        uiPanel = content.AddComponent<UIPanel>();
        uiPanel.renderQueue = UIPanel.RenderQueue.StartAt;
        uiPanel.startingRenderQueue = 3410;
        uiPanel.depth = PopupUtil.getNewDepth();

        // configData is read by subclasses in their RefreshIcon.
        configData = ConfigManager.getInstance().getMiniJson("topRightIcon") as Dictionary<string, object>;

        // This runs inside CreatePanel, so a subclass override executes while the subclass
        // constructor has not yet finished.
        RefreshIcon();
    }


    void CheckNewbie()
    {
    }

    public CustomInlayButton GetIconByName(string name)
    {
        // Returns the first icon whose name matches, or null when there is none.
        for (int i = 0; i < iconList.Count; i++)
            if (iconList[i].name == name)
                return iconList[i];

        return null;
    }

    public virtual void RefreshIcon()
    {

    }

    void thisClick(GameObject go)
    {
        showOrHide();
    }

    /// <summary>
    /// Opening the panel rechecks which functions are open and redoes the layout.
    /// </summary>
    public void showOrHide()
    {
        show = !show;
        SetEnable(show);
        if (show)
        {
            IconOpenSwitch();
            CheckNewbie();
        }
        
    }

    public void SetEnable(bool IsEnable)
    {
        show = IsEnable;
        content.SetActive(IsEnable);
        // A fresh depth is taken only while the current one is below 15.
        if (uiPanel.depth < 15)
            uiPanel.depth = PopupUtil.getNewDepth();
    }

    public virtual void ShowSurfaceIcon()
    {
    }

    /// <summary>
    /// Only active icons get slots, with x = -125 + 81 * (count % 4) and y = 40 - 80 * (count / 4).
    /// The fifth active icon (count 4) lands at (-125, -40), and the background then grows to 180
    /// high.
    /// </summary>
    public void ResetAllIconPos()
    {
        ShowSurfaceIcon();
        int count = 0;
        Vector2 location;
        for (int i = 0; i < iconList.Count; i++)
        {
            if (iconList[i].gameObject.activeSelf)
            {
                location = new Vector3(-125 + (IconWidth + IconPadding) * (count % 4), 40 - count / 4 * (80));
                iconList[i].setLocation(location.x, location.y, -10);
                bg.SetDimensions(325, 100 + (count / 4) * 80);
                count++;
            }
        }
    }

    //添加icon
    public CustomInlayButton addNewIcon(string name)
    {
        // This position is provisional, because IconOpenSwitch at the end calls ResetAllIconPos,
        // which recomputes it from active icons only.
        Vector2 location = new Vector3(-120 + (IconWidth + IconPadding) * (iconList.Count % 4), 40 - iconList.Count / 4 * (80));
        bg.SetDimensions(325, 100 + (iconList.Count / 4) * 80);

        // The button uses the sprite "icon_" plus the name and is wired to the shared
        // onClickHandler.
        CustomInlayButton btn = MainWinUtil.getInlayIcon(content, name, "icon_" + name, "click_Mask", "", IconWidth, IconHeight,
                                                            (int)location.x, (int)location.y, true);
        btn.setDepth(5);
        btn.onClick = onClickHandler;
        iconList.Add(btn);
        IconOpenSwitch();
        return btn;
    }

    /// <summary>
    /// A null icon is ignored. Otherwise the button is disposed, the rest are laid out again and
    /// the surface tip is recomputed.
    /// </summary>
    public virtual void RemoveIcon(CustomInlayButton icon)
    {
        if (icon == null) return;
        iconList.Remove(icon);
        icon.dispose();
        IconOpenSwitch();
        SetTipsData();
    }

    /// <summary>
    /// The surface tip shows when any active icon has a tip. The surface icon is checked with
    /// Unity's bool conversion before use.
    /// </summary>
    public void SetTipsData()
    {
        showTips = false;
        for (int i = 0; i < iconList.Count; i++)
        {
            if (iconList[i].isHasTips && iconList[i].gameObject.activeSelf)
            {
                showTips = true;
                break;
            }
        }

        if (surfaceIcon)
            surfaceIcon.ShowTips(showTips);
    }

    public void SetLocation(int x, int y, int z = 0)
    {
        content.gameObject.transform.localPosition = new Vector3(x, y, z);
    }

    protected bool isEnoughLv(int lv)
    {
        return PlayerData.getInstance().data.lvl >= lv;
    }

    /// <summary>
    /// IconWidth plus IconPadding gives the 81-unit column step used in the layouts.
    /// </summary>
    protected int IconWidth = 75;

    protected int IconHeight = 75;

    protected int IconPadding = 6;

    public List<CustomInlayButton> iconList = new List<CustomInlayButton>();

    protected const string extremeVIP = "extremeVIP";

    /// <summary>
    /// Each case matches on the button's name, and unknown names open nothing. In every case the
    /// panel then closes and the surface tip is recomputed.
    /// </summary>
    public void onClickHandler(GameObject go)
    {
        ActivityIcon btn = go.GetComponent<CustomInlayButton>();
        switch (btn.name)
        {
            case "duplicate":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", 0, 0, null, null));
                break;
            case "activity":
                (btn as CustomInlayButton).ShowTips(false);
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", 0, 0, null, null));
                break;
            case "challenge":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("area", 0, 0, null, null));
                break;
            case "training":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Training", 0, 0, null, null));
                break;
            case "sacrifice":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SacrificeWindow", 0, 0, null, null));
                AppFacade.getInstance().SendNotification("sClickTipIcon", TipsIconVo.GetModuleIdByName("sacrifice"));
                break;
            case "download":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("updateResourceBg", 0, 0, null, null));
                break;
            case "panic":
                (btn as CustomInlayButton).ShowTips(false);
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("panicBuying", 0, 0, null, null));
                AppFacade.getInstance().SendNotification("sClickTipIcon", TipsIconVo.GetModuleIdByName("panic"));
                break;
            case "welfare":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("welfare", 0, 0, null, null));
                break;
            case "LevelAward":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("LevelAward", 0, 0, null, null));
                break;
            case "onLineRewards":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("OnLineBounsWindow", 0, 0, null, null));
                break;
            case "aiFuben":
                AIFuBenUtil.openAIFuBen();
                break;
            case "talisman":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TalismanUpgrade", 0, 0, null, null));
                break;
            case "ZhenMo":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("MagicTower", 0, 0, null, null));
                break;
            case extremeVIP:
                #region
                AppFacade.getInstance().SendNotification("sClickTipIcon", TipsIconVo.GetModuleIdByName(extremeVIP));
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ExtremeVIP", 0, 0, null, null));
                #endregion
                break;
        }
        SetEnable(false);

        SetTipsData();
    }

    /// <summary>
    /// The named icons take their active state from the matching function check, and other icons
    /// keep their current state. The final relayout also calls ShowSurfaceIcon.
    /// </summary>
    public void IconOpenSwitch()
    {
        CustomInlayButton icon = null;
        for (int i = 0; i < iconList.Count; i++)
        {
            icon = iconList[i];
            if (icon.name == "sacrifice")
            {
                icon.gameObject.SetActive(MainWinUtil.IsOpenedFunction("SacrificeWindow", false));                
            }

            else if (icon.name == "panic")
            {
                icon.gameObject.SetActive(MainWinUtil.IsOpenedFunction("panicBuying", false));
            }
            else if (icon.name == "zhanyaofengmo")
            {
                icon.gameObject.SetActive(MainWinUtil.IsOpenedFunction("fuBenZhanYao", false));
            }
            else if (icon.name == "duplicate")
            {
                icon.gameObject.SetActive(MainWinUtil.IsOpenedFunction("20500", false));
            }
            else if (icon.name == "challenge")
            {
                icon.gameObject.SetActive(MainWinUtil.IsOpenedFunction("area", false));
            }
            else if (icon.name == "talisman")
            {
                icon.gameObject.SetActive(MainWinUtil.IsOpenedFunction("TalismanUpgrade", false));
            }
            else if (icon.name == "ZhenMo")
            {
                icon.gameObject.SetActive(MainWinUtil.IsOpenedFunction("MagicTower", false));
            }
            else
            {
            }
        }

        ResetAllIconPos();
    }
}
