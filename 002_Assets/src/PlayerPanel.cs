/*
 * Builds and refreshes the main-screen player status panel as one shared instance: avatar, level,
 * blood and energy bar, combat power, two money labels, VIP icon, contract and buff indicators.
 * The constructor creates every widget under one root object and ends with refreshData, which
 * pulls the current values from PlayerData. After that, callers invoke the update methods one by
 * one as data changes. The show methods slide or snap the root between the position stored by
 * setLocation and an offset hidden position.
 */
using UnityEngine;
using System;
using AssemblyCSharp;

public class PlayerPanel : System.IDisposable 
{
    /// <summary>
    /// Contract value last given to updateContract; onContractClick reads it as seconds after the
    /// 1970 epoch.
    /// </summary>
    private int leftTicks = 0;
    private bool isThisShow = true;

	private GameObject content;

    private BattleMode battleMode;

    public Image headImage;
    private UISprite headBg;
    private UILabel lvLabel;
    private UILabel bloodLabel;
    private UILabel energyLabel;
	
	
	private UILabel labOcc;
    private VIPSprite vipSprite;
    private GameObject vipLevelUpEffectGo;
    private UISprite vipTips;
    private UIEffect designationEffect;
    /// <summary>
    /// Visible position saved by setLocation; showEverything and showEverythingNow place the hidden
    /// position relative to it.
    /// </summary>
    private int px;
    private int py;
    private int pz;
    private UISprite tipsSprite;
    private NumberImage fightingImage;
    private UISprite buffSprite;
    private NumberImage buffImage;
    private UISprite addZhanLiSprite;
    /// <summary>
    /// Combat power seen on the previous updateFighting call. The next call compares against it to
    /// size the change popup.
    /// </summary>
    private int curFighting = 0;
    private int addFighting = 0;

    //契约
    private UISprite contractSprite;
    
    
    //称号
	
	private UISprite designation;
	

	public GameObject playinfofabs ;

    private static PlayerPanel instance;
    private MoneyLabel GOLDmoneyLabel;
    private MoneyLabel COPPERmoneyLabel;
	
	/// <summary>
	/// Creates the panel on the first call only. Later calls return the same object and ignore
	/// parent until resetInstance or Dispose clears the static field.
	/// </summary>
	public static PlayerPanel getInstance(GameObject parent)
	{
		if (instance == null )
		{
			instance = new PlayerPanel(parent);	
		}
		return instance;
	}
	
	/// <summary>
	/// Only drops the static reference, so the next getInstance builds a new panel.
	/// </summary>
	public static void resetInstance()
	{
		instance = null;
	}

    private PlayerInfoPrefab playerInfoScript;
	
	private UIPanel uipanel = null ;
	
	private UISprite Occmark ;
    private UILabel fightLabel;
	
	/// <summary>
	/// Every widget must exist before the final refreshData call, which writes to the avatar,
	/// combat number, blood bar, level, ring icon and both money labels.
	/// </summary>
	private PlayerPanel(GameObject parent)
	{
        leftTicks = 0;
        content = UICreate.createGameObject(parent, 0, 0, 0);
        content.name = "playerPanel"; 
        // Scaling the root by the window scale resizes every child widget built below it together.
        content.gameObject.transform.localScale = Vector3.one * GlobalVar.winScale;

        uipanel = content.AddComponent<UIPanel>(); ;
        uipanel.depth = 1;
	

        if (playinfofabs == null)
        {
            //存这里为了不依赖于UnityEditor的场景编辑器
            playinfofabs = new GameObject();

            UISprite bgSprite = UICreate.createUISprite(playinfofabs, "user_bg", 0, 0, null, MyUISettings.atlas2);
            bgSprite.SetDimensions(266, 93);
            bgSprite.name = "bg";
            bgSprite.pivot = UIWidget.Pivot.Left;
            bgSprite.depth = -6;
            bgSprite.transform.localPosition = new Vector3(-2f, -69f, 1f);

            UISprite worldLevelBtn = UICreate.createUISprite(playinfofabs, "user_bg_btn2", 133 + 55, -97, openworld);
            worldLevelBtn.SetDimensions(73, 17);

            UILabel worldLevelLabel = UICreate.createLabel(worldLevelBtn.gameObject, LanUtil.getValue(281128), -13, -2, 100, 30, 20);
            worldLevelLabel.fontSize = 15;


            UIFilledSprite bloodBar = UICreate.createUIFilledSprite(playinfofabs, "playerBlood", 0, 0, null, MyUISettings.atlas2);
            bloodBar.SetDimensions(142, 14);
            bloodBar.name = "playerBlood";
            bloodBar.pivot = UIWidget.Pivot.TopLeft;
            bloodBar.transform.localPosition = new Vector3(95f, -56f, 1f);
            bloodBar.type = UISprite.Type.Filled;
            bloodBar.fillDirection = UISprite.FillDirection.Horizontal;


            // Picks the same sprite that updatePlayerOcc later uses, so the icon is right before
            // the first refresh.
            Occmark = UICreate.createUISprite(playinfofabs, "icon_quan2", 100f, -39f, null, null);
            Occmark.spriteName = PlayerData.getInstance().data.currentCharge >= 4 ? "icon_quan3" : "icon_quan2";

          


            // updatePlayerHp and updatePlayerMp fetch this component back from playinfofabs to
            // drive the bar.
            PlayerInfoPrefab playInfo = playinfofabs.AddComponent<PlayerInfoPrefab>();

            playInfo.isLoadChild = false;

           

            playinfofabs.transform.parent = content.transform;
            playinfofabs.transform.localPosition = new Vector3(0, 0, 0.2f);
            playinfofabs.transform.localScale = Vector3.one;

            playInfo.SetMaxWidth(202, 164);

        }
        if (headImage == null)
        {
            headImage = UICreate.createImage(content, "", 50, -65, 79, 79);
            headImage.transform.localPosition = new Vector3(50, -65, -10);
            headImage.setDepth(-1);
            headImage.onClick = onHeadImageClick;
            headImage.enable = true;
            headImage.name = "playerHeadImage";
        }
        if (battleMode == null)
        {
            battleMode = UICreate.create<BattleMode>(content, 6, -65);
            battleMode.name = "BattleMode";
        }
        if (lvLabel == null)
        {
            
            lvLabel = UICreate.createLabel(content.gameObject, "label", 0, 0, 100, 30, 20);
            lvLabel.depth = NGUITools.CalculateNextDepth(content.gameObject);
            lvLabel.name = "lvLabel";
            lvLabel.text = "";
            lvLabel.pivot = UIWidget.Pivot.Center;
            lvLabel.SetDimensions(25, 15);
            lvLabel.transform.localPosition = new Vector3(99,-40,-1);
            lvLabel.fontSize = 16;

        }
        if (bloodLabel == null)
        {
            bloodLabel = UICreate.createLabelType(content,"",101013/*{0}/{1}*/);
            bloodLabel.SetDimensions(170,20);
            bloodLabel.depth = NGUITools.CalculateNextDepth(content);
            bloodLabel.name = "bloodLabel";
            bloodLabel.pivot = UIWidget.Pivot.Center;
            bloodLabel.effectStyle = UILabel.Effect.Outline;
            bloodLabel.effectColor = new Color32(165, 95, 26, 255);
            bloodLabel.transform.localPosition = new Vector3(180,-63,-1);
            bloodLabel.text = "";

        }


        // The VIP icon is built here only when rvtype is 0; CreateVIPSprite relies on it existing
        // in that mode.
        if (vipSprite == null && ServerConfig.rvtype == 0)
        {
            vipSprite = UICreate.CreateVIPSprite(content, 0, 283, -48, 53, 53);
            vipSprite.setDepth(3);
            BoxCollider collider = vipSprite.gameObject.AddComponent<BoxCollider>();
            collider.size = new Vector3(80, 60, 0);
            collider.center = Vector3.zero;
            UIEventListener listener = vipSprite.gameObject.AddComponent<UIEventListener>();
            listener.onClick = onVipClick;
            RedPoint vipRedPoint = UICreate.createRedPoint(vipSprite.gameObject, "VIPGift", 13, 10);
            vipRedPoint.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            vipRedPoint.depth = 5;
            // The highlight effect stays on the VIP icon until the first VIP click destroys it.
            effect = UICreate.createEffect(vipSprite.gameObject, UrlManager.ModelPath("GUI_zjmSG", "effects/mainUI"), 0, 0, -500, SetQueue, true);

        }
        
        //充值按钮
        if (ServerConfig.rvtype == 1 || ServerConfig.rvtype == 3)
        {
            // The recharge button exists only for rvtype 1 or 3. Its handler therefore opens
            // ChargeWindow for 1 and Lua_TSChargeWindow for 3.
            UICreate.createUISprite(content, "icon_chongzhi", 300, -48, onchongzhiClick);
        }
        if (fightLabel == null)
        {
            fightLabel = UICreate.createLabelType(content, "", 124016);
            fightLabel.name = "fightLabel";

            fightLabel.pivot = UIWidget.Pivot.Left;
            fightLabel.transform.localPosition = new Vector3(146f, -44f, 0f);
            fightLabel.depth = 5;
            // Zeroing the baseline makes the first updateFighting record the current value without
            // showing a change popup.
            curFighting = 0;
            addFighting = 0;
        }

        if (fightingImage == null)
        {
            fightingImage = UICreate.create<NumberImage>(content,210,-30);
			fightingImage._depth = NGUITools.CalculateNextDepth(content);
			fightingImage.name = "fightingImage";
			fightingImage.numWidth = 12;
            fightingImage.prefix = "Zhanli_b";
            curFighting = 0;
            addFighting = 0;
        }

        if (GOLDmoneyLabel == null)
        {
            GOLDmoneyLabel = UICreate.createMoneyLabel(content, 3, 190, -80, -0.01f);
            GOLDmoneyLabel.setLabelEffct(UILabel.Effect.None);
            GOLDmoneyLabel.changeMoneySize(new Vector3(0.5f, 0.5f, 0.5f));
            GOLDmoneyLabel.setLabelX(13);
            GOLDmoneyLabel.setfontSize(14);
            GOLDmoneyLabel.setDepth(2);
            GOLDmoneyLabel.setLabelColor(new Color(180f / 255f, 200F / 255F, 210F / 255F, 1f));

        }

        if (COPPERmoneyLabel == null)
        {
            COPPERmoneyLabel = UICreate.createMoneyLabel(content, 2, 105, -80, -0.01f);
            COPPERmoneyLabel.setLabelEffct(UILabel.Effect.None);
            COPPERmoneyLabel.changeMoneySize(new Vector3(0.5f, 0.5f, 0.5f));
            COPPERmoneyLabel.setLabelX(10);
            COPPERmoneyLabel.setfontSize(14);
            COPPERmoneyLabel.setDepth(2);
            COPPERmoneyLabel.setLabelColor(new Color(180f / 255f, 200F / 255F, 210F / 255F, 1f));
        }
        
        //设置各种数据
        refreshData();
		
	}

    private UIEffect effect;
    /// <summary>
    /// Load callback for the VIP highlight effect: sets its render queue and clips it to a fixed
    /// rectangle.
    /// </summary>
    private void SetQueue(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3350);
        EffectUtil.SetClip(go, new Vector4(-1.77f, -1f, 1.77f, 1f));
    }
	
	private void openworld(GameObject go){
		AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam("worldLevel"));
	}
	
	
	/// <summary>
	/// Builds the VIP icon on demand when the constructor skipped it, using the current VIP level
	/// and a smaller size than the constructor's version. Does nothing if the icon already exists.
	/// </summary>
	public void CreateVIPIcon()
    {

        //vip状态
        if (vipSprite == null)
        {
            vipSprite = UICreate.CreateVIPSprite(content, VipInfoVO.getInstance().vipLevel, 272, -48, 32, 29);
            vipSprite.setDepth(3);
            BoxCollider collider = vipSprite.gameObject.AddComponent<BoxCollider>();
            collider.size = new Vector3(80, 60, 0);
            collider.center = Vector3.zero;
            UIEventListener listener = vipSprite.gameObject.AddComponent<UIEventListener>();
            listener.onClick = onVipClick;
            RedPoint vipRedPoint = UICreate.createRedPoint(vipSprite.gameObject, "VIPGift", 7, 10);
            vipRedPoint.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            vipRedPoint.depth = 5;

        }

	}
	public void CreateVIPSprite()
	{
        // Applies only in rvtype 0, where the constructor guarantees vipSprite exists. Visibility
        // follows whether the VIP function is open.
        if (ServerConfig.rvtype == 0)
        {
            if (FunctionManager.GetInstance().IsOpenedFunction("VIP"))
            {
                vipSprite.gameObject.SetActive(true);
            }
            else
            {
                vipSprite.gameObject.SetActive(false);
            }
        }
	}
	
    private void OnBloodClick(GameObject go)
    {
        AudioUtil.biaoqianClickBtnSound();
        string hpText = null;
        int money = 0;
        // Players with VIP level 0 see their actual pool as "current / max". Values of 10 or less
        // skip the money formatting. VIP players get a fixed text instead.
        if (VipInfoVO.getInstance().vipLevel == 0)
        {
            if (PlayerData.getInstance().data.currentHp > 10) hpText = DataUtils.ToMoneyForm(PlayerData.getInstance().data.currentHp) + " / " + DataUtils.ToMoneyForm(PlayerData.getInstance().data.MaxBloodCap);
            else hpText = PlayerData.getInstance().data.currentHp + " / " + DataUtils.ToMoneyForm(PlayerData.getInstance().data.MaxBloodCap);
        }
        else hpText = LanUtil.getValue(106402);
        // Cost grows linearly with level: level 10 gives 500 + 10 * 90 = 1400.
        money = 500 + PlayerData.getInstance().data.lvl * 90;
        string tipText = string.Format(LanUtil.getValue(106401), hpText, 10, money);
        TipsPanel.getInstance().ShowWindow(tipText, LanUtil.getValue(106400), 350, 230, 20, 0, 0,true);
    }
    private void onHeadImageClick(GameObject go)
    {
        AudioUtil.playClickBtnSound();
        // Inside this dungeon type the player info window is blocked and an alert shows instead.
        if (FuBenUtil.isZhuangBiFuBen())
        {
            OperateAlert.getInstance().show(LanUtil.getValue(310567));
        }
        else 
        AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam("playerInfo"));
        
    }
    private void delayStopVipLevelUpEffect()
    {
        if (vipLevelUpEffectGo != null) vipLevelUpEffectGo.SetActive(false);
    }
    /// <summary>
    /// Instantiates the level-up effect from the loaded bundle under the VIP icon.
    /// delayStopVipLevelUpEffect then hides it once after 60 timer ticks.
    /// </summary>
    private void loadVipLevelUpEffectComplete(LoadParam param)
    {
        vipLevelUpEffectGo = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_VIP_levelUp", typeof(GameObject))) as GameObject;
        vipLevelUpEffectGo.transform.parent = vipSprite.transform;
        vipLevelUpEffectGo.transform.localScale = Vector3.one;
        vipLevelUpEffectGo.transform.localPosition = Vector3.zero;
        vipLevelUpEffectGo.SetActive(true);
        FrameTimerManager.getInstance().add(60, 1, delayStopVipLevelUpEffect);
    }
	
	

    /// <summary>
    /// 刷新契约
    /// </summary>
    public void updateContract(int leftTick)
    {
        // A -1 arriving while a positive value is stored is ignored, so the known contract time is
        // kept.
        if (leftTicks > 0 && leftTick == -1) return; 
        leftTicks = leftTick;
        if (contractSprite == null)
        {
            contractSprite = UICreate.createUISprite(content, "contract", 265, -100, onContractClick);
            contractSprite.SetDimensions(50, 50);
        }
        // White marks an active contract; any non-positive value tints the icon cyan.
        if (leftTick > 0) contractSprite.color = Color.white; 
        else contractSprite.color = new Color(0, 1, 1);
      
        // Players below level 20, or inside the newbie dungeon, lose the contract sprite component
        // right after it is updated.
        if (PlayerData.getInstance().data.lvl < 20 || FuBenUtil.isNewBieFuBen()) GameObject.Destroy(contractSprite);
    }
    
    /// <summary>
    /// 刷新战斗模式
    /// </summary>
    public void UpdateFightMode()
    {
        battleMode.CurrentMode = PlayerData.getInstance().data.pk_state;
    }


    /// <summary>
    /// 刷新人物血蓝
    /// </summary>
    public void updatePlayerHp()
    {
        if (playerInfoScript == null)
        {
            // Cached on first use so later bar updates skip the component lookup.
            playerInfoScript = playinfofabs.GetComponent<PlayerInfoPrefab>();
        }
        playerInfoScript.setValue(PlayerData.getInstance().data.hp, PlayerData.getInstance().data.maxHp);
        // Bar and text are set from the same hp and maxHp values, so they always agree.
        bloodLabel.text = NumberUtil.FormatBlood(PlayerData.getInstance().data.hp) + "/" + NumberUtil.FormatBlood(PlayerData.getInstance().data.maxHp);
    }
	public void updatePlayerMp()
	{
		if (playerInfoScript == null)
		{		
			playerInfoScript = playinfofabs.GetComponent<PlayerInfoPrefab>();
		}
        uint mp = PlayerData.getInstance().data.mp;
        playerInfoScript.SetEnergy(mp, PlayerData.getInstance().data.maxMp);
        // The text form is written only when an energy label exists; the bar is always updated.
        if (energyLabel != null) energyLabel.text = mp + "/" + PlayerData.getInstance().data.maxMp;
	}

    /// <summary>
    /// 刷新人物等级
    /// </summary>
    public void updatePlayerLevel()
    {
        // With charge 4 or more, levels above 370 show the amount past 370: level 375 shows "5".
        // At charge 3 it shows "375".
        lvLabel.text = (PlayerData.getInstance().data.level > 370 && PlayerData.getInstance().data.currentCharge >= 4) ? (PlayerData.getInstance().data.level - 370).ToString() : PlayerData.getInstance().data.level.ToString();
    }
	
	/// <summary>
    /// 刷新战斗按钮
    /// </summary>
	public void updateFightButton()
	{
	}
    public void updateGOLDmoneyLabel()
    {
        GOLDmoneyLabel.setText(NumberUtil.FormatMoney(PlayerData.getInstance().data.moneyData.gold));
    }
    public void updateCOPPERmoneyLabel()
    {
        COPPERmoneyLabel.setText(NumberUtil.FormatMoney(PlayerData.getInstance().data.moneyData.bind_gold));
    }

	public void updatePlayerOcc()
    {
        Occmark.spriteName = PlayerData.getInstance().data.currentCharge >= 4 ? "icon_quan3" : "icon_quan2";
	}
	
	public void updateFighting()
    {
        fightingImage.setNum(PlayerData.getInstance().data.fighting);
        // Shifts the number right by 12 units per extra digit to match numWidth. For example,
        // 12345 has five digits and goes to x = 153 + 4 * 12 = 201.
        fightingImage.setLocation(153 + (PlayerData.getInstance().data.fighting.ToString().Length - 1) * 12, -45);

        // A baseline below 1 means nothing was recorded yet, so the value is stored without a
        // popup.
        if (curFighting < 1)
        {
            curFighting = PlayerData.getInstance().data.fighting;
        }
        else {
            // During a scene change the value is re-based silently, so loading a scene never
            // triggers a popup.
            if (LoadingScreen.isChangeScene)
            {
                curFighting = PlayerData.getInstance().data.fighting;
            }
            else {
                // Positive or negative difference from the last value: 1000 to 1200 gives +200.
                // The popup is suppressed in the two named dungeon types.
                addFighting = PlayerData.getInstance().data.fighting - curFighting;
                if (curFighting > 1 && addFighting != 0)
                {
                    if (!FuBenUtil.isInXianYuZhengBa && !FuBenUtil.isWorldBossFuBen())
                    {
                        ChangeFighting.getInstance().showChange(addFighting);
                    }
                }
                curFighting = PlayerData.getInstance().data.fighting;
            }
        }
        // Runs after every combat-power update, whichever branch was taken.
        PlayerTitleManager.GetInstance().checkred();
    }

    /// <summary>
    /// 刷新所有数据
    /// </summary>
    public void refreshData()
    {
        // Order matters only in that every call reads the latest PlayerData. Each one writes to
        // its own widget.
        headImage.Url = UrlManager.GetImagesPath(PlayerData.getInstance().data.headUrl);
        updateFighting();
        updatePlayerHp();
        updatePlayerLevel();
        updatePlayerOcc();
        updateFightButton();
        updateGOLDmoneyLabel();
        updateCOPPERmoneyLabel();
    }

    /// <summary>
    /// 点击vipSprite,打开VIP窗口
    /// </summary>
    /// <param name="go"></param>

    private void onVipClick(GameObject go)
    {
        // The highlight effect is removed on the first click even when the dungeon check below
        // stops the window from opening.
        if(effect!=null)
        {
            UnityEngine.Object.Destroy(effect.gameObject);
            effect = null;
        }

        if (FuBenUtil.isZhuangBiFuBen()) return;

        AudioUtil.biaoqianClickBtnSound();

        // Players with VIP time left get the privilege window; everyone else gets the purchase
        // window.
        if (VipInfoVO.getInstance().remainTime > 0)
        {
            AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_VipprivilegeWindow"));
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_ExtremeBuyVipWindow"));
        }
    }

    /// <summary>
    /// 充值页面
    /// </summary>
    /// <param name="go"></param>
    private void onchongzhiClick(GameObject go)
    {
        if(ServerConfig.rvtype == 2 || ServerConfig.rvtype == 3)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_TSChargeWindow"));
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow"));
        }
    }
    /// <summary>
    /// 变强按钮
    /// </summary>
    /// <param name="go"></param>
	private void onStrongClick(GameObject go)
	{
        if (FuBenUtil.isZhuangBiFuBen()) return;
		AudioUtil.biaoqianClickBtnSound();
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("StrongWindow"));
	}

    /// <summary>
    /// 契约
    /// </summary>
    /// <param name="go"></param>
    private void onContractClick(GameObject go)
    {
        // Local-time 1970 epoch used as the base for converting leftTicks into a calendar date.
        System.DateTime epoch = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));

        // Appending seven zeros multiplies by 10,000,000, turning seconds into TimeSpan ticks of
        // 100 ns. For example, 5 becomes 50000000 ticks, which is 5 seconds. A negative value such
        // as -1 parses to -10000000.
        long ticks = long.Parse(leftTicks + "0000000");
        System.TimeSpan toNow = new System.TimeSpan(ticks);

        System.DateTime targetTime = epoch.Add(toNow);
        
        string dateText = String.Format(LanUtil.getValue(10738), targetTime.ToString("yyyy/MM/dd"));

        string tipFormat = LanUtil.getValue(107538);
        // Zero or negative contract values replace the computed date with a fixed text, so the
        // date above is only shown for positive values.
        if (leftTicks <= 0) dateText = LanUtil.getValue(107539);
        TipsPanel.getInstance().ShowWindow(string.Format(tipFormat, dateText), "", 510, 300, 20, 0, 0, true);
    }
    /// <summary>
    /// Must be called before the show methods, because they rebuild both positions from the stored
    /// coordinates. Until then they use 0,0,0.
    /// </summary>
    public void setLocation(int x, int y, int z = 0)
    {
        px = x;
        py = y;
        pz = z;
        content.gameObject.transform.localPosition = new Vector3(x, y, z);
    }
    public void setVisible(bool isVisible)
    {
        content.gameObject.SetActive(isVisible);
    }
	public void showEverything(bool isShow)
	{
        isThisShow = isShow;
		if(isShow)
		{
			// Slides back to the stored position over flashShowTime. If an NPC talk is waiting,
			// TryOpenNpcTalk is scheduled shortly after.
			iTween.MoveTo(content.gameObject,iTween.Hash("position", new Vector3(px, py, pz), "time", MainWinUtil.flashShowTime,"islocal",true , "oncomplete", "SwithOutEnd"));
            if (MainWinUtil.isWaitTalk)
            {
                FrameTimerManager.getInstance().add(3, 1, TryOpenNpcTalk);
            }
		}
		else
		{
			// The hidden position is 300 left and 190 up from the stored one: setLocation(100,
			// -50) hides at (-200, 140).
			iTween.MoveTo(content.gameObject,iTween.Hash("position", new Vector3(px - 300, py + 190, pz),"time", MainWinUtil.flashHideTime,"islocal",true , "oncomplete", "SwithOutEnd"));
		}
		
		
		
	}
    private void TryOpenNpcTalk()
    {
        // Rechecks both conditions when the timer fires, because the wait flag or busy state may
        // have changed since scheduling.
        if (MainWinUtil.isWaitTalk && !MainWinUtil.IsBusying()) AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("npcTalk", 0, 1));
    }
	
    /// <summary>
    /// Same two positions as showEverything, applied at once with no tween or NPC talk check.
    /// </summary>
    public void showEverythingNow(bool isShow)
    {
        isThisShow = isShow;
        if (isShow)
        {
            content.transform.localPosition = new Vector3(px, py, pz);
        }
        else {
            content.transform.localPosition = new Vector3(px - 300, py + 190, pz);
        }
    }
    public void GetBloodInfo(BloodPoolData data)
    {
        // Truncated integer percentage of the pool: 333 of 1000 gives 33.
        int index = (int)(data.currentHp / (float)data.MaxHp * 100f);

    }
    public void UseMedicine()
    {
    }

    internal void showVip(bool show)
    {
        // The Unity bool conversion is false both for null and for a destroyed icon, so either
        // case is skipped.
        if ((bool)vipSprite) vipSprite.gameObject.SetActive(show);
    }

    

    internal void SetWatchingStatue(bool isWatching)
    {
        // While watching, the VIP icon is hidden; it shows again when watching ends.
        if(vipSprite!=null) vipSprite.gameObject.SetActive(!isWatching);
    }

    public void ShowTips(bool show)
    {
        if (show)
        {
            // Created only once, so repeated show calls add no duplicates. Hiding destroys the
            // icon and clears the field so the next show rebuilds it.
            if (tipsSprite == null)
            {
                tipsSprite = UICreate.createUISprite(content, "tipsIcon", 28, -20);
                tipsSprite.name = "tipsSprite";
                tipsSprite.depth = 3;
                tipsSprite.SetDimensions(15, 15);
            }
        }
        else
        {
            if (tipsSprite != null)
            {
                UnityEngine.Object.Destroy(tipsSprite.gameObject);
                tipsSprite = null;
            }
        }
    }

    public void ShowVIPTips(bool show)
    {
        if (show)
        {
            if (vipTips == null)
            {
                // Parented to the VIP icon, so that icon must exist before the tip is shown.
                vipTips = UICreate.createUISprite(vipSprite.gameObject, "tipsIcon", 15, 25);
                vipTips.name = "vipTips";
                vipTips.depth = 5;
                vipTips.SetDimensions(15, 15);
            }
        }
        else
        {
            if (vipTips != null)
            {
                UnityEngine.Object.Destroy(vipTips.gameObject);
                vipTips = null;
            }
        }
    }

    private UILabel buffLabel;
    private long buffEndTime;
    public void updateBuffIcon()
    {
        
        // The label and its clickable background are created on first use. Later calls only change
        // the text and timer.
        if(buffLabel==null)
        {
            buffLabel = UICreate.createLabelType(content, "Buffx0", 107013, 120, -98, 1, 1, 20);
            buffLabel.depth = 10;
            UISprite back = UICreate.createUISprite(buffLabel.gameObject, "user_bg_btn1", 0, 1, onBuffClick);
            back.depth = -1;
            back.SetDimensions(84, 17);
        }
        int count = BuffManager.getInstance().roleBuffCount;
        if (count > 0)
        {
            // Stores the end time that onTimer compares against the current tick on each timer
            // call.
            buffEndTime = BuffManager.getInstance().roleEndTime;
            FrameTimerManager.getTimer("default").add(1, 0, onTimer);
            buffLabel.text = "Buffx"+count;
        }
        else
        {
            buffLabel.text = "Buffx0";
            // With no buffs the check timer is removed, so onTimer stops running.
            FrameTimerManager.getTimer("default").remove(onTimer);
        }
    }

    private void onTimer()
    {
        // Once the stored end time has passed, the timer removes itself and tells the buff panel
        // to close.
        if (buffEndTime < TimeUtil.getNowTick())
        {
            FrameTimerManager.getTimer("default").remove(onTimer);
            AppFacade.getInstance().SendNotification("buffPanelShow", false);
        }
    }

    private void onBuffClick(GameObject go)
    {
        AppFacade.getInstance().SendNotification("buffPanelShow",true);
    }

    /// <summary>
    /// Like resetInstance, this only clears the static reference; the created widgets are left in
    /// place.
    /// </summary>
    public void Dispose()
    {
        instance = null;
    }
}
