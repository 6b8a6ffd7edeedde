/*
 * Popup window for a set of purchasable gift tiers. OnStart makes sure the activity atlas is
 * loaded, caching it on ActivityManager, before initUI builds the tier buttons, reward icons, a 3D
 * preview and the buy button. Selecting a tier through onC keeps curSelIndex and curData in sync,
 * refreshes the rewards, price, title art and visible preview model, and then calls updateStatus.
 * Actions go out as notifications carrying the 1-based tier number curSelIndex + 1, and tier state
 * is read back from ActivityManager by that same number. Once started, a one-second repeating
 * setTimeLeft keeps the countdown label current until destroy cancels it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZeroGiftWindow : HintWindow
{
    /// <summary>
    /// Tier buttons in creation order; onC indexes this list by the number parsed from the clicked
    /// GameObject's name.
    /// </summary>
    private List<ZeroGiftItem> lsBtns = new List<ZeroGiftItem>();
    /// <summary>
    /// Reward icon pool reused across tier selections; icons beyond the current reward count are
    /// hidden, not destroyed.
    /// </summary>
    private List<ToolImage> lsItems = new List<ToolImage>();
    private ZeroGiftItem curSelectBtn;
    private int curSelIndex;
    private Dictionary<string, object> curData;
    private Button btn;
    private UILabel lblTime;
    private UILabel lblMoney;
    private UISprite spMoney;
    private Image imgTitle;
    private UIEffect effBox;
    private UIEffect effBox2;
    private UIEffect effBox3;
    private RotationPlayer m_rotationPlayer = null;
    private GameObject playerGo;
    private CameraModelContainer modelContainer;
    /// <summary>
    /// Guards updateStatus so the repeating setTimeLeft invoke is started only once; destroy resets
    /// it.
    /// </summary>
    private bool isLoop = false;

    protected override void OnStart()
    {
        PopupUtil.SetTransparentBgAlpha(185f / 255f);
        PopupUtil.setBgShow(true);
        // The atlas is cached on ActivityManager, so only the first opening waits for the load
        // callback before initUI runs.
        if (ActivityManager.GetInstance().actAtlas == null)
        {
            LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("activity").Replace("?", ""), loadAtlas);
        }
        else
        {
            initUI();
        }

        // Registered straight away on both paths, before the atlas-loading path reaches initUI;
        // destroy removes it again by the name "ZeroGiftMediator".
        AppFacade.getInstance().RegisterMediator(new ZeroGiftMediator(this));
    }

    public override void destroy()
    {
        base.destroy();
        if (m_rotationPlayer != null)
        {
            m_rotationPlayer.destroy();
        }
        m_rotationPlayer = null;
        // Stops the timer started in updateStatus and clears isLoop, so a later updateStatus on
        // this instance would start the timer again.
        CancelInvoke("setTimeLeft");
        isLoop = false;
        AppFacade.getInstance().RemoveMediator("ZeroGiftMediator");
    }

    private void loadAtlas(LoadParam param)
    {
        ActivityManager.GetInstance().actAtlas = param.uiatlas;
        initUI();
    }

    private void initUI()
    {
        hideBg = true;
        CameraModelContainer.textureDepth = 1;
        modelContainer = UICreate.create<CameraModelContainer>(gameObject, -80.0f);
        modelContainer.SetSize(450, 390);
        modelContainer.SetColliderSize(0, 0, 0);
        // The models added below are parented under this content object, which is shifted 2000
        // units up.
        modelContainer.GetContentGo().transform.localPosition = new Vector3(0.0f, 2000.0f);

        Image img = UICreate.create<Image>(gameObject);
        img.setDepth(-1);
        img.setSize(832, 512);
        img.Url = UrlManager.GetImagesPath("activity/lylb_bg.png");
        img.setEnable(false, false);
        img.onLoadComplete = onRoleLoadFinish;

        imgTitle = UICreate.create<Image>(gameObject);
        imgTitle.setDepth(0);
        imgTitle.Url = UrlManager.GetImagesPath("activity/lylb_txt1.png");
        imgTitle.setEnable(false, false);
        imgTitle.onLoadComplete = onRoleLoadFinish;
        imgTitle.setLocation(100.0f, 102.0f);

        Image img2 = UICreate.create<Image>(gameObject);
        img2.setDepth(1);
        img2.setSize(235, 149);
        img2.Url = UrlManager.GetImagesPath("activity/lylb_qipao.png");
        img2.setEnable(false, false);
        img2.setLocation(-460.0f, 222.0f);

       UICreate.createUISprite(gameObject, "lylb_zhenfatu", -120.0f, -120.0f, null, ActivityManager.GetInstance().actAtlas);
        UICreate.createUISprite(gameObject, "lylb_+", 244.0f, -62.0f, null, ActivityManager.GetInstance().actAtlas);

        int count = ActivityConfig.getZeroItemsLen();
        int i = 0;
        ZeroGiftItem item;
        // Buttons stack downward 76 units apart: i = 0 sits at y -4 and i = 2 at y -156.
        for (; i < count; i++)
        {
            item = new ZeroGiftItem(gameObject, i);
            item.setPos(new Vector2(-318.0f, -4 - 76 * i));
            item.onSelect = onC;
            lsBtns.Add(item);
        }

        btn = UICreate.createButton(gameObject, "", 286, -208, 154, 56, 28);
        btn.styleName = "ButtonOrange";
        btn.onClick = onBuy;
        UICreate.createRedPoint(btn.gameObject, "btnZeroBuy", 74, 24);

        UICreate.createLabelType(gameObject, LanUtil.getValue(266142), 101, 324, 10, 1, 1, 20);
        lblTime = UICreate.createLabelType(gameObject, string.Format(LanUtil.getValue(266144), 0), 101022, 200, -208, 1, 1, 20);
        lblTime.pivot = UIWidget.Pivot.Right;
        lblTime.spacingX = 1;
        lblTime.transform.localPosition = new Vector3(200.0f, -208.0f);

        spMoney = UICreate.createUISprite(gameObject, "money_3", 370f, -120f);
        lblMoney = UICreate.createLabelType(gameObject, "", 101, 348, -122, 1, 1, 24);
        lblMoney.pivot = UIWidget.Pivot.Right;
        lblMoney.transform.localPosition = new Vector3(348.0f, -122.0f);
        lblMoney.color = Color.yellow;

        // Career 1 uses the first item id and every other career the second; this id chooses the
        // fashion set for the preview body.
        string itemId = "3141030010041";
        if (PlayerData.getInstance().data.career == 1)
        {
            itemId = "3141030010041";
        }
        else
        {
            itemId = "3142030010041";
        }
           
        // On first initialization m_rotationPlayer is null, so initBody builds the body.
        if (m_rotationPlayer != null)
        {
            playerGo.SetActive(true);
        }
        else
        {
            initBody(itemId);
        }
        string weaponStr = "GUI_weapon_11010_01";
        float scale = 1.0f;
        Vector3 pos = Vector3.zero;
        // Weapon effect scale and position also depend on career: 0.9 at (-40, 140) for career 1,
        // and 2.0 at (-40, 25) otherwise.
        if (PlayerData.getInstance().data.career == 1)
        {
            weaponStr = "GUI_weapon_11010_01";
            scale = 0.9f;
            pos = new Vector3(-40, 140, 0);
        }
        else
        {
            weaponStr = "GUI_weapon_21010_01";
            scale = 2.0f;
            pos = new Vector3(-40, 25, 0);
        }
        effBox2 = UICreate.createEffect(modelContainer.GetContentGo(), UrlManager.ModelPath(weaponStr, "effects/mainUI"), pos.x, pos.y, 0.0f, onLoadEffFinish);
        effBox2.SetScale(scale, scale, scale);
        modelContainer.AddModel(effBox2);

        // The mount effect is turned 180 degrees about y, moved, and scaled to 0.8.
        effBox3 = UICreate.createEffect(modelContainer.GetContentGo(), UrlManager.ModelPath("602000103", "mounts"), -95.0f, 0.0f, 0.0f, onLoadEffFinish);
        effBox3.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
        effBox3.setLocation(-35.0f, -10.0f, 200.0f);
        modelContainer.AddModel(effBox3);
        effBox3.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

        // Selects the first tier by default, which requires getZeroItemsLen to report at least one
        // tier; this runs before sGetZeroInfo asks for fresh state.
        onC(lsBtns[0].getGO());

        AppFacade.getInstance().SendNotification("sGetZeroInfo");
    }

    private void onRoleLoadFinish(GameObject go)
    {
        // Shared load callback for the background and title images: it sizes the texture to its
        // pixels and trims 1% from each edge of the UV rect.
        Image img = go.GetComponent<Image>();
        img.makePixelPerfect();
        img.MainUITexture.uvRect = new Rect(0.01f, 0.01f, 0.98f, 0.98f);
    }

    private void onBuy(GameObject go)
    {
        int giftStatus;
        // The manager takes the 1-based tier number. Status 0 allows buying and 1 allows claiming
        // through sGetZeroGift; any other value makes the click do nothing.
        giftStatus = ActivityManager.GetInstance().getZeroGiftStatusByIndex(curSelIndex + 1);
        if (giftStatus == 0)
        {
            // A level of -1 means no level requirement; otherwise a player below that level gets
            // an alert whose confirm runs toDaily.
            if (JsonUtil.getInt(curData, "level") != -1)
            {
                if (PlayerData.getInstance().data.lvl < JsonUtil.getInt(curData, "level"))
                {
                    MyAlert.cancelEnable = true;
                    MyAlert.getInstance().showWindow(LanUtil.getValue(266146), toDaily);
                }
                else
                {
                    // With enough money, a confirmation naming the goldBuy price and tier name
                    // sends sBuyZeroGift only when accepted; with too little, the charge prompt
                    // opens with the price.
                    if (MoneyConfig.isEnoughMoney(JsonUtil.getInt(curData, "goldBuy"), JsonUtil.getInt(curData, "setgoldtype")))
                    {
                        MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(100120), JsonUtil.getInt(curData, "goldBuy"), ActivityConfig.getZeroGiftName(curSelIndex)), () =>
                        {
                            AppFacade.getInstance().SendNotification("sBuyZeroGift", curSelIndex + 1);
                        });
                    }
                    else
                    {
                        ChargePromptWindow.getInstance().ShowWindow(JsonUtil.getInt(curData, "goldBuy"));
                    }
                }
            }
            else
            {
                if (MoneyConfig.isEnoughMoney(JsonUtil.getInt(curData, "goldBuy"), JsonUtil.getInt(curData, "setgoldtype")))
                {
                    MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(100120), JsonUtil.getInt(curData, "goldBuy"), ActivityConfig.getZeroGiftName(curSelIndex)), () =>
                    {
                        AppFacade.getInstance().SendNotification("sBuyZeroGift", curSelIndex + 1);
                    });
                }
                else
                {
                    ChargePromptWindow.getInstance().ShowWindow(JsonUtil.getInt(curData, "goldBuy"));
                }
            }
        }
        else if (giftStatus == 1)
        {
            AppFacade.getInstance().SendNotification("sGetZeroGift", curSelIndex + 1);
        }
    }

    private void toDaily()
    {
        // If the daily function is not open yet, the alert is simply closed.
        if (FunctionManager.GetInstance().IsOpenedFunction("Daily"))
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("DailyTask"));
        }
        else
        {
            MyAlert.getInstance().destroy();
        }
    }

    void onLoadEffFinish(GameObject go)
    {
        // Set one above the panel's starting render queue so the effect draws above that panel's
        // widgets.
        EffectUtil.SetRenderQueue(go.transform, GetParentUIPanel().startingRenderQueue + 1);
    }

    private void initBody(string itemId)
    {
        // The preview body copies the player's class, talisman and category data but uses the
        // fashion list of the given item id, an empty nickname and hp 1.
        UsData usData = new UsData();
        usData.fashionList = FashionManager.GetInstance().GetFashionList(itemId);
        usData.occCareer = PlayerData.getInstance().data.occCareer;
        usData.srcCid = PlayerData.getInstance().data.srcCid;
        usData.category = PlayerData.getInstance().data.category;
        usData.nickname = "";
        usData.hp = 1;
        usData.isShowFahion = true;
        usData.talismanId = PlayerData.getInstance().data.talismanId;
        usData.talismanGrade = PlayerData.getInstance().data.talismanGrade;
        usData.IsUI = true;
        usData.dir = 0;
        // playerGo is kept so onC and initUI can show or hide the body without rebuilding it.
        playerGo = UICreate.createGameObject(modelContainer.GetContentGo());
        m_rotationPlayer = new RotationPlayer(playerGo, "", usData, null, null);
        m_rotationPlayer.setLocation(-45.0f, -8.0f, 10.0f);
        m_rotationPlayer.SetEulerAngles(Vector3.zero);
        m_rotationPlayer.setLocalScale(1.0f, 1.0f, 1.0f);
        m_rotationPlayer.setColliderCenter(-15.0f, -2020, -20);
        m_rotationPlayer.setColliderSize(280, 300);
        modelContainer.AddModel(m_rotationPlayer);
    }

    private void onC(GameObject go)
    {
        if (curSelectBtn != null)
        {
            curSelectBtn.isSelect(false);
        }
        // The clicked button's GameObject name must parse to its index in lsBtns, or int.Parse
        // throws.
        curSelIndex = int.Parse(go.name);
        curSelectBtn = lsBtns[curSelIndex];
        curSelectBtn.isSelect(true);

        curData = ActivityConfig.getZeroAttrByIndex(curSelIndex);
        updateItems();
        setBtnText();
        lblMoney.text = "[b]" + JsonUtil.getString(curData, "goldReturn") + "[-]";
        // goldtype 1 shows the money_2 icon; any other value shows money_3.
        spMoney.spriteName = JsonUtil.getInt(curData, "goldtype") == 1 ? "money_2" : "money_3";

        imgTitle.Url = UrlManager.GetImagesPath("activity/" + JsonUtil.getString(curData, "titleUrl") + ".png");
        imgTitle.makePixelPerfect();

        // The weapon effect shows only for tier 1 and the mount only for tier 2; the body shows
        // for tier 0, created on first need, and is hidden otherwise.
        effBox2.gameObject.SetActive(curSelIndex == 1);
        effBox3.gameObject.SetActive(curSelIndex == 2);
        string itemId = "3141030010041";
        if (curSelIndex == 1 && m_rotationPlayer != null)
        {
            playerGo.SetActive(false);
        }
        else if (curSelIndex == 0)
        {
            if (PlayerData.getInstance().data.career == 1)
            {
                itemId = "3141030010041";
            }
            else
            {
                itemId = "3142030010041";
            }
               
            if (m_rotationPlayer != null)
            {
                playerGo.SetActive(true);
            }
            else
            {
                initBody(itemId);
            }
        }
        else
        {
            if (m_rotationPlayer != null)
            {
                playerGo.SetActive(false);
            }
        }
        updateStatus();
    }

    private void setBtnText(bool isGot = false)
    {
        // isGot swaps the label for text 181064 and grays and disables the button; otherwise the
        // level is formatted into text 266145.
        int lvl = JsonUtil.getInt(curData, "level");
        if (lvl != -1)
        {
            btn.setText(isGot ? LanUtil.getValue(181064) : string.Format(LanUtil.getValue(266145), lvl));
        }
        else
        {
            btn.setText(isGot ? LanUtil.getValue(181064) : string.Format(LanUtil.getValue(266145), lvl));
        }
        btn.SetBtnGray(isGot);
        btn.enable = !isGot;
    }

    private void updateItems()
    {
        // Rewards hold one list per career, indexed by career - 1, so career 1 reads the first
        // list; each reward is [itemId, count].
        List<object> rewards = (curData["rewards"] as List<object>)[PlayerData.getInstance().data.career - 1] as List<object>;
        int i = 0;
        for (; i < rewards.Count; i++)
        {
            if (i < lsItems.Count)
            {
                lsItems[i].Value = MoreUtil.PackVo((rewards[i] as List<object>)[0].ToString());
                lsItems[i].setCountByText((rewards[i] as List<object>)[1].ToString());
                lsItems[i].gameObject.SetActive(true);
                lsItems[i].SetHotActive(true, 0.6f, "tab_bq1", "외형", -11, 11, -4, 25);
                lsItems[i].setHoteffActive(true, LoadFinish, 0.8f);
            }
            else
            {
                // New icons go on a 3-column grid 80 units apart: i = 4 falls in column 1, row 1,
                // at (106, -102).
                lsItems.Add(createItem((rewards[i] as List<object>)[0].ToString(), 26 + (i % 3) * 80, -22 - (i / 3) * 80, (rewards[i] as List<object>)[1].ToString()));
            }
        }
        // Icons left over from a tier with more rewards are hidden.
        i = rewards.Count;
        for (; i < lsItems.Count; i++)
        {
            lsItems[i].gameObject.SetActive(false);
        }
    }

    private void LoadFinish(GameObject go)
    {
        // Set ten above the panel's starting queue, then clipped to the panel.
        EffectUtil.SetRenderQueue_Test(go.transform, GetParentUIPanel().startingRenderQueue + 10);
        EffectUtil.SetClip(go);
    }

    private ToolImage createItem(string id, int x, int y, string count)
    {
        ToolImage item = UICreate.create<ToolImage>(gameObject);
        item.Value = MoreUtil.PackVo(id);
        item.transform.localPosition = new Vector3(x, y);
        item.w = 52;
        item.h = 52;
        item.setFrameSize(60, 60);
        item.isCountLabelShow = false;
        item.cellType = PackConfig.cellClickType.DEFAULT;
        item.setCountByText(count);
        item.SetHotActive(true, 0.6f, "tab_bq1", "외형", -11, 11, -4, 25);
        item.setHoteffActive(true, LoadFinish, 0.8f);
        return item;
    }

    public void updateStatus()
    {
        int status = ActivityManager.GetInstance().getZeroGiftStatusByIndex(curSelIndex + 1);
        // Status 2 is the bought state, as the else branch in setTimeLeft notes, and it locks the
        // button.
        setBtnText(status == 2);
        // Red point 289 follows the manager's red-point flag for the selected tier.
        RedPointManager.GetInstance().SetState(289, ActivityManager.GetInstance().getZeroActBtnRedShow(curSelIndex + 1));
        if (!isLoop)
        {
            isLoop = true;
            // Fires immediately and then once every second.
            InvokeRepeating("setTimeLeft", 0f, 1f);
        }
    }

    private void setTimeLeft()
    {
        int status = ActivityManager.GetInstance().getZeroGiftStatusByIndex(curSelIndex + 1);
        int status2 = ActivityManager.GetInstance().getZeroGiftrebateStateByIndex(curSelIndex + 1);        
        int timeLeft;
        // Before purchase the countdown uses the shared time from getZeroGiftTime(-1); once bought
        // it uses the tier's own time and text 266147.
        if (status != 2)
        {
            timeLeft = (int)ActivityManager.GetInstance().getZeroGiftTime(-1);
            // A non-positive time shows text 310174 in place of a countdown.
            if (timeLeft <= 0)
            {

                 lblTime.text = "[41ff00]" + LanUtil.getValue(LanUtil.getValue(310174));
            }
            else
            {
                lblTime.text = "[41ff00]" + string.Format(LanUtil.getValue(266144), DateUtil.MsToStr(timeLeft, true))+"[-]";
            }
        }
        else//已购买
        {
            timeLeft = (int)ActivityManager.GetInstance().getZeroGiftTime(curSelIndex + 1);
            if (timeLeft <= 0)
            {
                lblTime.text = "[41ff00]"+ LanUtil.getValue(LanUtil.getValue(310174));
            }
            else
            {
                lblTime.text = "[41ff00]" + string.Format(LanUtil.getValue(266147), DateUtil.MsToStr(timeLeft, true)) + "[-]";
            }
        }
        // Called after every tick, whichever branch ran.
        ActivityManager.GetInstance().reduceZeroGiftTime();
    }
}
