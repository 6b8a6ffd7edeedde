/*
 * Shows the legion shop next to the player's pack and tracks how many of each item can still be
 * bought. OnStart registers FactionShopMediator and builds the UI. initUI loads the "factionShop"
 * config and requests shop info for type 0. It then fills the pack at 0.1 s and builds the shop
 * list from the "prop" section at 0.5 s through timed Invoke calls. setFactionShopType turns a
 * config section into FactionShopListVOs, switches currentType to that section's type, and asks
 * again 0.3 s later. returnLeftCount keeps only replies for currentType and updates the
 * contribution label and each cell; cells created later pull their count through returnInitItem.
 * destroy restores the salary display, releases the shop atlas and reopens the pack view.
 */
using AssemblyCSharp;
using Proto;
using PureMVC.Patterns;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FactionShopWindow : Window
{
	public FactionShopWindow()
	{
		FactionShopWindow.instance = this;
	}

	protected override void OnStart()
	{
		this.mediator = new FactionShopMediator(this);
		AppFacade.getInstance().RegisterMediator(this.mediator);
		this.initUI();
		// The salary display is hidden while the shop is open; destroy shows it again.
		if (HallPanel.instance != null) HallPanel.instance.ShowSalary(false);
	}

	public override void destroy()
	{
		if (HallPanel.instance != null) HallPanel.instance.ShowSalary(true);
		this.titleImage = null;
		this.bgImage = null;
		this.dragList.dispose();
		this.dragList = null;
		// Releases the "shop" atlas loaded for this window.
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("shop", "uiatlas"));
		base.destroy();
		AppFacade.getInstance().RemoveMediator(this.mediator.MediatorName);
		// After the mediator is removed, the pack view is reopened through "menuOpen".
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("packView", -1, 2, null, null));
	}

	protected void initUI()
	{
		setSize(1000, 570);
		this.content.transform.localPosition = new Vector3(21f, -120f, 0f);
		base.gameObject.name = "factionShop";
		// objData belongs to this instance, so each new window reads the config again.
		if (this.objData == null)
		{
			this.objData = (ConfigManager.getInstance().getMiniJson("factionShop") as Dictionary<string, object>);
		}
		this.bgImage = UICreate.createUISprite(base.gameObject, "CheckBox_defaultImage", 265f, -532f, null, null);
		this.bgImage.SetDimensions(471, 30);
		this.dragList = new DragList(this.content, new Vector4(185f, -171f, 488f, 400f), DragList.Horizontal, "dragList");
		this.dragList.setCell<FactionShopListItem>(134, 240, 2, 1, 70f, -35);
		this.dragList.setLocation(58, -7, 0);
		this.dragList.isHorizontalPage = false;
		this.dragList.setBarLocation(397, -157, -1);
		this.dragList.setBarVisible(false);
		this.dragList.depth = getParentDepth() + 1;
		setCloseBtnDepth(getParentDepth() + 3);
		this.currentContributionText = UICreate.createLabel(this.content, "", 30, -415, 100, 30, 22);
		this.currentContributionText.name = "currentContributionText";
		this.currentContributionText.SetDimensions(160, 32);
		this.tips = UICreate.createLabel(this.content, LanUtil.getValue(100657), 209, -415, 100, 30, 20);
		this.tips.SetDimensions(213, 32);
		this.tips.fontSize = 22;
		this.tips.name = "tips";
		this.tips.effectStyle = UILabel.Effect.None;
		// The default section is "prop" with type 0, so the first request below uses 0 before the
		// section's own type is read.
		this.currType = "prop";
		this.currentType = 0;
		AppFacade.getInstance().SendNotification("sGetFactionShopInfo", this.currentType);
		GameObject containerObject = new GameObject();
		this.listContainer = containerObject.AddComponent<PackListContainer>();
		containerObject.name = "listContainer";
		containerObject.layer = this.content.layer;
		containerObject.transform.parent = this.content.transform;
		this.listContainer.gameObject.transform.localPosition = new Vector3(539f, -15f, 0f);
		this.listContainer.StartPositionX = this.StartPositionX;
		this.listContainer.EndPositionX = this.EndPositionX;
		this.listContainer.setDepth(getParentDepth() + 1);
		this.checkSaleState();
		// Invoke looks the methods up by name, so these strings must match rPackSort and
		// DelaySetItem; the pack is filled at 0.1 s and the shop list at 0.5 s.
		base.Invoke("rPackSort", 0.1f);
		base.Invoke("DelaySetItem", 0.5f);
	}
	private void DelaySetItem()
	{
		this.setFactionShopType(this.currType);
	}

	private void checkSaleState()
	{
		if (this.listContainer == null) return;
		if (AuctionWindow.instance != null || WriteMailPane.instance != null || this.windowType == PackConfig.cellClickType.CHAT_PACK || this.windowType == PackConfig.cellClickType.FACTION_PACK)
		{
			return;
		}
	}

	public void updateItems(UpdateVO vo)
	{
		this.listContainer.updateItems(vo);
	}

	public void rGetPackInfo()
	{
		this.listContainer.setPackItemsData(this.windowType, 1, 0);
	}
	public void rPackSort()
	{
		if (this.listContainer != null)
		{
			this.listContainer.setPackItemsData(this.windowType, 1, 0);
		}
	}

	public void updateMoney()
	{
	}

	public void updateSale(int s)
	{
	}

	public void listItemInitOver()
	{
		this.listContainer.listItemInitOver();
	}

	public void setWindowType(PackConfig.cellClickType type)
	{
		this.windowType = type;
		this.checkSaleState();
		// Changing the type reloads the pack items with it.
		this.rPackSort();
	}


	public void returnLeftCount(Hashtable shopInfo)
	{
		// Replies for any other type are dropped; for example, a late reply for type 0 after
		// switching to a section of type 2 is ignored. The cast only works if the body holds a
		// boxed int.
		if ((int)shopInfo["type"] != this.currentType)
		{
			return;
		}
		this.currentContri = (int)shopInfo["currentContri"];
		this.currentContributionText.text = LanUtil.getValue(100658) + shopInfo["currentContri"];
		this.currentContributionText.fontSize = 22;
		List<ProtoLeagueShop> shopItems = (List<ProtoLeagueShop>)shopInfo["list"];
		// Kept so cells that initialise after this reply can still get their counts through
		// returnInitItem.
		this.AllListleftCountData = shopItems;
		int count = shopItems.Count;
		for (int i = 0; i < count; i++)
		{
			ProtoLeagueShop proto = shopItems[i];
			// Each server entry updates the cell whose id matches item_id.
			this.updateSingleItem(proto.item_id, proto.buy_num);
		}
	}
	public void returnInitItem(string id)
	{
		if (this.AllListleftCountData != null)
		{
			int count = this.AllListleftCountData.Count;
			for (int i = 0; i < count; i++)
			{
				ProtoLeagueShop proto = this.AllListleftCountData[i];
				// Compares against item_id's decimal string, because cell ids are strings.
				if (id == proto.item_id.ToString())
				{
					this.updateSingleItem(proto.item_id, proto.buy_num);
					break;
				}
			}
		}
	}




	private void updateSingleItem(int id, int leftCounts)
	{
		// Linear search; only the first matching cell is updated.
		List<ListCell> cells = this.dragList.list.cellList;
		FactionShopListItem factionShopListItem = null;
		for (int i = 0; i < cells.Count; i++)
		{
			factionShopListItem = (cells[i] as FactionShopListItem);
			if (factionShopListItem != null && factionShopListItem.isThisId(id.ToString()))
			{
				factionShopListItem.updateLeftCount(leftCounts);
				return;
			}
		}
	}

	public void setFactionShopType(string type)
	{
		this.currType = type;
		List<object> items = new List<object>();
		// A section has an "id" list, one sub-object per id and a "type" value; for example, with
		// currType "prop" it reads "prop.id" and then "prop.<id>" for each id.
		List<object> itemIds = JsonUtil.getMiniObject(this.objData, this.currType + ".id") as List<object>;
		if (itemIds != null)
		{
			for (int i = 0; i < itemIds.Count; i++)
			{
				Dictionary<string, object> itemConfig = JsonUtil.getMiniObject(this.objData, this.currType + "." + itemIds[i].ToString()) as Dictionary<string, object>;
				// Ids with no config entry are skipped.
				if (itemConfig == null)
				{
					continue;
				}
				FactionShopListVO factionShopListVO = new FactionShopListVO();
				factionShopListVO.materialType = Convert.ToInt32(itemConfig["materialType"]);
				factionShopListVO.lvl = Convert.ToInt32(itemConfig["lvl"]);
				factionShopListVO.bind = Convert.ToInt32(itemConfig["bind"]);
				factionShopListVO.id = itemIds[i].ToString();
				factionShopListVO.shopType = Convert.ToInt32(JsonUtil.getMiniObject(this.objData, this.currType + ".type"));
				// materialType chooses which cost field is filled: 4 gives donateCost (0 when the
				// key is absent), 5 gives materialArr, and any other value gives price;
				// FactionShopUtil.onItemClick checks the same field.
				if (factionShopListVO.materialType == 4)
				{
					factionShopListVO.donateCost = Convert.ToInt32((!itemConfig.ContainsKey("donateCost")) ? "0" : itemConfig["donateCost"]);
				}
				else if (factionShopListVO.materialType == 5)
				{
					List<object> materials = itemConfig["material"] as List<object>;
					
					// Copied into ArrayLists because FactionShopUtil reads each entry with "as
					// ArrayList", and a List<object> would give null there.
					System.Collections.ArrayList materialArr = new System.Collections.ArrayList();

					for (int m=0;m<materials.Count;m++)
					{
						List<object> material = materials[m] as List<object>;
						System.Collections.ArrayList materialCopy = new System.Collections.ArrayList();
						for (int n = 0; n < material.Count;n++)
						{
							materialCopy.Add(material[n]);
						}
						materialArr.Add(materialCopy);
					}
					factionShopListVO.materialArr = materialArr;
				}
				else
				{
					factionShopListVO.price = Convert.ToInt32(itemConfig["price"]);
				}
				// max_number is the starting buy count; server replies then update the cells.
				factionShopListVO.times = Convert.ToInt32(itemConfig["max_number"]);
				items.Add(factionShopListVO);
			}
		}
		this.dragList.setListData(items);
		// currentType changes only after the new list is set, and the request 0.3 s later uses the
		// new section's type, which returnLeftCount then accepts.
		this.currentType = Convert.ToInt32(JsonUtil.getMiniObject(this.objData, this.currType + ".type"));
		base.Invoke("reqData", 0.3f);
	}

	private void reqData()
	{
		AppFacade.getInstance().SendNotification("sGetFactionShopInfo", this.currentType);
	}

	/// <summary>
	/// Set by the constructor.
	/// </summary>
	public static FactionShopWindow instance;

	private FactionShopMediator mediator;

	private DragList dragList;

	public string currType = "";

	/// <summary>
	/// Pack mode passed to PackListContainer.setPackItemsData until setWindowType changes it.
	/// </summary>
	private PackConfig.cellClickType windowType = PackConfig.cellClickType.SHOP_SELL;

	public float StartPositionX = -0.44f;

	public float EndPositionX = 1.5f;

	public int currentContri = 0;
	private Dictionary<string, object> objData;

	private LuaButtonList buttonList;

	private UILabel currentContributionText;

	private UILabel tips;

	private UIAtlasSimpleBg titleImage;

	private UISprite bgImage;

	private PackListContainer listContainer;

	private int currentType;

	/// <summary>
	/// Entries from the last accepted returnLeftCount reply.
	/// </summary>
	private List<ProtoLeagueShop> AllListleftCountData;
}
