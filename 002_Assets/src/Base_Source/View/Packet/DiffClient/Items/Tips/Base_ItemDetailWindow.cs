/*
 * Shows an item tip popup: a background sprite with its own collider, plus a full-screen collider
 * that closes the tip when clicked. Callers store the item with setItemData, and for fashions also
 * SetState, before OnLaterStart runs, because setUI then reads them to build the action buttons.
 * createButtons puts the buttons in btnArr, each under a fixed integer key, depending on
 * windowType and the item's fields. setBtnLocation sorts them by key and stacks them along the
 * background's right edge. Click handlers send AppFacade notifications or open other windows, and
 * most then call destroy, which resets the static state (instance, isShowTips, isClose).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

using UnityEngine;
using AssemblyCSharp;
using System.Linq;

/// <summary>
/// 物品详细
/// </summary>
public class Base_ItemDetailWindow : BaseTipsWindow
{

    /// <summary>
    /// Assigned to gameObject.name at the end of OnStart.
    /// </summary>
    protected string tipsName = "itemDetail";
   
    /// <summary>
    /// Width and height applied by setSize to every action button, after UICreate.createButton has
    /// already built it at 154 by 56.
    /// </summary>
    protected int[] buttonSize = new int[] { 154, 56 };

    /// <summary>
    /// Initial background size passed to SetBGSize in createBaseUI; the height starts at 0, so the
    /// background has no visible height until a subclass resizes it.
    /// </summary>
    protected int width_click = 305;
    protected int height_click = 0;

    /// <summary>
    /// Local z of the tip root, set in createBaseUI and set again in setBtnLocation after the
    /// buttons are placed.
    /// </summary>
    protected int tipsZ = -1000;
    /// <summary>
    /// True from OnStart until destroy.
    /// </summary>
    public static bool isShowTips = false;
    /// <summary>
    /// CloseTips only destroys the tip while this is true; destroy always sets it back to true.
    /// </summary>
    public static bool isClose = true;

    /// <summary>
    /// Maps a fixed slot number to each kind of button, and that key order decides the stacking in
    /// setBtnLocation. Dictionary.Add throws ArgumentException on a duplicate key, so each Create
    /// method that uses Add may run at most once between clears. CreateTestUseBtn and the fashion
    /// creators check ContainsKey first. Keys 12 are shared by the couple exchange and faction
    /// exchange buttons, which come from different switch cases.
    /// </summary>
    protected Dictionary<int, Button> btnArr = new Dictionary<int, Button>();

    protected Button onAuctionEnter;
    protected Button onAuctionBuy;
    private Button onAuctionGetBack;
    protected Button onShopSale;
    protected Button onTakeOut;
    private Button onMallBuy;
    private Button onMallGift;
    private Button onXuFei;
    protected Button onRecountBtn;
    private Button onPutIn;
    private Button onExchangeBtn;
    private Button onDonateBtn;
    private Button onTestUse;
    private Button onFashionUse;
    private Button onFashionStar;
    private Button onFashionRes;

    /// <summary>
    /// Replaced by setItemData, exchangeCouple and onMallbuyother; every button handler reads it.
    /// </summary>
    protected ToolVO itemData;

    /// <summary>
    /// Selects which case of the switch in createButtons builds the buttons; onTakeOutClick
    /// switches on it again.
    /// </summary>
    protected PackConfig.cellClickType windowType = PackConfig.cellClickType.NONE;

    protected UIEventListener listener;
    /// <summary>
    /// Fashion record stored just before each Lua_fashionManager call; GetIcondata wraps it.
    /// </summary>
    protected FashionVO luaitemData;

    /// <summary>
    /// Set in OnStart and cleared in destroy; CloseTips and GetInstance read it.
    /// </summary>
    private static Base_ItemDetailWindow instance = null;

	/// <summary>
	/// Registered with AppFacade in OnStart and removed by its MediatorName in destroy.
	/// </summary>
	private ItemDetailMediator mediator;

    /// <summary>
    /// Static, so it refers to the most recently built tip's background; every action button is
    /// parented to it.
    /// </summary>
    public static UISlicedSprite bg_Click;
    /// <summary>
    /// Resized by SetBgCollider to match bg_Click.
    /// </summary>
    protected BoxCollider bgCollider;

    /// <summary>
    /// Detail panels for the various contexts. In this class only coupleMallEquip (in
    /// exchangeCouple) and unionPropsTip (in ExchangeBtnClick) are read, so those two must be
    /// assigned before their buttons are clicked.
    /// </summary>
    protected MallEquipTips mallEquipTip;
    protected MallPropsTips mallPropsTip;
    protected PackEquipTips packEquipTip;
    protected PackPropsTips packPropsTip;
    protected UnionEquipTips unionEquipTip;
    protected UnionPropsTips unionPropsTip;
    protected OtherPalyerEquipTips otherPlayerEquipTip;
    protected FayinGetlItem fayinItemTip;//法印掉落
    protected GodSouldTips godSouldTips;
    protected FashionTips fashionTips;
    protected MallFashionTips mallFashionTips;

    protected BeastItemTip beastItemTip;
    protected BeastStoneTip beastStoneTip;

    //伴侣商城
    protected CoupleMallPropsTips coupleMallProps;
    protected CoupleMallEquipTips coupleMallEquip;
    protected CoupleMallFashionTips coupleMallFashionTips;
    

    /// <summary>
    /// Recomputed in setUI as the parent depth plus 5.
    /// </summary>
    public static int depth = 0;
    /// <summary>
    /// Depth of the shared transparent popup panel, captured in OnStart and handed back to
    /// PopupUtil.updateTransparentBgDepth in destroy.
    /// </summary>
    protected int blackBgDepth;

    /// <summary>
    /// Fashion state stored by SetState and read only by the fashion branch of createButtons.
    /// </summary>
    protected bool isStar = false; protected bool isJihuo = false; protected bool isFenjie = false; protected bool hasMax = false;

    /// <summary>
    /// The tween and panel created by the first test-use click; the second click reverses the
    /// tweens and destroys the panel.
    /// </summary>
    private TweenAlpha alphaLeftColor = null;
    private GameObject testUseGo = null;
    private TweenPosition posRight = null;

    /// <summary>
    /// Chooses how the test-use preview makes room: true fades CompareDetailWindow.bg_use, false
    /// slides this tip's background.
    /// </summary>
    protected bool isCompareEquip = false;
    /// <summary>
    /// Toggled by each test-use click, so clicks alternate between opening and closing the preview.
    /// </summary>
    private bool isTestUseState = false;

    /// <summary>
    /// Does nothing when no tip is open or isClose is false.
    /// </summary>
    public static void CloseTips( )
    {
        if ( instance != null && isClose )
        {
            instance.destroy( );
        }
    }

    /// <summary>
    /// Order matters here: instance and the mediator are set up first, the transparent panel depth
    /// is captured before base.OnStart and createBaseUI, and createBaseUI runs after base.OnStart.
    /// </summary>
    protected override void OnStart()
    {
        instance = this;
        isShowTips = true;
        mediator = new ItemDetailMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
        blackBgDepth = PopupUtil.GetTransparent().GetComponent<UIPanel>().depth;
        
        base.OnStart();
		MainWinUtil.startTime = Time.realtimeSinceStartup;
        
        createBaseUI();
        transform.localScale = Vector3.one;
        gameObject.name = tipsName;
    }

    

    /// <summary>
    /// Builds the parts every tip shares. Buttons and details are added later in setUI.
    /// </summary>
    private void createBaseUI( )
    {
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.localPosition = new Vector3(0, 0, tipsZ);

        // The background sprite is the parent of every button created later, and the widget that
        // SetBGSize resizes.
        bg_Click = NGUITools.AddWidget<UISlicedSprite>(gameObject);
        bg_Click.depth = 1;
        bg_Click.name = "Background";
        bg_Click.spriteName = "tips";
        bg_Click.atlas = MyUISettings.atlas;
        // The collider must exist before SetBGSize, because SetBGSize calls SetBgCollider, which
        // writes bgCollider.size.
        bgCollider = bg_Click.gameObject.AddComponent<BoxCollider>();
        SetBGSize(width_click, height_click);

        // Centered label placed 290 units below the tip's origin, with a cyan bottom gradient.
        UILabel left_lab = UICreate.createLabel(gameObject, LanUtil.getValue(110092), 0, 0, 100, 30, 20);
        left_lab.effectStyle = UILabel.Effect.None;
        left_lab.fontSize = 25;
        left_lab.pivot = UIWidget.Pivot.Center;
        left_lab.transform.localPosition = new Vector2(0, -290);
        left_lab.applyGradient = true;
        left_lab.gradientBottom = Color.cyan;

        //全屏的碰撞关闭
        GameObject closeCollider = new GameObject();
        closeCollider.transform.parent = transform;
        closeCollider.name = "CloseCollider";
        // A 5000 by 5000 box that catches clicks landing outside the background and buttons; its
        // click handler closes the tip.
        closeCollider.AddComponent<BoxCollider>().size = new Vector2(5000, 5000);
        closeCollider.AddComponent<UIWidget>( );
        closeCollider.transform.localPosition = Vector3.zero;
        closeCollider.transform.localScale = Vector3.one;
        listener = UIEventListener.Get( closeCollider );
        listener.onClick = onClick;
    }
    /// <summary>
    /// Static event raised at the end of setBtnLocation, once the buttons are laid out. Because it
    /// is static, subscribers stay attached across tips until onClick sets it to null.
    /// </summary>
    public static event CreateDetailOver over;
    /// <summary>
    /// Runs when the full-screen collider is clicked. It unhooks the listener and drops all over
    /// subscribers before destroying, so no layout callback fires for a tip that was dismissed this
    /// way.
    /// </summary>
    private void onClick( GameObject go )
    {
        listener.onClick = null;
        over = null;

        destroy();
    }

    /// <summary>
    /// Keeps the background's click area equal to the sprite's current width and height; call it
    /// after any direct resize of bg_Click.
    /// </summary>
    public void SetBgCollider()
    {
        bgCollider.size = new Vector2(bg_Click.width, bg_Click.height);
    }

    /// <summary>
    /// Stores the size in the inherited w and h fields, resizes the sprite, then the collider
    /// follows through SetBgCollider.
    /// </summary>
    public void SetBGSize( int w , int h)
    {
        this.w = w; this.h = h;
        bg_Click.SetDimensions(w, h);
        SetBgCollider();
    }

    /// <summary>
    /// Empty hook for subclasses, separate from SetBGSize above.
    /// </summary>
    public virtual void setBGsize(int _height, int equipType = 0)
    {
    }

    public override void show()
    {
        base.show();
    }

    public PackConfig.cellClickType ReturnPackType()
    {
        return windowType;
    }

    /// <summary>
    /// Returns a one-entry dictionary mapping a part constant to luaitemData, chosen by its type: 0
    /// or any unlisted value gives PART_CLOTH, 1 gives PART_WEAPON_1, 2 gives PART_WEAPON_2. For
    /// example, a record with type 2 yields {PART_WEAPON_2: record}. luaitemData must be set, since
    /// its type is read.
    /// </summary>
    public Dictionary<int, FashionVO> GetIcondata()
    {
        if (luaitemData != null)
        {
            luaitemData = luaitemData;
        }
        Dictionary<int, FashionVO> t1 = new Dictionary<int, FashionVO>();

        int t_key = ToolUtil.PART_CLOTH;
        if (luaitemData.type == 0)
        {
            t_key = ToolUtil.PART_CLOTH;
        }
        if (luaitemData.type == 1)
        {
            t_key = ToolUtil.PART_WEAPON_1;
        }
        if (luaitemData.type == 2)
        {
            t_key = ToolUtil.PART_WEAPON_2;
        }
        t1.Add(t_key, luaitemData);

        return t1;
    }

    public void SetBGPosition(Vector3 v3)
    {
        bg_Click.transform.localPosition = v3;
    }

    /// <summary>
    /// Builds buttons and details only after the base later-start step, by which time setItemData
    /// has normally been called.
    /// </summary>
    protected override void OnLaterStart( )
    {
        base.OnLaterStart( );
        setUI( );
    }

    /// <summary>
    /// Common look for all action buttons: the "ButtonTips" style, font size 24, and no label
    /// effect.
    /// </summary>
    protected void SetButtonStyle( Button btn )
    {
        btn.styleName = "ButtonTips";
        btn.FontSize = 24;
        btn.effectStyle( UILabel.Effect.None ,Color.white);
    }

    /// <summary>
    /// A null item is ignored entirely, leaving both the previous item and the previous windowType
    /// in place.
    /// </summary>
    public void setItemData( PackConfig.cellClickType type, ToolVO data )
    {
        if(data==null)
        {
            return;
        }

        itemData = data; windowType = type;
    }

    /// <summary>
    /// depth is computed first so createButtons and createDetail can use it. Buttons are created
    /// before the detail, so a subclass's createDetail sees the finished btnArr.
    /// </summary>
    protected void  setUI()
    {
        depth = getParentDepth() + 5;

        createButtons();
        createDetail();
    }

    /// <summary>
    /// Equipment passes when its career equals the player's or when the career table entry equals
    /// localized text 105138. A fashion passes only when m_occu equals the player's career. Any
    /// other item passes.
    /// </summary>
    private bool isCanPreDress()
    {
        if (itemData is EquipVO)
        {
            return (itemData as EquipVO).career == PlayerData.getInstance().data.career || ToolUtil.career[(itemData as EquipVO).career] == LanUtil.getValue(105138);
        }
        else if (itemData is FashionVO)
        {
            return (itemData as FashionVO).m_occu == PlayerData.getInstance().data.career;
        }
        return true;

    }

    /// <summary>
    /// Destroys and forgets any earlier buttons first, so calling it again rebuilds the set rather
    /// than duplicating keys. It then adds the optional test-use or fashion button, then the
    /// buttons for windowType.
    /// </summary>
    protected virtual void createButtons()
    {
        
        IDictionaryEnumerator enumerator = btnArr.GetEnumerator();
        while (enumerator.MoveNext())
        {
            UnityEngine.Object.Destroy(((enumerator.Value as Button)).gameObject);
        }

        btnArr.Clear();
        
        // The test-use or fashion button is offered only when type is not 9001, TestUse is 1,
        // isCanPreDress passes, and packType is not 1.
        if(itemData.type != 9001)
            if (itemData.TestUse == 1 && isCanPreDress())
            {
                if (!(itemData.packType == 1))
                {
                    if (itemData is FashionVO)
                    {
                        // Looks up the fashion record by iconId and asks
                        // Lua_fashionManager.getAllFashionliest to run. The flags tested below are
                        // whatever SetState last stored.
                        FashionVO t_ret = FashionManager.GetInstance().ReturnFashionVo(itemData.iconId);
                        luaitemData = t_ret;
                        LuaManager.instance.playLua("Lua_fashionManager", "Lua_fashionManager.getAllFashionliest");
                        // Decision table. With isStar and hasMax, or with hasMax alone, a button
                        // appears only when isFenjie is true. With isStar and not hasMax, isJihuo
                        // chooses between the star button and the use button. When neither isStar
                        // nor hasMax is set, no fashion button appears. Example: isStar true,
                        // hasMax false, isJihuo true gives only CreateFashionStar.
                        if (isStar)
                        {
                            if (hasMax)
                            {
                                if (isFenjie)
                                {
                                    CreateFashionRes();
                                }

                            }
                            else
                            {
                                if (!isJihuo)
                                {
                                    CreateFashionUse();
                                }
                                if (isJihuo)
                                {
                                    CreateFashionStar();
                                }
                            }

                        }
                        else
                        {
                            if (hasMax)
                            {
                                if (isFenjie)
                                {
                                    CreateFashionRes();
                                }

                            }
                        }

                    }
                    else
                    {
                        CreateTestUseBtn();
                    }


                }

            }
        //装备   柜子内
        switch ( windowType )
        {
            case PackConfig.cellClickType.PACK:
            case PackConfig.cellClickType.FACTION_PACK:

                // Both the equipment and the non-equipment branch end in break, so the PACK case
                // never falls through.
                if ( itemData is EquipVO )
                {
                    EquipVO equip = itemData as EquipVO;
                    // Equipment gets an auction sell button only when ItemCommand.EquipIsAuction
                    // accepts it and the "Exchange" function is open.
                    if ( ItemCommand.EquipIsAuction( equip ) )
                    {
                        if(FunctionManager.GetInstance().IsOpenedFunction("Exchange"))
                        {    //     --交易行
                             this.CreateAuctionSell( );
                        }
  
                    }
                    //只有永久装备有续费按钮---除过翅膀、坐骑、神器
                    if( itemData.limitTime == -1 && equip.part != 11)
                    {
                        createXuFeiButton();
                    }

                    // Equipment can be sold to the shop only with a positive price and an empty
                    // jewel_list.
                    if ( itemData.price > 0 && equip.jewel_list.Count <= 0 )
                    {
                        createShopSale( );
                    }
                    
                    break;
                }
                //非装备
                else
                {
                    if ( itemData.price > 0 )
                    {
                        createShopSale( );
                    }

                    if( itemData.TuiJianPrice > 0 && itemData.bind == 0)  //推荐价格>0 且非绑定 --> 摆摊出售
                    {
                        if (FunctionManager.GetInstance().IsOpenedFunction("Exchange"))
                        {    //交易行
                             this.CreateAuctionSell( );
                        }
                        
                    }

                    break;
                }

            case PackConfig.cellClickType.AUCTION_BUY:
                createAuctionBuy( );
                break;
            case PackConfig.cellClickType.MY_AUCTION:
                createAuctionGetBack( );
                break;

            case PackConfig.cellClickType.PACK_IN_TRADE:
                // In trade context, the sell button needs the id to pass ItemCommand.IsAuction and
                // the item to be unbound (bind 0).
                if(ItemCommand.IsAuction(itemData.id) && itemData.bind ==0)
                {

                    if(FunctionManager.GetInstance().IsOpenedFunction("Exchange"))
                    {    //交易行
                         this.CreateAuctionSell( );
                    }
                }
                break;
            //柜子（金库、宝库、摇钱树）
            case PackConfig.cellClickType.WAREHOUSE:
            case PackConfig.cellClickType.TREASURE_STOCK:
            case PackConfig.cellClickType.SHAKINGTACKOUTPACK:
            
                CreateTakeOut( );
                break;

            case PackConfig.cellClickType.MALL:    
                    // The buy button needs vipLimit to be 0 or no higher than the player's VIP
                    // level, and left_num to be non-zero. Example: vipLimit 3 with player VIP 2
                    // shows no buy button. The gift button depends only on
                    // MainWinUtil.isOpenMallGift.
                    if (itemData.mallData.vipLimit <= VipInfoVO.getInstance().getVipLv() || itemData.mallData.vipLimit == 0)
                    {
                        if (itemData.mallData.left_num != 0)
                        {
                            createMallBuy();
                        }
                    } 
                    if (MainWinUtil.isOpenMallGift)
                        createMallGift();
                break;

            case PackConfig.cellClickType.PACK_IN_WAREHOUSE:
                    CreatePutIn();
                break;
            case PackConfig.cellClickType.PACK_IN_FACTION_WAREHOUSE:
                    CreateDonate();
                    break;
            case PackConfig.cellClickType.FACTION_WAREHOUSE:

                    CreateExchange();
                    break;
            case PackConfig.cellClickType.BUY_COUPLEITEM:
                // Shown when the item has no purchase limit (limitBuyCount 0) or buyCount is above
                // 0.
                if (itemData.coupleMallItem.limitBuyCount == 0 || itemData.coupleMallItem.buyCount > 0)
                        CreateCoupleItem();
                break;
            default:
                break;

                
        }
        
    }

    /// <summary>
    /// Uses key 12, the same as CreateExchange; the two come from different switch cases.
    /// </summary>
    private void CreateCoupleItem()
    {

        onExchangeBtn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
        onExchangeBtn.name = "ExchangeCoupleBtn";
        SetButtonStyle(onExchangeBtn);
        onExchangeBtn.setText(LanUtil.getValue("106020"));
        onExchangeBtn.setSize(buttonSize[0], buttonSize[1]);
        onExchangeBtn.setDepth(10);
        onExchangeBtn.onClick = ExchangeCoupleBtnClick;
        btnArr.Add(12, onExchangeBtn);
    }

    private void ExchangeCoupleBtnClick(GameObject go)
    {
        exchangeCouple(windowType, itemData);

    }

    /// <summary>
    /// Public, and it overwrites windowType and itemData, so other code can run the exchange for
    /// any item. It stops with a float message unless MarryManager reports the marriage finished.
    /// Equipment compares couPleValue with coupleMallEquip.totalPrice and buys a count of 1. Props
    /// check by moneyType and take the count from BuyCoupleWindow.getNum. It then sends
    /// sCouPleMallBuy with the couple mall goodsId.
    /// </summary>
    public void exchangeCouple(PackConfig.cellClickType type,ToolVO newitemData)
    {
        this.windowType = type;
        this.itemData = newitemData;
        if (!MarryManager.GetInstance().isfinishmarry())
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(100118));

            return;
        }

        msg.ExchangeGoods param = new msg.ExchangeGoods();
        //判断当前价格是否足够

        if (itemData is EquipVO)
        {
            if (CoupleMallManager.GetInstance().couPleValue < coupleMallEquip.totalPrice)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("290001"));
                return;
            }
            else
            {
                param.count = 1;
            }
        } 
        else//道具
        {
           // moneyType 1, and any value other than 2, 3 or 4, passes with no balance check. Types
           // 2 and 3 compare gold and bind_gold with BuyCoupleWindow.totalPrice and open the
           // charge prompt with type 1 or 3. Type 4 compares couPleValue and shows message 290001.
           switch (this.itemData.coupleMallItem.moneyType)
            {
                case 1:
                    break;
                case 2:
                    if (PlayerData.getInstance().data.moneyData.gold < BuyCoupleWindow.totalPrice)
                    {
                        ChargePromptWindow.getInstance().ShowWindow((int)BuyCoupleWindow.totalPrice, 1, itemData);
                        return;
                    }
                    break;
                case 3:
                    if (PlayerData.getInstance().data.moneyData.bind_gold < BuyCoupleWindow.totalPrice)
                    {
                        ChargePromptWindow.getInstance().ShowWindow((int)BuyCoupleWindow.totalPrice, 3, itemData);
                        return;
                    }
                    break;
                case 4://伴侣币
                    if (CoupleMallManager.GetInstance().couPleValue < BuyCoupleWindow.totalPrice)
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue("290001"));
                        return;
                    }
                    break;

            }
            if (itemData is FashionVO)
            {
                param.count = BuyCoupleWindow.getInstance().getNum();
            }
            else
            {
                param.count = BuyCoupleWindow.getInstance().getNum();
            }
        }
        param.goodsId = this.itemData.coupleMallItem.goodsId;
        AppFacade.getInstance().SendNotification("sCouPleMallBuy", param);
        
    }

    /// <summary>
    /// Guarded by ContainsKey and written by indexer, so repeated calls keep a single test-use
    /// button under key 28.
    /// </summary>
    protected void CreateTestUseBtn()
    {
        if (!btnArr.ContainsKey(28))
        {
            onTestUse = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
            onTestUse.name = "onTestUse";
            SetButtonStyle(onTestUse);
            onTestUse.setText(LanUtil.getValue("106029"));
            onTestUse.setSize(buttonSize[0], buttonSize[1]);
            onTestUse.onClick = onTestUseClick;
            onTestUse.setDepth(1);
            btnArr[28] = onTestUse;
        }
    }

    /// <summary>
    /// The first click opens a preview and the second closes it. When opening, compare mode adds a
    /// TweenAlpha from 1 to 0 on CompareDetailWindow.bg_use. Otherwise this background slides once
    /// from x 0 to 150 over 0.5 seconds. A child GameObject then receives a TestUsePanel.
    /// </summary>
    protected void onTestUseClick(GameObject go)
    {
        
        if (!isTestUseState)
        {
            if (itemData.type == 1)
            {
                if(isCompareEquip)
                {
                    alphaLeftColor = CompareDetailWindow.bg_use.gameObject.AddComponent<TweenAlpha>();
                    alphaLeftColor.from = 1;
                    alphaLeftColor.to = 0;
                }
                else
                {
                    posRight = bg_Click.gameObject.AddComponent<TweenPosition>();
                    posRight.from = new Vector3(0, 0, 0);
                    posRight.to = new Vector3(150, 0, 0);
                    posRight.style = UITweener.Style.Once;
                    posRight.duration = 0.5f;
                }


                testUseGo = UICreate.createGameObject(this.gameObject, 0, 0, 0);
                testUseGo.transform.localPosition = new Vector3(0, 0, 0);
                // The static preview data is set before AddComponent, so the data is already in
                // place when the new TestUsePanel component starts.
                TestUsePanel.SetTestUseData(itemData);
                TestUsePanel t_script = testUseGo.AddComponent<TestUsePanel>();
                
            }
            else
            {
                if (isCompareEquip)
                {
                    alphaLeftColor = CompareDetailWindow.bg_use.gameObject.AddComponent<TweenAlpha>();
                    alphaLeftColor.from = 1;
                    alphaLeftColor.to = 0;
                }
                else
                {
                    posRight = bg_Click.gameObject.AddComponent<TweenPosition>();
                    posRight.from = new Vector3(0, 0, 0);
                    posRight.to = new Vector3(150, 0, 0);
                    posRight.style = UITweener.Style.Once;
                    posRight.duration = 0.5f;
                }


                testUseGo = UICreate.createGameObject(this.gameObject, 0, 0, 0);
                testUseGo.transform.localPosition = new Vector3(0, 0, 0);
                // A props item that maps to a fashion record by iconId is previewed as that
                // fashion and triggers Lua getFashionliest. A props item with no matching record,
                // or any other non-type-1 item, is previewed as itemData itself.
                if (itemData is PropsVO)
                {
                    FashionVO t_ret = FashionManager.GetInstance().ReturnFashionVo(itemData.iconId);
                    if (t_ret != null)
                    {
                        TestUsePanel.SetTestUseData(t_ret);
                        luaitemData = t_ret;
                        LuaManager.instance.playLua("Lua_fashionManager", "Lua_fashionManager.getFashionliest");
                    }
                    else
                    {
                        TestUsePanel.SetTestUseData(itemData);
                    }
                    
                }
                else
                {
                    TestUsePanel.SetTestUseData(itemData);
                }
                
                TestUsePanel t_script = testUseGo.AddComponent<TestUsePanel>();
               
            }

            isTestUseState = true;
        }
        else
        {
            isTestUseState = false;
            if (alphaLeftColor != null)
            {
                alphaLeftColor.PlayReverse();
            }
               
            if(posRight != null)
            {
                posRight.PlayReverse();
            }
               
            UnityEngine.Object.Destroy(testUseGo);
        }


    }

    /// <summary>
    /// Key 29 is checked before Add, so a rebuild cannot throw on a duplicate key.
    /// </summary>
    private void CreateFashionUse()
    {
        if (!btnArr.ContainsKey(29))
        {
            onFashionUse = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
            onFashionUse.name = "onFashionUse";
            SetButtonStyle(onFashionUse);
            onFashionUse.setText(LanUtil.getValue("106038"));
            onFashionUse.setSize(buttonSize[0], buttonSize[1]);
            onFashionUse.onClick = onFashionUseClick;
            onFashionUse.setDepth(1);
            btnArr.Add(29, onFashionUse);
        }
    }

    /// <summary>
    /// The use, star and decompose handlers share one shape: look up the fashion by iconId, store
    /// it for TestUsePanel and in luaitemData, then run one Lua_fashionManager function. Nothing
    /// happens when the lookup returns null, and the tip stays open.
    /// </summary>
    private void onFashionUseClick(GameObject go)
    {
        FashionVO t_ret = FashionManager.GetInstance().ReturnFashionVo(itemData.iconId);
        if (t_ret != null)
        {
            TestUsePanel.SetTestUseData(t_ret);
            luaitemData = t_ret;
            LuaManager.instance.playLua("Lua_fashionManager", "Lua_fashionManager.activeFashion");
        }
    }
    private void CreateFashionStar()
    {
        if (!btnArr.ContainsKey(30))
        {
            onFashionStar = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
            onFashionStar.name = "onFashionStar";
            this.SetButtonStyle(onFashionStar);
            onFashionStar.setText(LanUtil.getValue("106044"));
            onFashionStar.setSize(buttonSize[0], buttonSize[1]);
            onFashionStar.onClick = onFashionStarClick;
            onFashionStar.setDepth(1);
            btnArr.Add(30, onFashionStar);
        }
    }

    private void onFashionStarClick(GameObject go)
    {
        FashionVO t_ret = FashionManager.GetInstance().ReturnFashionVo(itemData.iconId);
        if (t_ret != null)
        {
            TestUsePanel.SetTestUseData(t_ret);
            luaitemData = t_ret;
            LuaManager.instance.playLua("Lua_fashionManager", "Lua_fashionManager.starFashion");
        }
    }
    private void CreateFashionRes()
    {
        if (!btnArr.ContainsKey(31))
        {
            onFashionRes = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
            onFashionRes.name = "onFashionRes";
            this.SetButtonStyle(onFashionRes);
            onFashionRes.setText(LanUtil.getValue("106033"));
            onFashionRes.setSize(buttonSize[0], buttonSize[1]);
            onFashionRes.onClick = onFashionResClick;
            onFashionRes.setDepth(1);
            btnArr.Add(31, onFashionRes);
        }
    }

    private void onFashionResClick(GameObject go)
    {
        FashionVO t_ret = FashionManager.GetInstance().ReturnFashionVo(itemData.iconId);
        if (t_ret != null)
        {
            TestUsePanel.SetTestUseData(t_ret);
            luaitemData = t_ret;
            LuaManager.instance.playLua("Lua_fashionManager", "Lua_fashionManager.fenjieFashion");
        }
    }

    /// <summary>
    /// Only stores the flags; they take effect the next time createButtons runs.
    /// </summary>
    public void SetState(bool isstar, bool isjihuo, bool isfenjie, bool hasmax)
    {
        isStar = isstar; isJihuo = isjihuo; isFenjie = isfenjie; hasMax = hasmax;
    }

    /// <summary>
    /// Key 19; shown only for MY_AUCTION.
    /// </summary>
    public void createAuctionGetBack()
    {
        onAuctionGetBack = UICreate.createButton( bg_Click.gameObject , "button", 0,0,154,56,28 );
        onAuctionGetBack.name = "onAuctionGetBackBtn";
        SetButtonStyle( onAuctionGetBack );
        onAuctionGetBack.setText( LanUtil.getValue( "106011" ) );
        onAuctionGetBack.setSize( buttonSize[0], buttonSize[1] );
        onAuctionGetBack.onClick = onAuctionGetBackClick;
        onAuctionGetBack.setDepth( 1 );
        btnArr.Add(19, onAuctionGetBack);
    }

    /// <summary>
    /// Requests the return of this listed item by uuid, then closes the tip.
    /// </summary>
    private void onAuctionGetBackClick( GameObject go )
    {
        msg.TradeRequestItem param = new msg.TradeRequestItem();
        param.uuid = itemData.uuid;
        AppFacade.getInstance().SendNotification( "sGetBackAuctionItem" , param );
        destroy( );
    }

    /// <summary>
    /// Key 8; added in PACK context for equipment with limitTime -1 whose part is not 11.
    /// </summary>
    protected void createXuFeiButton()
    {
        onXuFei = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
        onXuFei.name = "AuctionEnter";
        SetButtonStyle( onXuFei );
        onXuFei.setText(LanUtil.getValue("106036"));
        onXuFei.setSize(buttonSize[0], buttonSize[1]);
        onXuFei.setDepth(10);
        onXuFei.onClick = onXuFeiClick;
        btnArr.Add(8, onXuFei);
    }

    /// <summary>
    /// Closes the tip, then opens the Mall module with tab argument "3" for ids beginning "113" and
    /// "2" for all others. It then passes the id, parsed as a double, to
    /// MallWindow.instance.OpenWindow. Substring(0, 3) needs an id of at least three characters,
    /// and double.Parse throws FormatException on a non-numeric id.
    /// </summary>
    private void onXuFeiClick( GameObject go )
    {
        destroy( );
        if ( itemData.id.Substring( 0 , 3 ) == "113" )
        {
            AppFacade.getInstance().SendNotification( "menuOpen" , new ModuleParam( "Mall" , 0 , 0, null, "3" ) ); 
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, "2")); 
        }

        MallWindow.instance.OpenWindow(double.Parse(itemData.id));
    }

    //交易
    protected void CreateAuctionSell()
    {
        // Key 6. Each PACK branch and the PACK_IN_TRADE case adds this button at most once.
        onAuctionEnter = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
        onAuctionEnter.name = "AuctionEnter";
        SetButtonStyle( onAuctionEnter );
        onAuctionEnter.setText(LanUtil.getValue("106013"));
        onAuctionEnter.setSize(buttonSize[0], buttonSize[1]);
        onAuctionEnter.setDepth(10);
        onAuctionEnter.onClick =  AuctionEnterClick;
        btnArr.Add(6, onAuctionEnter);
    }

    /// <summary>
    /// Closes first, then checks again whether "Exchange" is open at click time. It leaves the item
    /// in AuctionUtil.sellVo before opening OnSaleWindow.
    /// </summary>
    protected void AuctionEnterClick( GameObject go )
    {
        destroy( );
        if (FunctionManager.GetInstance().IsOpenedFunction("Exchange"))
        {     //         --交易行
            AuctionUtil.sellVo = itemData;
            OnSaleWindow.getInstance().showWindow(itemData);
        }
    }

    //  帮贡兑换物品
    private void CreateExchange()
    {
        onExchangeBtn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
        onExchangeBtn.name = "ExchangeBtn";
        SetButtonStyle( onExchangeBtn );
        onExchangeBtn.setText(LanUtil.getValue("106020"));
        onExchangeBtn.setSize(buttonSize[0], buttonSize[1]);
        onExchangeBtn.setDepth(10);
        onExchangeBtn.onClick = ExchangeBtnClick;
        btnArr.Add(12, onExchangeBtn);
    }

    /// <summary>
    /// The uuid comes from FactionManager's FactionBagCell, not from itemData. When no bag cell is
    /// set, nothing is sent and the tip stays open.
    /// </summary>
    private void ExchangeBtnClick(GameObject go)
    {
        if (itemData == null)
            return;

        if (FactionManager.GetInstance().FactionBagCell  != null )      //帮会兑换物品
        {
            
            msg.FactionItem param = new msg.FactionItem();
            param.uuid = FactionManager.GetInstance().FactionBagCell._SingleItem.uuid;
            // For this single item id, the count comes from the quantity typed into unionPropsTip,
            // and int.Parse throws FormatException on empty or non-numeric text; every other item
            // exchanges 1.
            if(FactionManager.GetInstance().FactionBagCell._SingleItem.itemId.ToString() == "3220040010001")
            {
                
               param.count = int.Parse( unionPropsTip.inputBuyCount.text.ToString());
               
            }
            else
            {
                 param.count = 1;
                
            }
            // The notification below carries no body; the request is left in
            // FactionManager._FactionItem.
            FactionManager.GetInstance()._FactionItem = param;
            

            AppFacade.getInstance().SendNotification("stradeEquip");

            destroy();
        }

    }
    //捐献
    private void CreateDonate()
    {
        onDonateBtn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
        onDonateBtn.name = "ExchangeBtn";
        SetButtonStyle( onDonateBtn );
        onDonateBtn.setText(LanUtil.getValue("106010"));
        onDonateBtn.setSize(buttonSize[0], buttonSize[1]);
        onDonateBtn.setDepth(10);
        onDonateBtn.onClick = DonateBtnClick;
        btnArr.Add(13, onDonateBtn);
    }

    private void DonateBtnClick(GameObject go)
    {
        if (itemData == null)
            return;

        // Sends only the uuid, then closes.
        AppFacade.getInstance().SendNotification("sdonateEquip", itemData.uuid);
        destroy();
    }

    //跟同伴存放
    private void CreatePutIn()
    {
        onPutIn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
        onPutIn.name = "onPutIn";
        onPutIn.setText( LanUtil.getValue( "106008" ) );
        onPutIn.setSize(buttonSize[0], buttonSize[1]);
        onPutIn.onClick = onPutInClick;
        SetButtonStyle( onPutIn );
        onPutIn.setDepth(1);
        btnArr.Add(14, onPutIn);
    }
    private void onPutInClick( GameObject go )
    {
        AppFacade.getInstance().SendNotification( "sPutInWarehouse", itemData.uuid );
        destroy( );
    }
    //赠送
    protected void createMallGift()
    {
        onMallGift = UICreate.createButton( bg_Click.gameObject, "button", 0, 0, 154, 56,28 );
        onMallGift.name = "onMallGiftBtn";
        SetButtonStyle( onMallGift );
        onMallGift.setText( LanUtil.getValue( "106002" ) );
        onMallGift.setSize( buttonSize[0], buttonSize[1] );
        onMallGift.onClick = onMallGiftClick;
        onMallGift.setDepth( 1 );
        btnArr.Add(15, onMallGift);
    }
    private void onMallGiftClick( GameObject go )
    {
        MallGivePresentWindow.getInstance().showWindow( itemData );
        destroy( );
    }
    //购买
    protected void createMallBuy()
    {
        onMallBuy = UICreate.createButton( bg_Click.gameObject, "button", 0, 0, 154, 56, 28 );
        onMallBuy.name = "onMallBuyBtn";
        SetButtonStyle( onMallBuy );
        onMallBuy.setText( LanUtil.getValue( "106001" ) );
        onMallBuy.setSize( buttonSize[0], buttonSize[1] );
        onMallBuy.onClick = onMallBuyClick;
        onMallBuy.setDepth( 1 );
        btnArr.Add(16, onMallBuy);

        if (ItemDetailUtil.getTempState(itemData.id))
        {
            UIEffect t_effect = UICreate.createEffect(onMallBuy.gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), 0, 0, 0, setRenderQ, true);
            ItemDetailUtil.SetTempState(itemData.id, false);
        } 
    }

    /// <summary>
    /// Callback for the guide effect, placing it at render queue 4910.
    /// </summary>
    private void setRenderQ(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 4910);
    }

    /// <summary>
    /// Public, and it overwrites windowType and itemData first. Ids without the "308" prefix go
    /// straight to MallBuyOK. For "308" ids, the last character picks an attribute: 1 power, 2
    /// agile, 3 wisdom, 4 strength. The surplus is the player's value minus the level config limit
    /// and the god soul bonus. When it is below valueList[0], a confirmation whose OK runs
    /// MallBuyOK is shown; otherwise the purchase proceeds.
    /// </summary>
    public void onMallbuyother(PackConfig.cellClickType type,ToolVO newitemData)
    {
        this.windowType = type;
        this.itemData = newitemData;
        if(itemData.id.Substring(0,3) == "308")
        {
            int needNum = 0;
        string goodName = "";
        object t_cfgJson = PlayerConfig.GetCurLevelConfig();
        string t_str = "";

        // The god soul bonus counts only when cell 7 exists and its first property type matches
        // the chosen attribute; the value is taken at index level - 1.
        GodSoulVO t_GodSoulElement = GodSoulManager.GetInstance().GetGodSoulCell(7);
        GodSoulPropertyVO t_godSoulPropertyElement = new GodSoulPropertyVO();

        if (t_GodSoulElement != null)
        {
            t_godSoulPropertyElement.type = t_GodSoulElement.propertyType[0];
        }

        switch (itemData.id[this.itemData.id.Length - 1])
        {
            case '1':
                goodName = LanUtil.getValue(284002); t_str = "power"; needNum = PlayerData.getInstance().data.power;
                break;
            case '2':
                goodName = LanUtil.getValue(284020); t_str = "agile"; needNum = PlayerData.getInstance().data.agile;
                break;
            case '3':
                goodName = LanUtil.getValue(284004); t_str = "wisdom"; needNum = PlayerData.getInstance().data.wisdom;
                break;
            case '4':
                goodName = LanUtil.getValue(284003); t_str = "strength"; needNum = PlayerData.getInstance().data.strength;
                break;
        }

        int godSouldPropertyValue = 0;

        if (t_GodSoulElement != null)
        {
            if (t_godSoulPropertyElement.type == t_str)
            {
                t_godSoulPropertyElement.value = t_GodSoulElement.propertyValue[t_godSoulPropertyElement.type][t_GodSoulElement.level - 1];
                godSouldPropertyValue = (int)t_godSoulPropertyElement.value;
            }
        }

        int limitValue = JsonUtil.getInt(t_cfgJson, t_str);

        // Example: power 120, config limit 100 and a matching bonus of 5 give 15. With
        // valueList[0] of 20 the alert appears, showing 15.
        needNum = needNum - limitValue - godSouldPropertyValue;

        if (needNum < itemData.valueList[0]) //不足提示
        {
            // OKCloseWindow is set to false so the alert stays open; MallBuyOK sets it back to
            // true, and its bindGold path can reuse this same alert through ChangeDes.
            MyAlert.cancelEnable = true;
            MyAlert.OKCloseWindow = false;
            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("110113"), goodName, needNum), MallBuyOK, "", null, currentRenderQ + 100, true);
        }
        else
        {
            MallBuyOK();
        }
        }
        else
        {
            MallBuyOK();
        }
        
    }

    private void onMallBuyClick(GameObject go)
    {
        onMallbuyother(windowType, itemData);
        
    }


    /// <summary>
    /// Quantity saved for OKBuy, which may run later from an alert callback.
    /// </summary>
    uint mallBuyCount;
    /// <summary>
    /// Checks the player's balance by BuyWindow.goodsType, then sends sMallBuy with the count,
    /// goodsId and storeId. Equipment always buys 1; other items take BuyWindow's count, where
    /// uint.Parse throws OverflowException on a negative number. A goodsType other than gold,
    /// bindGold or score skips the balance check.
    /// </summary>
    private void MallBuyOK()
    {
        MyAlert.OKCloseWindow = true;
        buyGoods = new msg.BuyGoods();
        MoneyData moneyData = PlayerData.getInstance().data.moneyData;
        if ( itemData is EquipVO )
        {
                           
            switch ( BuyWindow.goodsType )
            {
                case "gold":
                    if ( moneyData.gold < BuyWindow.totalPrice )
                    {

                        ChargePromptWindow.getInstance().ShowWindow( (int)BuyWindow.totalPrice,1, itemData );
                        return;
                    }
                    break;
                // bindGold has its own path. A failed isNewEnoughGold opens the charge prompt.
                // When isEnoughMoney(totalPrice, 2) fails, an alert showing needGold asks for
                // confirmation and OKBuy runs on OK. When it passes, OKBuy runs at once. Every
                // route returns here, so the send at the end of MallBuyOK never repeats it.
                case "bindGold":
                    if (!MoneyConfig.isNewEnoughGold(BuyWindow.totalPrice))
                    {
                        ChargePromptWindow.getInstance().ShowWindow((int)BuyWindow.totalPrice, 3, itemData);
                        return;
                    }
                    mallBuyCount = 1;

                    //检查绑定元宝不足，提示充值
                    if (!MoneyConfig.isEnoughMoney(BuyWindow.totalPrice, 2))
                    {
                        // If an alert is already visible, such as the attribute warning from
                        // onMallbuyother, its text is replaced rather than a second alert being
                        // opened.
                        if (MyAlert.isWinShow)
                        {
                            MyAlert.OKCloseWindow = false;
                            MyAlert.getInstance().ChangeDes(string.Format(LanUtil.getValue(110105), MoneyConfig.needGold(BuyWindow.totalPrice)), OKBuy, null);
                        }
                        else
                        {
                            MyAlert.cancelEnable = true;
                            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(110105), MoneyConfig.needGold(BuyWindow.totalPrice)), OKBuy, "", null, 0, false); 
                        }
                  

                        return;
                    }
                    OKBuy();



                    return;
                case "score":
                    if (PlayerData.getInstance().data.moneyData.score < BuyWindow.totalPrice)
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue("110094"));
                        return;
                    }
                    break;
            }
            buyGoods.count = 1;
        }
        else
        {
            
            switch ( BuyWindow.goodsType )
            {
                case "gold":
                    if ( moneyData.gold < BuyWindow.totalPrice )
                    {

                        ChargePromptWindow.getInstance().ShowWindow( (int)BuyWindow.totalPrice ,1, itemData );
                        return;
                    }
                    break;
                case "bindGold":
                    if (!MoneyConfig.isNewEnoughGold(BuyWindow.totalPrice))
                    {
                        ChargePromptWindow.getInstance().ShowWindow((int)BuyWindow.totalPrice, 3, itemData);
                        return;
                    }
                    mallBuyCount = uint.Parse(BuyWindow.getInstance().getNum().ToString());

                    //检查绑定元宝不足，提示充值
                    if (!MoneyConfig.isEnoughMoney(BuyWindow.totalPrice, 2))
                    {
                        if (MyAlert.isWinShow)
                        {
                            MyAlert.OKCloseWindow = false;
                            MyAlert.getInstance().ChangeDes(string.Format(LanUtil.getValue(110105), MoneyConfig.needGold(BuyWindow.totalPrice)), OKBuy, null);
                        }
                        else
                        {
                            MyAlert.cancelEnable = true;
                            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(110105), MoneyConfig.needGold(BuyWindow.totalPrice)), OKBuy, "", null, 0, false); 
                        }

                        return;
                    }
                    OKBuy();
                   


                    return;
                case "score":
                    if (PlayerData.getInstance().data.moneyData.score < BuyWindow.totalPrice)
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue("110094"));
                        return;
                    }
                    break;
            }
            if (itemData is FashionVO)
            {
                buyGoods.count = uint.Parse(BuyWindow.getInstance().getNum().ToString());
            }
            else
            {
                buyGoods.count = uint.Parse(BuyWindow.getInstance().getNum().ToString());
            }
        }

        buyGoods.goodsId = itemData.mallData.index;
        buyGoods.storeId = itemData.mallData.shop_type;

        AppFacade.getInstance().SendNotification( "sMallBuy" , buyGoods );
    }
    /// <summary>
    /// Sends the buyGoods object created by the latest MallBuyOK, with mallBuyCount as the count;
    /// MallBuyOK must run first so buyGoods and the count are set.
    /// </summary>
    private void OKBuy()
    {
        MyAlert.OKCloseWindow = true;
        buyGoods.goodsId = itemData.mallData.index;
        buyGoods.storeId = itemData.mallData.shop_type;
        buyGoods.count = mallBuyCount;
        AppFacade.getInstance().SendNotification("sMallBuy", buyGoods);
    }
    /// <summary>
    /// Created in MallBuyOK and completed either there or later in OKBuy.
    /// </summary>
    msg.BuyGoods buyGoods;

    /// <summary>
    /// Key 17; shared by the warehouse, treasure stock and SHAKINGTACKOUTPACK contexts.
    /// </summary>
    private void CreateTakeOut( )
    {
        onTakeOut = UICreate.createButton( bg_Click.gameObject, "button", 0, 0, 154, 56, 28 );
        onTakeOut.name = "onTakeOut";
        SetButtonStyle( onTakeOut );
        onTakeOut.setText( LanUtil.getValue( "106009" ) );
        onTakeOut.setSize( buttonSize[0], buttonSize[1] );
        onTakeOut.onClick = onTakeOutClick;
        onTakeOut.setDepth( 1 );
        btnArr.Add(17, onTakeOut);
    }

    /// <summary>
    /// WarehouseUtil.takeOutItemId is cleared, then set only for WAREHOUSE. The other two contexts
    /// first check ItemCommand.PackCountsIsAdd(1) and show message 105226 when it fails. The tip
    /// closes in every case, including after a failed check.
    /// </summary>
    private void onTakeOutClick( GameObject go )
    {
        WarehouseUtil.takeOutItemId = "";
        switch ( windowType )
        {
            case PackConfig.cellClickType.WAREHOUSE:
                WarehouseUtil.takeOutItemId = itemData.id;

                AppFacade.getInstance().SendNotification("sTakeOutWarehouse",itemData.uuid);
                break;
            case PackConfig.cellClickType.TREASURE_STOCK:
                if (ItemCommand.PackCountsIsAdd(1))
                {
                    AppFacade.getInstance().SendNotification("takeoutOneEquip", itemData.uuid);
                    
                }
                else
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("105226"));
                }
                break;
            case PackConfig.cellClickType.SHAKINGTACKOUTPACK:
                if (ItemCommand.PackCountsIsAdd(1))
                {
                    AppFacade.getInstance().SendNotification("sShakingsTackOutToPack ", itemData.uuid);
                }
                else
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("105226"));
                }
                break;
        }
        
        destroy( );
    }

    /// <summary>
    /// Key 7; added for pack items with a positive price, and for equipment only with no jewels.
    /// </summary>
    private void createShopSale( )
    {
        onShopSale = UICreate.createButton( bg_Click.gameObject, "button", 0, 0, 154, 56, 28 );
        onShopSale.name = "onShopSaleBtn";
        SetButtonStyle( onShopSale );
        onShopSale.setText( LanUtil.getValue( "106016" ) );
        onShopSale.setSize( buttonSize[0], buttonSize[1] );
        onShopSale.onClick = onShopSaleClick;
        onShopSale.setDepth( 1 );
        btnArr.Add(7 , onShopSale);
    }

    /// <summary>
    /// Equipment needs confirmation when color is 3 or higher or part is 3, 4, 11 or 12. Other
    /// items need it when fastSell is non-zero. Confirmation shows the colored item name and calls
    /// SellOK on OK. The tip closes right away, whether the sale was sent or an alert is waiting.
    /// </summary>
    private void onShopSaleClick( GameObject go )
    {
        if ( itemData is EquipVO )
        {
            EquipVO equip = itemData as EquipVO;
            if ( equip.color >= 3 || equip.part == 12 || equip.part == 11 || equip.part == 4 || equip.part == 3 )
            {
                MyAlert.cancelEnable = true;
                MyAlert.getInstance().showWindow( string.Format( LanUtil.getValue( 110104 ), ToolUtil.getItemNameWithColorById( itemData.id ) ), SellOK, "", null, 0, true );
            }
            else
            {
                SellOK( );
            }
        }
        else
        {
            if ( itemData.fastSell == 0 )
            {
                SellOK( );
            }
            else
            {
                MyAlert.cancelEnable = true;
                MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(110104),
                    ToolUtil.getItemNameWithColorById(itemData.id)), SellOK, "", null, 0, true); 
            }
        }

        destroy( );
    }

    /// <summary>
    /// Always sells exactly one unit of this uuid, sent as a one-entry list.
    /// </summary>
    private void SellOK( )
    {
        msg.SoldItemList param = new msg.SoldItemList();
        List<msg.DelItemByUuid> itemList = new List<msg.DelItemByUuid>();
        msg.DelItemByUuid delItems = new msg.DelItemByUuid();
        delItems.uuid = itemData.uuid;
        delItems.count = 1;
        itemList.Add(delItems);
        param.itemList = itemList;
        AppFacade.getInstance().SendNotification("sSellAllEquip", param);
    }

    /// <summary>
    /// Key 18; shown for AUCTION_BUY with the same label text key as the mall buy button.
    /// </summary>
    protected void createAuctionBuy( )
    {
        onAuctionBuy = UICreate.createButton( bg_Click.gameObject, "button", 0, 0, 154, 56, 28 );
        onAuctionBuy.name = "onAuctionBuyBtn";
        SetButtonStyle( onAuctionBuy );
        onAuctionBuy.setText( LanUtil.getValue( "106001" ) );
        onAuctionBuy.setSize( buttonSize[0], buttonSize[1] );
        onAuctionBuy.onClick = onAuctionBuyClick;
        onAuctionBuy.setDepth( 1 );
        btnArr.Add(18, onAuctionBuy );
    }

    /// <summary>
    /// Closes first. With enough gold to cover priceTotal the purchase is requested by uuid;
    /// otherwise the charge prompt opens for priceTotal with type 1.
    /// </summary>
    private void onAuctionBuyClick( GameObject go )
    {
        destroy( );
        if ( PlayerData.getInstance().data.moneyData.gold >= itemData.auctionMsg.priceTotal )
        {
            msg.TradeRequestItem param = new msg.TradeRequestItem();
            param.uuid = itemData.uuid;
            AppFacade.getInstance().SendNotification( "sAuctionOnBuy" , param );
        }
        else
        {
            ChargePromptWindow.getInstance().ShowWindow( itemData.auctionMsg.priceTotal, 1, itemData );
        }
    }

    /// <summary>
    /// 放到详细信息，要考虑不够长的
    /// </summary>
    protected virtual void createDetail()
    { }


    /// <summary>
    /// Rebuilds btnArr in descending key order; with 0 or 1 entries it is left alone. The layout
    /// relies on a freshly filled Dictionary with no removals enumerating in insertion order.
    /// Example: keys 7, 16 and 15 become 16, 15, 7.
    /// </summary>
    protected void SortBtnArr()
    {

        Dictionary<int, Button> t_dic = new Dictionary<int, Button>();
        if (btnArr.Count > 1)
        {
            

            var dicResult = from objDic in btnArr orderby objDic.Key descending select objDic;
            foreach (KeyValuePair<int, Button> item in dicResult)
            {
                t_dic.Add(item.Key,item.Value);
            }
            btnArr = t_dic;
        }
    }


    /// <summary>
    /// 设置操作按钮布局
    /// </summary>
    protected virtual void setBtnLocation( )
    {
        SortBtnArr();
        //设置操作按钮布局
       
        IDictionaryEnumerator enumerator = btnArr.GetEnumerator();
        int t_num = 0;
        while (enumerator.MoveNext())
        {
            Button t_btn = (enumerator.Value as Button);
           
            // Example with integer sizes: a 305 by 400 background and 154 by 56 buttons give x =
            // 152 + 77 = 229. The first button sits at y = -200 + 28 = -172 and the second at
            // -116.
            t_btn.setLocation(bg_Click.width / 2 + t_btn.width/2, -(bg_Click.height / 2) + (t_btn.height/2 ) +t_num*t_btn.height, -10);
            t_num++;
        }


        gameObject.transform.localPosition = new Vector3( 0, 0, tipsZ );
        getParent().GetComponent<UIPanel>().renderQueue = UIPanel.RenderQueue.StartAt;
        updateReaderQ( 3710 );

        if (over != null)
        {
            over();
        }
    }

    /// <summary>
    /// Returns the instance set by OnStart; when none exists, one is built with new and stored.
    /// </summary>
    public static Base_ItemDetailWindow GetInstance()
    {
        if (instance == null)
            instance = new Base_ItemDetailWindow();

        return instance;
    }

    /// <summary>
    /// Removes the test-use preview if one is open, clears the static flags, and runs the base
    /// teardown. It then unregisters the mediator and restores the transparent background depth
    /// captured in OnStart.
    /// </summary>
    public override void destroy()
    {
        if(testUseGo != null )
        {
            UnityEngine.Object.Destroy(testUseGo);
        }         
        
        instance = null;
        isShowTips = false;
        isClose = true;
        base.destroy();
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);

        PopupUtil.updateTransparentBgDepth(blackBgDepth);

    }

    /// <summary>
    /// Signature of the static over event.
    /// </summary>
    public delegate void CreateDetailOver();
}
