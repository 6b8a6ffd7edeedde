/*
 * Builds and drives the player info window: two child panels, background art, a set of icon
 * buttons, a fighting-score number image, an experience bar and a small partner popup. OnStart
 * loads the "level" config, builds the UI, registers a PlayerInfoMediator and then schedules
 * setPlayerData 0.1 seconds later, so the config and the widgets exist before the first data fill.
 * Every button routes to OnBtnClick, which turns the clicked GameObject's name into a "menuOpen"
 * notification for another window. Most public update methods forward to infoPanel. destroy undoes
 * the setup: panels, atlas, then mediator.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using msg;

public class PlayerInfoWindow : Window
{
    LuaButtonList buttonList;
    private PlayerInfoMediator mediator;

    private PlayerInfoPanel infoPanel;
    private PlayerPropertyPanel propertyPanel;
    private NumberImage fightingImage;

    private SimpleBg bgRole;
    private UISprite myMarryWiget;
    private UILabel myMarryName;
    private UILabel myMarryValue;
    private CustomInlayButton btnChengHao;
    private CustomInlayButton btnShizhuang;
    private CustomInlayButton btnTouXian;
    private CustomInlayButton btnShi;
    private CustomInlayButton btnDesc;
    private CustomInlayButton btnSoul;
    private Button btnAddProperty;
    private RedPoint FashionTitle;

    private StyleProgressBar progressBar;

    /// <summary>
    /// Level table from the "level" config. UpdateExp reads its "top_level" entry and its per-level
    /// lists, so it must be loaded before setPlayerData runs.
    /// </summary>
    private Dictionary<string, object> config;
    private UISprite tagIcon;

    protected override void OnStart()
    {
        isHaveModel = true;
        config = ConfigManager.getInstance().getMiniJson("level") as Dictionary<string, object>;
        InitUI();
        // The mediator is created only after InitUI, so any call it makes into this window finds
        // the panels, fightingImage and progressBar already assigned.
        mediator = new PlayerInfoMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        // Invoke finds the method by its name string through reflection, so renaming setPlayerData
        // without changing this string silently stops the first data fill.
        Invoke("setPlayerData", 0.1f);
    }

    /// <summary>
    /// Tears down in order: the child panels, the "playerInfo" atlas resource, unused assets, then
    /// the mediator. The mediator is removed by the literal name "PlayerInfoMediator", so it must
    /// be registered under that name. isFailPopUpStop is cleared last, after base.destroy.
    /// </summary>
    public override void destroy()
    {
        infoPanel.dispose();
        propertyPanel.dispose();
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("playerInfo", "uiatlas"));
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator("PlayerInfoMediator");
        base.destroy();
        FuBenManager.getInstance().isFailPopUpStop = false;
    }

    private void InitUI()
    {
        setSize(870, 570);

        gameObject.name = "playerInfo";

        GameObject panelInfo;
        panelInfo = UICreate.createGameObject(content, 75, -100, 0.0f);
        this.infoPanel = panelInfo.AddComponent<PlayerInfoPanel>();
        GameObject panelProperty;
        panelProperty = UICreate.createGameObject(content, 735, -145, 0.0f);
        this.propertyPanel = panelProperty.AddComponent<PlayerPropertyPanel>();

        bgRole = UICreate.createSimpleBg(imageContain, UrlManager.GetImagesPath("bg/bgdb_1.png"), 237, -334, 466, 506);
        bgRole.depth = -1;

        UISprite gegeImage = UICreate.createUISprite(imageContain, "window_jiange", 456, -329);
        gegeImage.SetDimensions(40, 498);
        // One depth below bgRole (-2), so the divider sprite draws behind the role background.
        gegeImage.depth = bgRole.depth - 1;

        SimpleBg bgLvl = UICreate.createSimpleBg(this.imageContain, UrlManager.GetImagesPath("bg/bgdb_3.png"), 245, -503, 247, 73);
        bgLvl.depth = bgRole.depth;

        UISprite bgProperty = UICreate.createUISprite(imageContain.gameObject, "board2", 435, -329);
        bgProperty.SetDimensions(840, 500);
        bgProperty.depth = bgRole.depth;
        bgProperty.name = "BgProperty";

        //称号按钮
        btnChengHao = UICreate.createCustomInlayButton(panelInfo, "BtnChengHao", "renwu_icon2", "click_Mask", "", 338, -195, this.OnBtnClick, "MyUISettings");
        btnChengHao.setDepth(5);
        //时装按钮
        btnShizhuang = UICreate.createCustomInlayButton(panelInfo, "btnShizhuang", "renwu_icon3", "click_Mask", "", 2, -295, this.OnBtnClick, "MyUISettings");
        btnShizhuang.setDepth(5);
        // Named red point on the btnShizhuang button, at depth 10 so it sits above the button's
        // depth 5.
        FashionTitle = UICreate.createRedPoint(btnShizhuang.gameObject, "FashionTitle", 33, 31);
        FashionTitle.depth = 10;

        // The Soul and Title buttons exist only when their functions are open; otherwise btnSoul
        // and btnTouXian stay null. CreateDoubleIcon builds on btnSoul, so it needs the Soul
        // button to exist.
        if (FunctionManager.GetInstance().IsOpenedFunction("Soul"))
        {
            btnSoul = UICreate.createCustomInlayButton(panelInfo, "BtnSoul", "renwu_icon1", "click_Mask", "",
            2, -195, this.OnBtnClick, "MyUISettings");
            btnSoul.SetRedPointName("BtnSoul", 1);
            btnSoul.setDepth(5);

        }

        if (FunctionManager.GetInstance().IsOpenedFunction("Title"))
        {
            btnTouXian = UICreate.createCustomInlayButton(panelInfo, "BtnTouXian", "renwu_icon4", "click_Mask", "", 338, -295, this.OnBtnClick, "MyUISettings");
            btnTouXian.setDepth(5);
            RedPoint redpoint = UICreate.createRedPoint(btnTouXian.gameObject, "TitleAdvance", 25, 30);
            redpoint.depth = 7;
        }

        // BtnShi is built and then hidden at once, so its branch in OnBtnClick runs only if it is
        // activated later.
        btnShi = UICreate.createCustomInlayButton(panelProperty, "BtnShi", "btn_shi", "click_Mask", "", 85, -15, this.OnBtnClick, "MyUISettings");
        btnShi.setDepth(5);
        btnShi.gameObject.SetActive(false);

        btnDesc = UICreate.createCustomInlayButton(panelProperty, "BtnDesc", "yiwen", "click_Mask", "", 85, 50, OnBtnClick, "MyUISettings");
        btnDesc.name = "BtnDesc";
        btnDesc.setDepth(5);
        btnDesc.onClick = OnBtnClick;
        // No field keeps the add-property button; its clicks still reach OnBtnClick through the
        // name "BtnAddProperty".
        UICreate.createCustomInlayButton(panelProperty, "BtnAddProperty", "btnsmall_add", "click_Mask", "", 85, 0, OnBtnClick, "MyUISettings").setDepth(5);

        UISprite bgFight = UICreate.createUISprite(panelProperty, "jianbian_zhanli", -487, 56);
        bgFight.SetDimensions(290, 60);

        // Heart icon on the fighting strip; clicking it opens the partner popup through
        // openMarryInfoClick.
        UISprite bg = UICreate.createUISprite(bgFight.gameObject, "iconb_aixin", 127, 4, openMarryInfoClick);
        bg.SetDimensions(45, 40);
        // InitUI is private and called only from OnStart, so on the first build fightingImage is
        // still null and this block runs.
        if (fightingImage == null)
        {
            fightingImage = UICreate.create<NumberImage>(bgFight.gameObject, 0, 0, 0);
            // Takes the next free depth under content at this moment, so widgets added to content
            // later can still stack above it.
            fightingImage._depth = NGUITools.CalculateNextDepth(content);
            fightingImage.name = "fightingImage";
            fightingImage.numWidth = 15;
            fightingImage.setLocation(-36, 1, 0);
            fightingImage.setDimensions(22, 26);
            fightingImage.prefix = "Num_zhandouli_";
        }

        progressBar = UICreate.create<StyleProgressBar>(panelInfo, 190, -387, 0.0f);
        progressBar.styleName = "ProgressBarInfoExp";
        // The depth is computed over the whole window rather than content, which puts the bar
        // above every widget created so far.
        progressBar.setDepth(NGUITools.CalculateNextDepth(this.gameObject));
        progressBar.setBgSize(362, 26);
        progressBar.setFgSize(360, 20);
        progressBar.setFgPosition(-178, 0);
        progressBar.setFont(16);

        UILabel lblText = UICreate.createLabel(panelInfo, LanUtil.getValue(268040), -40, -387, 100, 30, 24);
        // RGB 60/100/110 out of 255 (for example 0.23529412 × 255 = 60) for the caption to the
        // left of the exp bar.
        lblText.color = new Color(0.23529412f, 0.39215687f, 0.43137255f);
        lblText.effectStyle = UILabel.Effect.None;

        // The button list is built by hand and parented under content, on content's layer, so it
        // renders with the rest of the window. setType's arguments are passed through unchanged.
        var btnObj = new GameObject();
        buttonList = btnObj.AddComponent<LuaButtonList>();
        btnObj.name = "ButtonList";
        btnObj.layer = content.layer;
        btnObj.transform.parent = content.transform;
        buttonList.setType(6, "playerInfo", "ButtonSwitch");
    }

    /// <summary>
    /// Each check is independent and compares the exact, case-sensitive GameObject name. A name
    /// that matches none of them does nothing.
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "BtnChengHao")
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PlayerdesignationWindow"));

        if (go.transform.name == "BtnTouXian")
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PlayerTitleWindow"));

        if (go.transform.name == "BtnShi")
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("worldLevel"));

        if (go.transform.name == "BtnDesc")
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("propertyTips"));

        if (go.transform.name == "BtnAddProperty")
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("propertySetting"));
        if (go.transform.name == "BtnSoul")
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SoulWindow"));
        if (go.transform.name == "btnShizhuang")
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fashion"));
    }

    /// <summary>
    /// Refresh order is the fighting score from PlayerData, then the exp bar, then the property
    /// list. It relies on fightingImage and config, which exist once OnStart has run.
    /// </summary>
    public void setPlayerData()
    {
        fightingImage.setNum(PlayerData.getInstance().data.fighting, "");
        UpdateExp();
        propertyPanel.refreshList();
    }
    /// <summary>
    /// state is compared through ToString, so both the string "0" and the integer 0 show the tag,
    /// and any other value removes it. The first "0" builds the tag sprite and its label on
    /// btnSoul; later "0" calls only reactivate it.
    /// </summary>
    public void CreateDoubleIcon(System.Object state)
    {
        if (state.ToString() == "0")
        {
            if (tagIcon == null)
            {
                tagIcon = UICreate.createUISprite(btnSoul.gameObject, "tab_bq1", -10, 13, null, MyUISettings.atlas);
                tagIcon.depth = btnSoul.depth + 1;

                UILabel lblPha5 = UICreate.createLabel(tagIcon.gameObject, LanUtil.getValue(310552), -4, 22, 120, 20, 20);
                lblPha5.effectStyle = UILabel.Effect.None;
                lblPha5.transform.localEulerAngles = new Vector3(0, 0, -45);
            }
            else
            {
                tagIcon.gameObject.SetActive(true);
            }
        }
        else
        {
            if (tagIcon != null)
            {
                // Unity destroys the object at the end of the frame. After that, Unity's
                // overloaded == makes tagIcon compare equal to null, so a later "0" builds a fresh
                // tag instead of reactivating the old one.
                UnityEngine.Object.Destroy(tagIcon.gameObject);
            }
        }
    }
    public void updatePlayerHp()
    {
    }
    public void updatePlayerMp()
    {
    }

    /// <summary>
    /// The bar's maximum is the first entry of the next level's list. At level 30 with top_level
    /// 100 it reads entry "31"; at or above the cap it reuses the top level's own entry, so the bar
    /// still has a maximum at max level. The text reads "exp/expMax", e.g. "1200/5000".
    /// </summary>
    public void UpdateExp()
    {
        int lvl = PlayerData.getInstance().data.lvl;
        // The dictionary indexer throws KeyNotFoundException if "top_level" is missing, and
        // Convert.ToInt32 throws on a non-numeric value.
        int maxLvl = Convert.ToInt32(config["top_level"]);
        long expMax;
        if (lvl < maxLvl)
        {
            var levelInfo = JsonUtil.getMiniObject(config, (lvl + 1).ToString()) as List<System.Object>;
            // If the level entry is missing, the as cast leaves levelInfo null and the indexing
            // here throws.
            expMax = long.Parse(levelInfo[0].ToString());
        }
        else
        {
            var levelInfo = JsonUtil.getMiniObject(config, maxLvl.ToString()) as List<System.Object>;
             expMax = long.Parse(levelInfo[0].ToString());
        }           

        progressBar.setMax(expMax);
        progressBar.setValue(PlayerData.getInstance().data.exp);
        progressBar.setText(PlayerData.getInstance().data.exp + "/" + expMax);
    }

    /// <summary>
    /// This method and the update methods after it forward directly to infoPanel, which does the
    /// actual work.
    /// </summary>
    public void refreshInfoPanel()
    {
        this.infoPanel.refreshList();
    }

    public void updateEquip(int index)
    {
        this.infoPanel.updateEquip(index);
    }

    internal void UpdateLevel()
    {
        this.infoPanel.UpdateLevel();
    }

    public void UpdateNickname()
    {
        this.infoPanel.UpdateNickName();
    }
    public void UndateTitle()
    {
        infoPanel.UndateTitle();
    }
    public void UpdateCompanion()
    {
        this.infoPanel.UpdateCompanion();
    }
    /// <summary>
    /// Builds the partner popup on the first click. Later clicks reuse it and only rewrite the two
    /// labels with the current companionName and intimacy. Either way the popup ends up visible,
    /// and its close sprite hides it without destroying it.
    /// </summary>
    public void openMarryInfoClick(GameObject go)
    {
        if (myMarryWiget == null)
        {
            myMarryWiget = UICreate.createUISprite(content, "tips", 450, -150);
            myMarryWiget.SetDimensions(200, 75);
            myMarryWiget.depth = 10;

            myMarryName = UICreate.createLabelType(myMarryWiget.gameObject, LanUtil.getValue(310553) + PlayerData.getInstance().data.companionName, 101022, 0, 14, 1, 1, 20);
            myMarryName.pivot = UIWidget.Pivot.Left;
            // A left pivot at the same x of -90 left-aligns both labels, one placed 15 units above
            // the centre line and one 15 below.
            myMarryName.transform.localPosition = new Vector3(-90, 15, 0);
            myMarryName.depth = myMarryWiget.depth + 1;

            myMarryValue = UICreate.createLabelType(myMarryWiget.gameObject, LanUtil.getValue(310554) + PlayerData.getInstance().data.intimacy, 101022, 0, -14, 1, 1, 20);
            myMarryValue.pivot = UIWidget.Pivot.Left;
            myMarryValue.transform.localPosition = new Vector3(-90, -15, 0);
            myMarryValue.depth = myMarryWiget.depth + 1;

            UISprite close = UICreate.createUISprite(myMarryWiget.gameObject, "btn_close", 98, 30, closeMarryInfo);
            close.depth = myMarryWiget.depth + 1;
            close.SetDimensions(40, 40);
        }
        else
        {
            myMarryName.text = LanUtil.getValue(310553) + PlayerData.getInstance().data.companionName;
            myMarryValue.text = LanUtil.getValue(310554) + PlayerData.getInstance().data.intimacy;
        }
        myMarryWiget.gameObject.SetActive(true);          
    }

    /// <summary>
    /// Only hides the popup, so the next openMarryInfoClick reuses the existing widgets.
    /// </summary>
    public void closeMarryInfo(GameObject go)
    {
        if (myMarryWiget != null)
            myMarryWiget.gameObject.SetActive(false);
    }

    /// <summary>
    /// After the base close logic runs, the window-level unused assets are unloaded.
    /// </summary>
    public override void onClose(GameObject gameobject)
    {
        base.onClose(gameobject);
        LoadManager.WindowUnloadUnusedAssets();
    }

}
