/*
 * Shows a detail popup for a clicked item and offers the actions allowed for it in the place it
 * was clicked. Callers get the one window from getInstance and pass a click context and an item to
 * setData, which hands them to the base setItemData. The overrides createDetail and createButtons
 * then read itemData and windowType to build a tip component and a set of buttons. Each button is
 * stored in btnArr under an integer key. Most click handlers send a named notification through
 * AppFacade or call a manager, then close the window with destroy. The static flags isFashion and
 * autoDownShouHu, and ItemCommand.myUseItem, are written here for other code to read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;


/// <summary>
/// Builds on Base_ItemDetailWindow. The base supplies itemData, windowType, bg_Click, btnArr and
/// buttonSize, plus shared button fields such as onRecountBtn and onShopSale that the methods here
/// fill in.
/// </summary>
public class ItemDetailWindow:Base_ItemDetailWindow
{
	/// <summary>
	/// Static, so it is not tied to one window. Only onFashionJHClick sets it, to true, just before
	/// the use request is sent, and nothing in this class sets it back to false.
	/// </summary>
	public static bool isFashion = false;
    /// <summary>
    /// Set to true by onEquipOffClick when the item being taken off has part ToolUtil.PART_CUFF.
    /// Like isFashion it is static, and this class never resets it.
    /// </summary>
    public static bool autoDownShouHu = false;
    
	/// <summary>
	///镶嵌按钮
	/// </summary>
	private Button onInlayBtn;

	/// <summary>
	/// 精炼按钮
	/// </summary>
	private Button onForge;

	/// <summary>
	/// 分割按钮
	/// </summary>
	private Button onSplitBtn;

	/// <summary>
	/// 洗练按钮
	/// </summary>                      
	private Button onXiLianBtn;

	/// <summary>
	/// 精炼按钮
	/// </summary>
	private Button onTelvarelLianBtn;

	/// <summary>
	/// 查看按钮
	/// </summary>
	private Button onUse;

	/// <summary>
	/// 批量使用按钮
	/// </summary>                  
	private Button onBatchUse;

	/// <summary>
	/// 穿戴按钮
	/// </summary>
	private Button onVest;

	/// <summary>
	/// 卸下按钮
	/// </summary>
	private Button onUnfix;

	/// <summary>
	/// 按钮按钮
	/// </summary>
	private Button onGetUrlBtn;

	/// <summary>
	/// Filled by CreateFashionJH and registered under key 22, the same key CreateFashionUse uses.
	/// No windowType case creates both buttons.
	/// </summary>
	private Button onFashionJH;

	/// <summary>
	/// Filled by CreateFashionTX. Its click sends sChargeFashion with m_state 1.
	/// </summary>
	private Button onFashionUnfix;

	/// <summary>
	/// Filled by CreateFashionCS. Its click sends sChargeFashion with m_state 0, the only
	/// difference from the handler of onFashionUnfix.
	/// </summary>
	private Button onFashionVest;

	/// <summary>
	/// Filled by CreateFashionUse. Its click opens the fashion menu instead of sending a state
	/// change.
	/// </summary>
	private Button onFashionUse;

	/// <summary>
	/// 使用神魂
	/// </summary>
	private Button onGodSoulUse;

	/// <summary>
	/// 神魂套装按钮
	/// </summary>
	private Button onGodSoulGroup;

	/// <summary>
	/// 升级按钮
	/// </summary>
	private Button onGodSoulLvUp ;
	
	/// <summary>
	/// 拆下神魂
	/// </summary>
	private Button onGodSoulDown;

	/// <summary>
	/// Backing field for getInstance. It is created on the first request and nothing in this class
	/// clears it.
	/// </summary>
	static ItemDetailWindow instance;

	private Button onShenShouDown;
	
	private void removeDetail()
	{
	

	}

	/// <summary>
	/// The base late start runs first, and only then is the transparent popup background depth set.
	/// This keeps the base behaviour and adds one step after it.
	/// </summary>
	protected override void OnLaterStart()
	{
		base.OnLaterStart ();
		PopupUtil.SetTransparentBgZ(-600);
	}

	/// <summary>
	/// 单例
	/// </summary>
	public static ItemDetailWindow getInstance()
	{
		// Lazy creation: the first call builds a GameObject under DataUtils.getWindowUIGo and adds
		// this component to it. Every later call returns that same component, so separate item
		// clicks reuse one window.
		if (instance == null)
		{
			GameObject window = UICreate.createGameObject(DataUtils.getWindowUIGo, 0, 0, 0);
			instance = window.AddComponent<ItemDetailWindow>();
		}

		return instance;
	}
	/// <summary>
	/// 设置主体容器数据
	/// </summary>
	/// <param name="type">菜单类型</param>
	/// <param name="data">数据</param>
	public void setData(PackConfig.cellClickType type, ToolVO data)
	{
		// Only forwards to the base setItemData. createDetail and createButtons below read the
		// itemData and windowType fields, not these arguments.
		setItemData(type, data);
	}

	/// <summary>
	/// Attaches at most one tip component to a new child of this window. The numeric type codes
	/// 9001 to 9004 are tested first and win over the VO class. Otherwise the VO class picks the
	/// tip family and windowType picks the variant. For example, an EquipVO opened with
	/// FACTION_WAREHOUSE gets UnionEquipTips.SetUnionData(equip, this, 0). An item that matches no
	/// branch gets no tip.
	/// </summary>
	protected override void createDetail()
	{
		if (itemData.type == 9001)
		{
			// Every branch repeats this setup: a child at local z -0.1 with unit scale, and the
			// tip receives this window as its owner argument.
			GameObject g = UICreate.createGameObject (gameObject, 0, 0, 0);
			fayinItemTip = g.AddComponent<FayinGetlItem>();
			g.transform.localPosition = new Vector3(0, 0, -0.1f);
			fayinItemTip.name = "FayinItem";
			fayinItemTip.transform.localScale = new Vector3(1, 1, 1);
			fayinItemTip.setDatas(itemData, this);
		}
		else if(itemData.type == 9002)
		{
			GameObject g = UICreate.createGameObject (gameObject, 0, 0, 0);
			godSouldTips = g.AddComponent<GodSouldTips>();
			g.transform.localPosition = new Vector3(0, 0, -0.1f);
			godSouldTips.name = "GodSoulItem";
			godSouldTips.transform.localScale = new Vector3(1, 1, 1);
			godSouldTips.setDatas(itemData, this);
		}
		else if(itemData.type == 9003)
		{
			GameObject g = UICreate.createGameObject (gameObject, 0, 0, 0);
			beastItemTip = g.AddComponent<BeastItemTip>();
			g.transform.localPosition = new Vector3(0, 0, -0.1f);
			beastItemTip.name = "BeastItem";
			beastItemTip.transform.localScale = new Vector3(1, 1, 1);
			beastItemTip.setDatas(itemData, this);
		}
		else if(itemData.type == 9004)
		{
			GameObject g = UICreate.createGameObject (gameObject, 0, 0, 0);
			beastStoneTip = g.AddComponent<BeastStoneTip>();
			g.transform.localPosition = new Vector3(0, 0, -0.1f);
			beastStoneTip.name = "beastStone";
			beastStoneTip.transform.localScale = new Vector3(1, 1, 1);
			beastStoneTip.setDatas(itemData, this);
		}
		else
		{
		// Reached only when type is none of 9001 to 9004. The class tests run in the order
		// FashionVO, EquipVO, then PropsVO or KeepsakeVO, and the first match decides.
		if (itemData is FashionVO)
		{
			if (windowType == PackConfig.cellClickType.MALL)
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				mallFashionTips = g.AddComponent<MallFashionTips>();
				mallFashionTips.transform.localPosition = new Vector3(0, 0, -0.1f);
				mallFashionTips.name = "FashionTips";
				mallFashionTips.transform.localScale = new Vector3(1, 1, 1);
				mallFashionTips.SetFashionData(itemData as FashionVO, this);
			}
			else if (windowType == PackConfig.cellClickType.BUY_COUPLEITEM) // 情侣商城装备
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				coupleMallFashionTips = g.AddComponent<CoupleMallFashionTips>();
				coupleMallFashionTips.transform.localPosition = new Vector3(0, 0, -0.1f);
				coupleMallFashionTips.name = "FashionTips";
				coupleMallFashionTips.transform.localScale = new Vector3(1, 1, 1);
				coupleMallFashionTips.SetFashionData(itemData as FashionVO, this);
			}
			else
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				fashionTips = g.AddComponent<FashionTips>();
				g.transform.localPosition = new Vector3(0, 0, -0.1f);
				g.name = "FashionTips";
				g.transform.localScale = new Vector3(1, 1, 1);
				fashionTips.SetFashionData(itemData as FashionVO, this);
			}
		}
		else if (itemData is EquipVO)
		{
			if (windowType == PackConfig.cellClickType.MALL)
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				mallEquipTip = g.AddComponent<MallEquipTips>();
				g.transform.localPosition = new Vector3(0, 0, -0.1f);
				g.name = "MallEquipTips";
				g.transform.localScale = new Vector3(1, 1, 1);
				mallEquipTip.SetMallData(itemData as EquipVO, this, 0);
			}
			else if (windowType == PackConfig.cellClickType.FACTION_WAREHOUSE || windowType == PackConfig.cellClickType.PACK_IN_FACTION_WAREHOUSE)
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				unionEquipTip = g.AddComponent<UnionEquipTips>();
				g.transform.localPosition = new Vector3(0, 0, -0.1f);
				g.name = "UnionEquipTips";
				g.transform.localScale = new Vector3(1, 1, 1);
				unionEquipTip.SetUnionData(itemData as EquipVO, this, 0);
			}
			else if (windowType == PackConfig.cellClickType.OTHERPLAYER_EQUIP || windowType == PackConfig.cellClickType.READ_EQUIP)
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				otherPlayerEquipTip = g.AddComponent<OtherPalyerEquipTips>();
				g.transform.localPosition = new Vector3(0, 0, -0.1f);
				g.name = "otherPlayerEquipTip";
				g.transform.localScale = new Vector3(1, 1, 1);
				otherPlayerEquipTip.SetEquipData(itemData as EquipVO, this);
			}
			else if (windowType == PackConfig.cellClickType.BUY_COUPLEITEM) // 情侣商城装备
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				coupleMallEquip = g.AddComponent<CoupleMallEquipTips>();
				coupleMallEquip.transform.localPosition = new Vector3(0, 0, -0.1f);
				coupleMallEquip.name = "coupleMallEquipTips";
				coupleMallEquip.transform.localScale = new Vector3(1, 1, 1);
				coupleMallEquip.SetCoupleMallData(itemData as EquipVO, this, 0);
			}
			else
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				packEquipTip = g.AddComponent<PackEquipTips>();
				g.transform.localPosition = new Vector3(0, 0, -0.1f);
				g.name = "PackEquipTips";
				g.transform.localScale = new Vector3(1, 1, 1);
				packEquipTip.SetPackData(itemData as EquipVO, this);
			}


		}
		else if (itemData is PropsVO || itemData is KeepsakeVO)
		{
			if (windowType == PackConfig.cellClickType.MALL)
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				mallPropsTip = g.AddComponent<MallPropsTips>();
				g.transform.localPosition = new Vector3(0, 0, -0.1f);
				g.name = "MallEquipTips";
				g.transform.localScale = new Vector3(1, 1, 1);
				mallPropsTip.SetMallData(itemData as PropsVO, this);
			}
			else if (windowType == PackConfig.cellClickType.FACTION_WAREHOUSE || windowType == PackConfig.cellClickType.PACK_IN_FACTION_WAREHOUSE)
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				unionPropsTip = g.AddComponent<UnionPropsTips>();
				g.transform.localPosition = new Vector3(0, 0, -0.1f);
				g.name = "UnionEquipTips";
				g.transform.localScale = new Vector3(1, 1, 1);
				unionPropsTip.SetUnionData(itemData as PropsVO, this);
			}
			else if (windowType == PackConfig.cellClickType.BUY_COUPLEITEM)
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				coupleMallProps = g.AddComponent<CoupleMallPropsTips>();
				coupleMallProps.transform.localPosition = new Vector3(0, 0, -0.1f);
				coupleMallProps.name = "coupleMallItemTips";
				coupleMallProps.transform.localScale = new Vector3(1, 1, 1);
				coupleMallProps.SetCouPleMallData(itemData as PropsVO, this);
			}
			else
			{
				GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
				packPropsTip = g.AddComponent<PackPropsTips>();
				g.transform.localPosition = new Vector3(0, 0, -0.1f);
				g.name = "NormalItem";
				g.transform.localScale = new Vector3(1, 1, 1);
				packPropsTip.SetPackData(itemData as PropsVO, this);
			}
		}
		}
    }

	/// <summary>
	/// 动态设置高度
	/// </summary>
	/// <param name="_height">_height.</param>
	/// <param name="equipType">Equip type.</param>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Gendarme.Rules.Naming", "MethodNamesShouldBeginWithUpperCaseRule")]
	public override void setBGsize(int _height,int equipType = 0)
	{
		// Adds 10 to the requested height, so 300 becomes height_click 310. It then resizes the
		// background with the stored width and re-lays out the buttons.
		this.height_click = _height+10;
		SetBGSize(width_click,height_click);
		setBtnLocation();
		// Moves the Tips child to the background's top-left corner. For a 400 by 310 background
		// that is (-200, 155). The halving is integer division, so an odd width such as 401 still
		// gives -200.
		bg_Click.transform.FindChild("Tips").localPosition = new Vector2(-bg_Click.width / 2, bg_Click.height / 2);
	}

	/// <summary>
	/// The base buttons are created first. Then windowType alone decides which action buttons are
	/// added, and a type with no case here adds nothing more.
	/// </summary>
	protected override void createButtons()
	{
		base.createButtons();
		switch (windowType)
		{
			case PackConfig.cellClickType.PACK:  
			case PackConfig.cellClickType.FACTION_PACK:
				// Equipment in the bag gets a wear button only when three conditions all hold: the
				// career matches the player or is 0, limitTime is at least 0, and the part is not
				// ToolUtil.PART_WING. A part value of 11 separately adds the wing split button.
				if (itemData is EquipVO)
				{
					EquipVO tempItem = itemData as EquipVO;

					if ((PlayerData.getInstance().data.career == tempItem.career || tempItem.career == 0) && tempItem.limitTime >= 0 && tempItem.part != ToolUtil.PART_WING)
					{
						createEquip();
					}
					if (tempItem.part == 11)
					{
						SplitWingBtn();
					}
				}
				else
				{
					// Every item that is not an EquipVO is treated as a PropsVO here. unUse 0
					// gives a use button, plus batch use when batchUse is set and there is more
					// than one. unUse 1 gives a jump button, and any other value gives neither.
					if ((itemData as PropsVO).unUse == 0)
					{
						createUse();
						if (itemData.batchUse && itemData.counts > 1)
						{
							createonBatchUse();
						}
					}
					else if ((itemData as PropsVO).unUse == 1)
					{
						createJumpWindow();
					}
					// Splitting needs a stack. A single item gets no split button, while a stack
					// of 2 does.
					if (itemData.counts > 1)
					{
						createSplitBtn();
					}
					if (itemData.gainList != null && itemData.gainList.Count>0)
					{
						CreateGetUrl();
					}
				}
				break;
			case PackConfig.cellClickType.AUCTION_SELL:
				// The sell button needs three things: an auction-eligible id, an unbound item
				// (bind 0), and the Exchange function unlocked.
				if (ItemCommand.IsAuction(itemData.id) && itemData.bind == 0)
				{
					if(FunctionManager.GetInstance().IsOpenedFunction("Exchange"))// "拍卖行"
                    {
						CreateAuctionSell();
					}
				}
				break;

			case PackConfig.cellClickType.FASHIONCUSE:
				CreateFashionUse();
				CreateTestUseBtn();
                break;
			case PackConfig.cellClickType.GODSOULBAG:
				CreateGodSoulSplitBtn();
				// The split button is always added. Essence-kind god souls get only that button,
				// with no inlay button.
				if(itemData.godSoulVo.kind != GodSoulKind.Essence)
				{
					CreateGodSoulUseBtn();
				}
				break;
			case PackConfig.cellClickType.GODSOULUSE:
				CreateGodSoulDownBtn();
				CreateGodSoulLvUpBtn();
				break;
			case PackConfig.cellClickType.BODY_EQUIP:
				EquipVO bodyEquip = itemData as EquipVO;
				// The part comes from the equipment id through ToolUtil.getEquipsPart, not from
				// the VO's part field.
				int part = ToolUtil.getEquipsPart(bodyEquip.id);
				
				if (FunctionManager.GetInstance().IsOpenedFunction("TongqianQianghua")) // "铜钱强化"
				{
					// Forge, wash and inlay each need both their function unlocked and a part
					// below 11. For example, part 3 with all three functions open gives forge,
					// wash, inlay and take-off, four buttons in all.
					if (part < 11)
					{
						createForge();
					}
				}

				if (FunctionManager.GetInstance().IsOpenedFunction("ZhuangbeiXilian"))// "装备洗练"
				{
					if (part < 11)
					{
						createXiLianBtn();
					}
				}
				
				if (FunctionManager.GetInstance().IsOpenedFunction("BaoshiQiangqian"))// "宝石镶嵌"
				{
					if (part < 11)
					{
						createonInlayBtn();
					}
				}

				// Part 11 gets the refine button only when limitTime is exactly 0, and part 11
				// never gets a take-off button.
				if (part == 11 && itemData.limitTime == 0)
				{
					createTelvarelLianBtn();
				}

				if (part != 11)
				{
					createonEquipOff();
				}
				break;
			case PackConfig.cellClickType.SHENSHOU_DOWN:
				createShenShouDown();
				break;
			case PackConfig.cellClickType.SHENSHOU_UP:
				// The wear button appears only for type 9003, but the sell button is added in
				// every SHENSHOU_UP case.
				if(itemData.type == 9003)
				{
				createShenShouUp();
				}
				CresteSellBtn();
				break;
			case PackConfig.cellClickType.GETURL:
				if (itemData.gainList != null && itemData.gainList.Count>0)
				{
					CreateGetUrl();
				}
				break;
			case PackConfig.cellClickType.FASHIONJT:
				CreateFashionJH();
				CreateFashionTX();
				break;
			case PackConfig.cellClickType.FASHIONC:
				CreateFashionCS();
				CreateTestUseBtn();
                break;
			case PackConfig.cellClickType.FASHIONJ:
				CreateFashionJH();
				CreateTestUseBtn();
				break;
			case PackConfig.cellClickType.FASHIONJC:
				CreateFashionJH();
				CreateTestUseBtn();
				CreateFashionCS();
				break;
			case PackConfig.cellClickType.FASHIONT:
				CreateFashionTX();
				break;
			case PackConfig.cellClickType.FASHIONCSPLIT:
				ReseolveFashionTX();
				break;
		}
	}

	/// <summary>
	/// Sell button registered under key 7.
	/// </summary>
	private void CresteSellBtn()
	{
		onShopSale = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onShopSale.name = "onShopSaleBtn";
		SetButtonStyle(onShopSale);
		onShopSale.setText(LanUtil.getValue("106016"));
		onShopSale.setSize(buttonSize[0], buttonSize[1]);
		onShopSale.onClick = onBeastSellClick;
		onShopSale.setDepth(1);
		btnArr.Add(7, onShopSale);
	}
	
	private void onBeastSellClick(GameObject go)
	{
		// This local itemData hides the field. The lookup uses this.itemData.id, and SellBeastOK
		// later reads the field, not this BeastItemData.
		BeastItemData itemData = BeastManager.GetInstance ().GetBeastItemInfo (this.itemData.id);
		// An m_color of 3 or more asks for confirmation first, with SellBeastOK as the confirm
		// callback. Lower colours are sold at once. The window is destroyed in both cases right
		// after this.
		if (itemData.m_color >= 3)
		{
		MyAlert.cancelEnable = true;
		MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(110104), itemData.m_colorName), SellBeastOK, "", null, 0, true, 24, 450, 250, 480, true);
		}
		else
		{
			SellBeastOK();
		}
		destroy();
	}
	
	private void SellBeastOK()
	{
		// The sell request carries only the uuid of the field itemData.
		AppFacade.getInstance().SendNotification("sSellBeast", itemData.uuid);
	}
	
	/// <summary>
	/// 神兽穿戴
	/// </summary>
	private void createShenShouUp()
	{
		onVest = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onVest.name = "onEquipBtn";
		SetButtonStyle(onVest);
		onVest.setText(LanUtil.getValue("106007"));
		onVest.setSize(buttonSize[0], buttonSize[1]);
		onVest.onClick = onShenshouUseClick;
		onVest.setDepth(1);
		btnArr.Add(4, onVest);
	}
	
	private void onShenshouUseClick(GameObject go)
	{
		// sPutoffBeast with swapType 1 puts the beast on. onShenshouOffClick sends the same
		// notification with swapType 2, and the index and uuid are filled the same way in both.
		AppFacade.getInstance().SendNotification("sPutoffBeast", new msg.SwapBItem(){index=itemData.beastIndex, swapType=1, uuid=this.itemData.uuid});
		destroy();
	}
	
	/// <summary>
	/// 神兽不穿
	/// </summary>
	private void createShenShouDown()
	{
		onUnfix = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onUnfix.name = "onEquipOffBtn";
		SetButtonStyle(onUnfix);
		onUnfix.setText(LanUtil.getValue("106012"));
		onUnfix.setSize(buttonSize[0], buttonSize[1]);
		onUnfix.onClick = onShenshouOffClick;
		onUnfix.setDepth(1);
		// Key 9, the same key createonEquipOff uses. The two are built in different windowType
		// cases.
		btnArr.Add(9, onUnfix);
	}
	
	private void onShenshouOffClick(GameObject go)
	{
		AppFacade.getInstance().SendNotification("sPutoffBeast", new msg.SwapBItem(){index=itemData.beastIndex, swapType=2, uuid=this.itemData.uuid});
		destroy();
	}

	/// <summary>
	/// 神魂卸下
	/// </summary>
	private void CreateGodSoulDownBtn()
	{
		onGodSoulDown = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onGodSoulDown.name = "onGodSoulDown";
		SetButtonStyle(onGodSoulDown);
		onGodSoulDown.setText(LanUtil.getValue("106012"));
		onGodSoulDown.setSize(buttonSize[0], buttonSize[1]);
		onGodSoulDown.onClick = onGodSoulDownClick;
		onGodSoulDown.setDepth(1);
		btnArr.Add(25, onGodSoulDown);
	}

	private void onGodSoulDownClick(GameObject go)
	{
		// Take-down is addressed by slot index. Inlay and decompose below use the uuid instead.
		GodSoulManager.GetInstance().TakeDown(itemData.index);
		destroy();
	}
	
	/// <summary>
	/// 神魂升级
	/// </summary>
	private void CreateGodSoulLvUpBtn()
	{
		onGodSoulLvUp = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onGodSoulLvUp.name = "onGodSoulLvUp";
		SetButtonStyle(onGodSoulLvUp);
		onGodSoulLvUp.setText(LanUtil.getValue("106030"));
		onGodSoulLvUp.setSize(buttonSize[0], buttonSize[1]);
		onGodSoulLvUp.onClick = onGodSoulLvUpClick;

		// The red point name is built from the slot index, so index 3 gives "GodSoulCell3".
		onGodSoulLvUp.SetRedPointName("GodSoulCell" + itemData.index);
		onGodSoulLvUp.setDepth(1);
		btnArr.Add(24, onGodSoulLvUp);
	}

	void onGodSoulLvUpClick(GameObject go)
	{
		// Opens the level-up window with the item's uuid and leaves this window open, unlike the
		// take-down handler.
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GodSoulLevelUpWindow", 0, 0, null, itemData.uuid));
	}
	
	/// <summary>
	/// 神魂套装
	/// </summary>
	private void CreateGodSoulGroupBtn()
	{
		onGodSoulGroup = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onGodSoulGroup.name = "onGodSoulGroup";
		SetButtonStyle(onGodSoulGroup);
		onGodSoulGroup.setText(LanUtil.getValue("106034"));
		onGodSoulGroup.setSize(buttonSize[0], buttonSize[1]);
		onGodSoulGroup.onClick = onGodSoulGroupClick;
		onGodSoulGroup.setDepth(1);
		btnArr.Add(23, onGodSoulGroup);
	}

	void onGodSoulGroupClick(GameObject go)
	{
		// The group button click only closes the window.
		destroy();
	}
	
	/// <summary>
	/// 神魂镶嵌
	/// </summary>
	private void CreateGodSoulUseBtn()
	{
		onGodSoulUse = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onGodSoulUse.name = "onGodSoulUse";
		SetButtonStyle(onGodSoulUse);
		onGodSoulUse.setText(LanUtil.getValue("106032"));
		onGodSoulUse.setSize(buttonSize[0], buttonSize[1]);
		onGodSoulUse.onClick = onGodSoulUseClick;
		onGodSoulUse.setDepth(1);
		// A red dot sprite is placed on the button at (70, 20) with depth 4 only when
		// GodSoulManager reports this soul as better for its cell.
		if (GodSoulManager.GetInstance().IsCellBetter(itemData.godSoulVo) )
		{
			UISprite redPoint = UICreate.createUISprite(onGodSoulUse.gameObject,"hongdian" , 70, 20, null, null);
			redPoint.depth = 4;
		}
		btnArr.Add(26, onGodSoulUse); 
	}
	
	void onGodSoulUseClick(GameObject go)
	{
		GodSoulManager.GetInstance().Inlay(itemData.uuid);
		destroy();
	}

	/// <summary>
	/// 神魂分解
	/// </summary>  
	private void CreateGodSoulSplitBtn()
	{
		// Shares onRecountBtn with SplitWingBtn and ReseolveFashionTX. Each writer belongs to a
		// different windowType case, so only one of them fills the field in any createButtons
		// call.
		onRecountBtn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onRecountBtn.name = "onGodSoulSplit";
		SetButtonStyle(onRecountBtn);
		onRecountBtn.setText(LanUtil.getValue("106033"));
		onRecountBtn.setSize(buttonSize[0], buttonSize[1]);
		onRecountBtn.onClick = onGodSoulSplitClick;
		onRecountBtn.setDepth(1);
		btnArr.Add(27, onRecountBtn);
	}

	void onGodSoulSplitClick(GameObject go)
	{
		List<string> uuids = new List<string>();
		uuids.Add(itemData.uuid);
		// The single uuid is wrapped in a list because Decompose takes a list.
		GodSoulManager.GetInstance().Decompose(uuids, true);
		destroy();
	}
	
	private void CreateFashionUse()
	{
		onFashionUse = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onFashionUse.name = "onFashionVest";
		SetButtonStyle(onFashionUse);
		onFashionUse.setText(LanUtil.getValue("106038"));
		onFashionUse.setSize(buttonSize[0], buttonSize[1]);
		onFashionUse.onClick = onFashionUseClick;
		onFashionUse.setDepth(1);
		btnArr.Add(22, onFashionUse);
	}

	void onFashionUseClick(GameObject go)
	{
		// valueList[0] is cast to int and used, together with m_occuFashion, to look up the
		// fashion VO. The VO is stored on FashionManager before the fashion menu opens on its
		// m_type, and this window stays open.
		FashionVO fvo = FashionManager.GetInstance().GetFashionVo((int)itemData.valueList[0], itemData.m_occuFashion);
		FashionManager.GetInstance().m_bagUseFV = fvo;
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fashion", 0, 0, null, fvo.m_type));
	}

	private void CreateFashionCS()
	{
		onFashionVest = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onFashionVest.name = "onFashionVest";
		SetButtonStyle(onFashionVest);
		onFashionVest.setText(LanUtil.getValue("106007"));
		onFashionVest.setSize(buttonSize[0], buttonSize[1]);
		onFashionVest.onClick = onFashionVestClick;
		onFashionVest.setDepth(1);
		btnArr.Add(20, onFashionVest);
	}
	
	void onFashionVestClick(GameObject go)
	{
		FashionVO fvo = itemData as FashionVO;
		// If the item is not a FashionVO, nothing is sent and the window stays open.
		if (fvo != null)
		{
			ChangeData cd = new ChangeData();
			cd.m_id = fvo.m_idInt;
			cd.m_state = 0;
			AppFacade.getInstance().SendNotification("sChargeFashion", cd);
			destroy();
		}
	}

	private void CreateFashionTX()
	{
		onFashionUnfix = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onFashionUnfix.name = "onFashionUnfix";
		SetButtonStyle(onFashionUnfix);
		onFashionUnfix.setText(LanUtil.getValue("106037"));
		onFashionUnfix.setSize(buttonSize[0], buttonSize[1]);
		onFashionUnfix.onClick = onFashionUnfixClick;
		onFashionUnfix.setDepth(1);
		btnArr.Add(21, onFashionUnfix);
	}

	void onFashionUnfixClick(GameObject go)
	{
		FashionVO fvo = itemData as FashionVO;
		if (fvo != null)
		{
			ChangeData cd = new ChangeData();
			cd.m_id = fvo.m_idInt;
			// State 1 here against state 0 in onFashionVestClick is the only difference between
			// the two requests.
			cd.m_state = 1;
			AppFacade.getInstance().SendNotification("sChargeFashion", cd);
			destroy();
		}
	}

	private void CreateFashionJH()
	{
		onFashionJH = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onFashionJH.name = "onFashionJH";
		SetButtonStyle(onFashionJH);
		onFashionJH.setText(LanUtil.getValue("106038"));
		onFashionJH.setSize(buttonSize[0], buttonSize[1]);
		onFashionJH.onClick = onFashionJHClick;
		onFashionJH.setDepth(1);
		// Same text key and btnArr key as CreateFashionUse. FASHIONJT, FASHIONJ and FASHIONJC
		// create this button, and FASHIONCUSE creates the other.
		btnArr.Add(22, onFashionJH);
	}

	void onFashionJHClick(GameObject go)
	{
		// The flag and ItemCommand.myUseItem are set before the request goes out. myUseItem
		// becomes null when the item is not a PropsVO. The use request is for a count of 1.
		isFashion = true;
		ItemCommand.myUseItem = itemData as PropsVO;
		PackUtil.getInstance().useThingSendServer(itemData, 1);
		destroy();
	}

	private void ReseolveFashionTX()
	{
		onRecountBtn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onRecountBtn.name = "onFenJieBtn";
		SetButtonStyle(onRecountBtn);
		onRecountBtn.setText(LanUtil.getValue("106033"));
		onRecountBtn.setSize(buttonSize[0], buttonSize[1]);
		onRecountBtn.onClick = onFashionReseolveClick;
		onRecountBtn.setDepth(1);
		// Key 21, shared with CreateFashionTX. FASHIONCSPLIT creates only this button.
		btnArr.Add(21, onRecountBtn);
	}

	void onFashionReseolveClick(GameObject go)
	{
		// Opens the fashion menu with no item parameter and does not close this window.
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fashion", 0, 0, null, null));
	}

	//分解翅膀按钮
	private void SplitWingBtn()
	{
		onRecountBtn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onRecountBtn.name = "SplitWing";
		SetButtonStyle(onRecountBtn);
		onRecountBtn.setText(LanUtil.getValue("106033"));
		onRecountBtn.setSize(buttonSize[0], buttonSize[1]);
		onRecountBtn.onClick = onSplitWingClick;
		onRecountBtn.setDepth(1);
		// Registered under key 4, the key also used by createEquip, createSplitBtn and
		// createShenShouUp.
		btnArr.Add(4, onRecountBtn);
	}

	void onSplitWingClick(GameObject go)
	{
		// The window is destroyed before the resolve request is sent. The request still reads
		// itemData.uuid afterwards.
		destroy();
		AppFacade.getInstance().SendNotification("sResolveWing", itemData.uuid);
	}

	/// <summary>
	/// 卸下装备按钮
	/// </summary>
	private void createonEquipOff()
	{
		onUnfix = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onUnfix.name = "onEquipOffBtn";
		SetButtonStyle(onUnfix);
		onUnfix.setText(LanUtil.getValue("106012"));
		onUnfix.setSize(buttonSize[0], buttonSize[1]);
		onUnfix.onClick = onEquipOffClick;
		onUnfix.setDepth(1);
		btnArr.Add(9, onUnfix);
	}

	void onEquipOffClick(GameObject go)
	{
        // Reached only from BODY_EQUIP with a part other than 11, where itemData is an EquipVO.
        if((itemData as EquipVO).part == ToolUtil.PART_CUFF)
        {
            autoDownShouHu = true;
        }
		AppFacade.getInstance().SendNotification("sGetoffEquip", itemData.uuid);
		destroy();
	}

	/// <summary>
	/// 创建精炼按钮
	/// </summary>
	private void createTelvarelLianBtn()
	{
		onTelvarelLianBtn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onTelvarelLianBtn.name = "onTelvarelLianBtn";
		SetButtonStyle(onTelvarelLianBtn);
		EquipVO equipVo = itemData as EquipVO;
		string telvarelLianBtnType = "";//检查精炼按钮显示类型
        onTelvarelLianBtn.setText(telvarelLianBtnType);
		onTelvarelLianBtn.setSize(buttonSize[0], buttonSize[1]);
		onTelvarelLianBtn.onClick = onTelvarelLianBtnClick;
		onTelvarelLianBtn.setDepth(1);
		btnArr.Add(10, onTelvarelLianBtn); 
	}

	/// <summary>
    /// 精炼按钮点击函数
    /// </summary>
    /// <param name="go">Go.</param>
    void onTelvarelLianBtnClick(GameObject go)
	{
        // Opens the refine window without passing the item.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("WingRefinWindow", 0, 0, null, null));
	}

	/// <summary>
	/// 创建镶嵌按钮
	/// </summary>
	private void createonInlayBtn()
	{
		onInlayBtn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onInlayBtn.name = "onInlayBtn";
		SetButtonStyle(onInlayBtn);
		onInlayBtn.setText(LanUtil.getValue("106032"));
		onInlayBtn.setSize(buttonSize[0], buttonSize[1]);
        onInlayBtn.onClick = onInlayBtnClick_Enter;
		onInlayBtn.setDepth(1);
		btnArr.Add(11, onInlayBtn);
		
	}
    void onInlayBtnClick_Enter(GameObject go)
    {
        // Opens the inlay menu without passing the item.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("EquipInlay", 0, 0, null,null));
    }

	/// <summary>
	/// 洗练按钮
	/// </summary>
	private void createXiLianBtn()
	{
		onXiLianBtn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onXiLianBtn.name = "onXiLianBtn";
		SetButtonStyle(onXiLianBtn);
		onXiLianBtn.setText(LanUtil.getValue("106015"));
		onXiLianBtn.setSize(buttonSize[0], buttonSize[1]);
		onXiLianBtn.onClick = onXiLianBtnClick;
		onXiLianBtn.setDepth(1);
		
		btnArr.Add(12, onXiLianBtn);
		
	}

	void onXiLianBtnClick(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("equipwash", 0, 0, null, null));
	}
	/// <summary>
	/// 精炼按钮
	/// </summary>
	private void createForge()
	{
		onForge = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onForge.name = "onForgeBtn";
		SetButtonStyle(onForge);
		onForge.setText(LanUtil.getValue("106005"));
		onForge.setSize(buttonSize[0], buttonSize[1]);
		onForge.onClick = onForgeClick;
		onForge.setDepth(1);
		btnArr.Add(13, onForge);
	}

	/// <summary>
	/// 精炼按钮点击 一键精炼
	/// </summary>
	/// <param name="go">Go.</param>
	void onForgeClick(GameObject go)
	{
		// The selected index is stored before the menu opens, so it is already set when the
		// intensify window is requested.
		PlayerEquipBase.selectIndex = itemData.index;
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("equipintensify", 0, 0, null, null));

	}

	private void CreateGetUrl()
	{
		// Registered under key 3. Both PACK props and the GETURL case create it, and only when
		// gainList has entries.
		onGetUrlBtn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onGetUrlBtn.name = "GetHookCard";
		onGetUrlBtn.setText(LanUtil.getValue("106004"));
		SetButtonStyle(onGetUrlBtn);
		onGetUrlBtn.setSize(buttonSize[0], buttonSize[1]);
		onGetUrlBtn.onClick = GetUrlClick;
		onGetUrlBtn.setDepth(1);
		btnArr.Add(3, onGetUrlBtn);
	}

	/// <summary>
	/// Overlay built by GetUrlClick and faded in by CreateNewBg. It stays null until the first
	/// click.
	/// </summary>
	UISlicedSprite gainBG;
	
	void GetUrlClick(GameObject go)
	{
		//点击时界面左移
		StartCoroutine(SetBgPosition());
		// The overlay starts half a width to the right and matches bg_Click in size and depth. Its
		// alpha starts at 0, so it is invisible until CreateNewBg raises it.
		gainBG = UICreate.createUISlicedSprite(gameObject, "tips", MyUISettings.atlas, bg_Click.width / 2, 0, -0.01f, 0);
		gainBG.SetDimensions(bg_Click.width, bg_Click.height);
		gainBG.depth = bg_Click.depth;
		gainBG.pivot = UIWidget.Pivot.Top;
		gainBG.color = new Color(1f, 1f, 1f, 0f);
		BoxCollider boxC = gainBG.gameObject.AddComponent<BoxCollider>();
		boxC.size = new Vector2(gainBG.width, gainBG.height);
		// The pivot is Top, so the sprite extends downward from its origin. The collider is
		// shifted down half its height to cover it.
		boxC.center = new Vector2(0, -gainBG.height / 2);
		
		UISprite gainTip = UICreate.createUISprite(gainBG.gameObject, "tipsj", 0, 0, null, null);
		gainTip.depth = gainBG.depth + 2;
		gainTip.pivot = UIWidget.Pivot.Top;
		gainTip.SetDimensions(305, 34);
		gainTip.transform.localPosition = Vector2.zero;
		
		UILabel label = UICreate.createLabel(gainTip.gameObject, LanUtil.getValue(110095), 0, 0, 100, 30, 20);
		label.depth = gainBG.depth + 3;
		label.pivot = UIWidget.Pivot.Top;
		label.transform.localPosition = new Vector2(0, -10);
		
		UIScrollView scrollView = UICreate.createGameObject(gainBG.gameObject, 0, 0, 0).AddComponent<UIScrollView>();
		scrollView.movement = UIScrollView.Movement.Vertical;
		UIPanel panel = scrollView.GetComponent<UIPanel>();
		panel.clipping = UIDrawCall.Clipping.SoftClip;
		// The clip region is 20 narrower and 60 shorter than the overlay. For a height of 310 it
		// is 250 tall and centred at y -165, so it spans from 40 below the top to 20 above the
		// bottom.
		panel.baseClipRegion = new Vector4(0, -((gainBG.height - 60) / 2 + 40), gainBG.width - 20, gainBG.height - 60);
		// Placed 10 above the shared base depth so the list draws over the overlay sprites.
		panel.depth = Base_ItemDetailWindow.depth + 10;
		
		if (itemData.gainList != null)
		{
			var cfg = ItemGainWayConfig.getConfig();
			if (cfg != null)
			{
				// Each gain entry becomes an 80-high row at y -85*(i+1), leaving 5 between rows:
				// -85, -170, -255 and so on. An entry whose config lookup fails adds no row, but i
				// still advances, so a gap is left where it would be.
				for (int i = 0; i < itemData.gainList.Count; i++)
				{
					var m = JsonUtil.getMiniObject(cfg, itemData.gainList[i][0]);
					if (m != null)
					{
						UISprite bg = UICreate.createUISprite(scrollView.gameObject, "tipsd1", 0, -85 * (i + 1), null, null);
						bg.SetDimensions(gainBG.width - 25, 80);
						bg.depth = -1;
						// The row is named from the config's enterType value.
						bg.name = JsonUtil.getString(m, "enterType");
						
						GainWayUtil gaView = bg.gameObject.AddComponent<GainWayUtil>();
						gaView.DelayData(bg, m, itemData.gainList[i], itemData.id);
					}
				}
			}
		}
		
		// Sends sGetResTips with no body.
		AppFacade.getInstance().SendNotification("sGetResTips");
		//列表信息中去掉按钮
		IDictionaryEnumerator btnEnumerator = btnArr.GetEnumerator();
		while (btnEnumerator.MoveNext())
		{
			Destroy((btnEnumerator.Value as Button).gameObject);
		}
		
		// Fades the overlay in while the slide coroutine is still running.
		StartCoroutine(CreateNewBg());
	}
	
	IEnumerator CreateNewBg()
	{
		// Each step moves alpha 20% of the way to 1: 0, 0.2, 0.36, 0.488 and on, leaving 0.8^n.
		// 0.8^20 is about 0.0115, so it takes 21 steps to pass 0.99.
		while (gainBG.color.a < 0.99f)
		{
			float alpha = gainBG.color.a;
			alpha = Mathf.Lerp(alpha, 1f, 0.2f);
			gainBG.color = new Color(1f, 1f, 1f, alpha);
			
			// A 0.001 second wait is shorter than a frame, so the loop advances about once per
			// frame.
			yield return new WaitForSeconds(0.001f);
		}
		// Snaps to fully opaque, because the lerp alone only gets close to 1.
		gainBG.color = new Color(1f, 1f, 1f, 1f);
	}
	
	IEnumerator SetBgPosition()
	{
		// Moves left until the local x reaches -width/2. Translate steps in world units, so the
		// pace in local UI units depends on the parents' scale.
		while (bg_Click.transform.localPosition.x > -bg_Click.width / 2)
		{
			bg_Click.transform.Translate(Vector3.left * Time.deltaTime * 1.5f);
			yield return new WaitForSeconds(0.001f);
		}
		// Snaps to the exact end point, which also sets local y to 0 and z to 0.
		bg_Click.transform.localPosition = new Vector2(-bg_Click.width / 2, 0);
	}

	/// <summary>
	/// 创建分割按钮
	/// </summary>
	private void createSplitBtn()
	{
		onSplitBtn = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onSplitBtn.name = "onSplitBtn";
		SetButtonStyle(onSplitBtn);
		onSplitBtn.setText(LanUtil.getValue("106014"));
		onSplitBtn.setSize(buttonSize[0], buttonSize[1]);
		onSplitBtn.onClick = onSplitBtnClick;
		onSplitBtn.setDepth(1);
		btnArr.Add(4, onSplitBtn);

	}

	void onSplitBtnClick(GameObject go)
	{
		// More than 2 opens the split dialog. Exactly 2, the smallest count that gets this button,
		// splits off 1 at once with no dialog.
		if (itemData.counts > 2)
		{
			SpritItemView.getInstance().ShowWindow(itemData);
		}
		else
		{
			AppFacade.getInstance().SendNotification("sSplitItem", new msg.SplitItem() { uuid = itemData.uuid, count = 1 });
		}
		destroy();
	}

    private void createJumpWindow()
	{
		onUse = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onUse.name = "onUseBtn";
		SetButtonStyle(onUse);
		onUse.setText(LanUtil.getValue("106003"));
		onUse.setSize(buttonSize[0], buttonSize[1]);
		onUse.onClick = onJumpWindowClick;
		onUse.setDepth(1);
		// Same text and key 1 as createUse. The unUse value picks only one of the two for an item.
		btnArr.Add(1, onUse);
	}

	void onJumpWindowClick(GameObject go)
	{
		// The window closes before any check, so the warning or alert that follows appears after
		// it is gone.
		destroy();
		PropsVO info = itemData as PropsVO;
		// An empty useFunctionOpen means the item needs no unlocked function. Otherwise a locked
		// function shows its warning and stops here.
		if(info.useFunctionOpen != "")
		{
			string functionName = info.useFunctionOpen;
			if (!FunctionManager.GetInstance().IsOpenedFunction(functionName))
			{
				FunctionManager.GetInstance().ShowWarn(functionName);
				return;
			}
		}

		// winIndex[0] names the target. An empty list means the click only closes the window.
		if (itemData.winIndex.Count > 0)
		{
			string open = itemData.winIndex[0];
			switch (open)
			{
				case "0":
					// Ids starting with "308" get an attribute prompt instead of the plain use
					// prompt. Substring needs the id to have at least three characters.
					if (itemData.id.Substring(0, 3) == "308")
					{
						int attrValue = 0;
						string attrName = "";
						var levelConfig = PlayerConfig.GetCurLevelConfig();
						string attrKey = "";
						// Reads the god soul in cell 7. Its bonus is subtracted below only if that
						// soul's first property type matches the chosen attribute.
						GodSoulVO godSoulCell = GodSoulManager.GetInstance().GetGodSoulCell(7);
						GodSoulPropertyVO property = new GodSoulPropertyVO();
						if (godSoulCell != null)
						{
							property.type = godSoulCell.propertyType[0];
						}
						// The last character of the id chooses the attribute, 1 to 4. Any other
						// character leaves attrKey empty and attrValue 0.
						switch (itemData.id[itemData.id.Length - 1])
						{
							case '1':
								attrName = LanUtil.getValue(284002);
								attrKey = "power";
								attrValue = PlayerData.getInstance().data.power;
								break;
							case '2':
								attrName = LanUtil.getValue(284020);
								attrKey = "agile";
								attrValue = PlayerData.getInstance().data.agile;
								break;
							case '3':
								attrName = LanUtil.getValue(284004);
								attrKey = "wisdom";
								attrValue = PlayerData.getInstance().data.wisdom;
								break;
							case '4':
								attrName = LanUtil.getValue(284003);
								attrKey = "strength";
								attrValue = PlayerData.getInstance().data.strength;
								break;
						}
						int godSoulValue = 0;
						if (godSoulCell != null)
						{
							// The bonus is the matching property's value at index level-1, so a
							// level 1 soul uses the first entry.
							if (property.type == attrKey)
							{
								property.value = godSoulCell.propertyValue[property.type][godSoulCell.level - 1];
								godSoulValue = (int)property.value;
							}
						}
						// The shown value is the player stat minus the level config value minus
						// the god soul bonus. For example, power 500 with 300 from the level and
						// 50 from the soul gives 150.
						int levelValue = JsonUtil.getInt(levelConfig, attrKey);
						attrValue -= levelValue;
						attrValue -= godSoulValue;
						MyAlert.cancelEnable = true;
						MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("110114"), attrName, attrValue), OnUseOK, "", null, currentRenderQ + 100, true, 24, 450, 250, 480, true);
					}
					else
					{
						MyAlert.cancelEnable = true;
						// The item name is wrapped in the colour code that ToolUtil.QuasInt gives
						// for its colour. OnUseOK is the confirm callback and CloseWindow the
						// cancel callback.
						MyAlert.getInstance().showWindow("[" + ToolUtil.QuasInt[itemData.color] + "]" + itemData.name + LanUtil.getValue(105133), OnUseOK, LanUtil.getValue(105121), CloseWindow, currentRenderQ + 100, true, 24, 450, 250, 480, true);
					}
					break;
				case "BeastWindow":
						// Once the help-battle count reaches the maximum, only a message is shown.
						// Below it, BeastWindow opens with winIndex[1] as its parameter.
						if (BeastManager.GetInstance().m_data.m_allHelpBattleCount >= BeastData.getInstance().m_maxFight)
						{
							FloatTextControl.addCenterMulti(LanUtil.getValue("110115"));
						}
						else
						{
							AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BeastWindow", 0, 0, null, itemData.winIndex[1]));
						}
					break;
				case "ChangeLifeWindow":
					{
						bool changeOccLocked = false;
						// The window is locked when GetnewOcc() is below 19, or when it is at
						// least 19 and ChangeOccInfo.state is 0.
						if (ChangeoccManager.GetInstance().GetnewOcc() < 19)
							changeOccLocked = true;
						else
							changeOccLocked = ChangeoccManager.GetInstance().ChangeOccInfo.state == 0;
						
						if (!changeOccLocked)
							AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(open, 0, 0, null, itemData.winIndex[1]));
						else
							FloatTextControl.addCenterMulti(LanUtil.getValue(106043));
						break;
					}
				default:

					// The default case opens by entry count. Three or more opens winIndex[0] with
					// winIndex[1], then winIndex[2] unless that is "none". Two opens winIndex[0]
					// with winIndex[1]. One opens winIndex[0] with no parameter, except
					// TreasureGiveBoxOpen, which gets the item itself.
					if (itemData.winIndex.Count > 1)
					{
						if (itemData.winIndex.Count > 2)
						{
							AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(open, 0, 0, null, itemData.winIndex[1]));
							if (itemData.winIndex[2] != "none")
							{
								AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(itemData.winIndex[2], 0, 0, null, null));
							}
						}
						else
							AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(open, 0, 0, null, itemData.winIndex[1]));
                    }
					else
					{
						if(open == "TreasureGiveBoxOpen")
						{
							AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(open, 0, 0, null, itemData));
						}
						else
						AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(open, 0, 0, null, null));
					}
					break;
			}
		}
	}

	/// <summary>
	/// Used as the cancel callback of the plain use prompt. Its empty body means cancelling does
	/// nothing further here.
	/// </summary>
	void CloseWindow()
	{
	}

	void OnUseOK()
	{
		// Confirm callback of both prompts in onJumpWindowClick. It uses the item through
		// PackUtil.
		PackUtil.getInstance().useThing(itemData);
	}

	/// <summary>
	/// 批量使用按钮
	/// </summary>
	private void createonBatchUse()
	{
		onBatchUse = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onBatchUse.name = "onBatchUse";
		SetButtonStyle(onBatchUse);
		onBatchUse.setText(LanUtil.getValue("106017"));
		onBatchUse.setSize(buttonSize[0], buttonSize[1]);
		onBatchUse.onClick = onBatchUseClick;
		onBatchUse.setDepth(1);
		// Registered under key 2. It is created only after createUse and only for batch-usable
		// stacks larger than 1.
		btnArr.Add(2, onBatchUse);
	}

	/// <summary>
	/// 批量使用按钮点击函数
	/// </summary>
	/// <param name="go">Go.</param>
	void onBatchUseClick(GameObject go)
	{
		// Hands the item to ToolUseWindow to pick a count, then closes this window.
		ToolUseWindow.getInstance().showWindow(itemData);
		destroy();
	}
	/// <summary>
	/// 创建使用按钮
	/// </summary>
	private void createUse()
	{
		onUse = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onUse.name = "onUseBtn";
		SetButtonStyle(onUse);
		onUse.setText(LanUtil.getValue("106003"));
		onUse.setSize(buttonSize[0], buttonSize[1]);
		onUse.onClick = onUseClick;
		onUse.setDepth(1);
		btnArr.Add(1, onUse);
	}

	/// <summary>
	/// 使用按钮点击函数
	/// </summary>
	/// <param name="go">Go.</param>
	void onUseClick(GameObject go)
	{
		PropsVO _data = itemData as PropsVO;
		// myUseItem is updated only for PropsVO items. For any other item its previous value is
		// kept.
		if (_data != null)
		{
			ItemCommand.myUseItem = _data;
		}
		PackUtil.getInstance().useThing(itemData);
		destroy();
	}
	/// <summary>
	/// 创建穿戴按钮
	/// </summary>
	private void createEquip()
	{
		onVest = UICreate.createButton(bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onVest.name = "onEquipBtn";
		SetButtonStyle(onVest);
		EquipVO tempItem = itemData as EquipVO;
		onVest.setText(LanUtil.getValue("106007"));
		onVest.setSize(buttonSize[0], buttonSize[1]);
		onVest.onClick = onEquipClick;
		onVest.setDepth(1);
		// Registered under key 4, the key the split and wing-split buttons also use.
		btnArr.Add(4, onVest);
	}

	/// <summary>
	/// 穿戴按钮点击函数
	/// </summary>
	/// <param name="go">Go.</param>
	void onEquipClick(GameObject go)
	{
		// Wearing goes through the same PackUtil.useThing call as using a prop.
		PackUtil.getInstance().useThing(itemData);
		destroy();
	}

	/// <summary>
	/// 设置按钮位置
	/// </summary>
	protected override void setBtnLocation()
	{
		// Adds nothing to the base layout. setBGsize calls it after every resize.
		base.setBtnLocation();
	}


	public override void destroy()
	{
		// Only calls the base. The static instance field is left pointing at this component.
		base.destroy();
	}
}
