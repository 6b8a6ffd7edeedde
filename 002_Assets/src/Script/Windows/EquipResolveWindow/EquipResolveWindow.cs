/*
 * Lets the player place up to ten equipment pieces in a 2-by-5 grid, preview what resolving them
 * would yield, and send them off. Items go in through PutIntoLeft or the one-key fill and come out
 * through each slot's close button. The indexes of slotted items are kept in removeEquip so
 * RefreshList can hide them from the equipment panel. The preview sums outputs from the config
 * lists loaded in InitUI, and the resolve button asks for confirmation on risky items before
 * SendOnMsg posts s_ResolveEquip. rResolveItem then clears the grid and shows the returned items
 * in ResolveResultWindow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using Proto;
using AssemblyCSharp;

public class EquipResolveWindow : Window
{
	/// <summary>
	/// Config section "12"; the four item lists are read from it, and the preview and rule texts
	/// are looked up in it later.
	/// </summary>
	private Dictionary<string, object> objData;

	private LuaButtonList buttonList;
	public PlayerEquipPanel equipPanel;

	private UISprite bgSprite;	//底框

	private Button oneKeyBtn;
	private Button handleBtn;

	/// <summary>
	/// Indexes of the items currently in the grid; RefreshList leaves these out of the list sent to
	/// the equipment panel.
	/// </summary>
	private HashSet<int> removeEquip = new HashSet<int>();

	private UIEffect cuiLianEffect;
	private UIEffect chenggongEffect;

	private UILabel ruleLabel;

	private EquipImage resultImage;

	private UIAtlasSimpleBg previewSprite;
	private UILabel previewLb;

	/// <summary>
	/// The ten grid slots in row-major order; btnList holds each slot's close button at the same
	/// position.
	/// </summary>
	private List<EquipImage> equipList;
	private CustomInlayButton closeBtn;
	private List<CustomInlayButton> btnList;

	private UISprite arrow;

	private List<IToolVO> packVoList;
	private List<IToolVO> bodyVoList;
	/// <summary>
	/// Preview totals keyed by output item id, rebuilt on every preview click.
	/// </summary>
	private Dictionary<int, int> resultDic = new Dictionary<int, int>();

	public static INewBieButton NonIntensifyCell;

	//强化石
	private List<object> intensifyItems;
	//幸运石
	private List<object> lucklyItems;
	//其余
	private List<object> otherItems;

	/// <summary>
	/// Output item ids; they seed the keys of resultDic, and the preview also reads the eighth
	/// entry, so the list needs at least eight.
	/// </summary>
	private List<object> outPuts;

	private UILabel goForge;

	protected override void OnStart()
	{
		base.OnStart();
		setSize(1000, 570);
		AppFacade.getInstance().RegisterMediator(new EquipResolveMediator(this));
		equipList = new List<EquipImage>();
		btnList = new List<CustomInlayButton>();
		InitUI();
	}

	private void InitUI()
	{
		objData = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "12") as Dictionary<string, object>;
		intensifyItems = JsonUtil.getMiniObject(objData, "refine_item") as List<object>;
		lucklyItems = JsonUtil.getMiniObject(objData, "lucky_item") as List<object>;
		otherItems = JsonUtil.getMiniObject(objData, "color_lvl_item") as List<object>;
		outPuts = JsonUtil.getMiniObject(objData, "outPuts") as List<object>;

		GameObject go = new GameObject();
		buttonList = go.AddComponent<LuaButtonList>();
		go.name = "ButtonList";
		go.layer = content.layer;
		go.transform.parent = content.transform;
		buttonList.setType(3, "EquipResolve", "ButtonSwitch");

		bgSprite = UICreate.createUISprite(imageContain.gameObject, "defaultBaseboard1", 350, -335);
		bgSprite.SetDimensions(615, 470);
		bgSprite.name = "bgSprite";
		bgSprite.depth = 0;

		// n numbers the slots row by row, so n = i * 5 + j; for example row 1, column 2 is slot 7
		// at (130 + 220, -120 - 100) = (350, -220).
		int n = 0;
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 5; j++)
			{
				go = new GameObject();
				resultImage = go.AddComponent<EquipImage>();
				go.name = "resultImage_" + n;
				go.layer = content.layer;
				go.transform.parent = content.transform;
				resultImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
				resultImage.setLocation(130 + j * 110, -120 - i * 100, 0);
				resultImage.setPackImageDepth(3);
				resultImage.cellType = PackConfig.cellClickType.DEFAULT;
				resultImage.showItemCount = false;
				equipList.Add(resultImage);
				// The button's name is the slot number as text; OnCloseClick parses it back to
				// find the slot.
				closeBtn = UICreate.createCustomInlayButton(resultImage.gameObject, n.ToString(), "closeBtn", "closeBtn", "", 40, 40, OnCloseClick, "commonEquip", false);
				closeBtn.setSize(40, 40);
				closeBtn.setDepth(10);
				closeBtn.gameObject.SetActive(false);
				closeBtn.onClick = OnCloseClick;
				btnList.Add(closeBtn);
				n++;
			}
		}
		
		arrow = UICreate.createUISprite(content, "rightArrow", 360, -305);
		arrow.transform.localEulerAngles = new Vector3(0, 0, -90);
		arrow.SetDimensions(70, 60);
		arrow.name = "arrow";
		arrow.depth = 1;

		previewLb = UICreate.createLabel(content, LanUtil.getValue("107561"), 85, -335, 100, 30, 20);
		previewLb.depth = 3;
		previewLb.name = "preview";
		previewSprite = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("toolIcon", "single_grid"), 360, -390, PackUtil.packBgSize, PackUtil.packBgSize);
		previewSprite.setDepth(2);
		previewLb = UICreate.createLabel(previewSprite.gameObject, LanUtil.getValue("107564"), -22, -3);
		previewLb.overflowMethod = UILabel.Overflow.ResizeHeight;
		previewLb.spacingX = 5;
		previewLb.spacingY = 5;
		previewLb.SetDimensions(50, 50);
		previewLb.depth = 3;
		previewLb.name = "previewLb";

		// The collider is sized to the grid cell so the preview sprite can receive clicks.
		BoxCollider bc = previewSprite.gameObject.AddComponent<BoxCollider>();
		bc.center = Vector2.zero;
		bc.size = new Vector3(PackUtil.packBgSize, PackUtil.packBgSize);
		UIEventListener listener = previewSprite.gameObject.AddComponent<UIEventListener>();
		listener.onClick += OnPreviewClick;

		equipPanel = UICreate.create<PlayerEquipPanel>(content, 0, 0, 0);
		equipPanel.name = "PlayerequipPanel";
		equipPanel.showType = 2;
		equipPanel.selectIndex = 0;
		// This is static, so the Resolve mode is shared by every PlayerEquipPanel.
		PlayerEquipPanel.type = HandleType.Resolve;
		equipPanel.transform.parent = content.transform;
		equipPanel.transform.localPosition = new Vector3(680, -55, 0);

		oneKeyBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
		oneKeyBtn.setText(LanUtil.getValue("107553"));
		oneKeyBtn.name = "oneKeyBtn";
		oneKeyBtn.setSize(154, 56);
		oneKeyBtn.setLocation(205, -440, -10);
		oneKeyBtn.setDepth(2);
		oneKeyBtn.onClick = onBtnClick;

		handleBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
		handleBtn.setText(LanUtil.getValue("107550"));
		handleBtn.name = "handleBtn";
		handleBtn.setSize(154, 56);
		handleBtn.setLocation(520, -440, -10);
		handleBtn.setDepth(2);
		handleBtn.onClick = onBtnClick;

		ruleLabel = UICreate.CreateUnderlineLabel(content, LanUtil.getValue(100582), 65, -495, OnTipsClick);
		ruleLabel.name = "ruleLabel";
		ruleLabel.depth = 3;

		goForge = UICreate.createLabel(content, LanUtil.getValue(107409), 0, 0);
		goForge.name = "goForge";
		goForge.pivot = UIWidget.Pivot.Center;
		goForge.effectStyle = UILabel.Effect.Outline;
		goForge.transform.localPosition = new Vector3(590, -495);
		goForge.gameObject.AddComponent<HreflLabel>();
		goForge.depth = 3;
		
		// destroy cancels this delayed call if the window closes within 0.7 seconds.
		Invoke("checkNewBie", 0.7f);
	}

	private void checkNewBie()
	{
	}

	void OnPreviewClick(GameObject go)
	{
		// Every output id starts at zero so the additions below can read the key; a key that is
		// not in outPuts would throw KeyNotFoundException.
		resultDic.Clear();
		for (int i = 0;i < outPuts.Count;i++)
		{
			resultDic[Convert.ToInt32(outPuts[i])] = 0;
		}

		string str = LanUtil.getValue("107565");
		int count = 0;
		bool bind = false;
		for (int i = 0; i < equipList.Count; i++)
		{
			if (equipList[i].Value == null) continue;
			count += 1;


			//装备解锁费用和绑定解锁费用
			if ((equipList[i].Value as EquipVO).bind == 0)
				resultDic[205910002] += (equipList[i].Value as EquipVO).price;
			if ((equipList[i].Value as EquipVO).bind == 1)
				resultDic[205910001] += (equipList[i].Value as EquipVO).price;

			//强化材料
			for (int j = 0; j < intensifyItems.Count; j++)
			{
				// Rows are [intensify level, output id, amount], and rows shorter than three are
				// skipped. For example, an item at level 3 with the row [3, A, 2] adds 2 to A.
				List<object> item = intensifyItems[j] as List<object>;
				if (item.Count < 3) continue;
				if ((equipList[i].Value as EquipVO).intensifyLevel == Convert.ToInt32(item[0]))
					resultDic[Convert.ToInt32(item[1])] = resultDic[Convert.ToInt32(item[1])] + Convert.ToInt32(item[2]);
			}

			//幸运材料
			for (int j = 0; j < lucklyItems.Count; j++)
			{
				// Uses the same row layout, matched on luckValue instead of intensify level.
				List<object> item = lucklyItems[j] as List<object>;
				if (item.Count < 3) continue;
				if ((equipList[i].Value as EquipVO).luckValue == Convert.ToInt32(item[0]))
					resultDic[Convert.ToInt32(item[1])] = resultDic[Convert.ToInt32(item[1])] + Convert.ToInt32(item[2]);
			}

			//其他提炼材料
			int type = 0; //1 武器或衣服，2 其他
			// Weapons and clothes are type 1 and every other part is type 2, which matches column
			// 0 of the rows below.
			if (ToolUtil.getEquipsPart(equipList[i].Value.id) == ToolUtil.PART_WEAPON_1
				|| ToolUtil.getEquipsPart(equipList[i].Value.id) == ToolUtil.PART_CLOTH)
				type = 1;
			else
				type = 2;
			for (int j = 0; j < otherItems.Count; j++)
			{
				// Rows are [type, color, use level, output id, amount, rate] and count only when
				// color and use level match. An amount is added only when the rate is at least 100
				// and the type matches. Otherwise, a matching row whose output is outPuts[7] or
				// whose color is 4 only sets bind, which changes the text.
				List<object> item = otherItems[j] as List<object>;
				if (item.Count < 6) continue;
				if ((equipList[i].Value as EquipVO).color == Convert.ToInt32(item[1])
					&& (equipList[i].Value as EquipVO).use_lvl == Convert.ToInt32(item[2]))
				{
					if (Convert.ToInt32(item[5]) >= 100 && type == Convert.ToInt32(item[0]))
					{
						resultDic[Convert.ToInt32(item[3])] = resultDic[Convert.ToInt32(item[3])] + Convert.ToInt32(item[4]);
					}
					else if (Convert.ToInt32(item[3]) == Convert.ToInt32(outPuts[7]) || Convert.ToInt32(item[1]) == 4)
					{
						//只用来判断显示的文字
						bind = true;
					}
				}
			}
		}
		

		// With an empty grid, the config's preview text is shown instead of totals.
		if (count == 0)
			str = JsonUtil.getString(objData, "preview");
		else
		{
			// Keys with a positive total append "name*amount、". The last key instead appends the
			// 107566 text when its total is zero or less and bind is set. The trailing separator
			// is then cut off.
			for (int i = 0; i < resultDic.Keys.Count; i++)
			{
				int key = resultDic.Keys.ToArray<int>()[i];
				if (i == resultDic.Keys.Count - 1 && resultDic[key] <= 0 && bind)
				{
					str += LanUtil.getValue(107566) + "、";
				}
				else if (resultDic[key] > 0)
				{
					object txt = str;
					// For example, an output whose item is named N with a total of 5 appends N*5、.
					str = txt + MoreUtil.getVoById(key.ToString()).name + "*" + resultDic[key] + "、";
				}
			}
			//截取
			str = str.Substring(0, str.LastIndexOf("、"));
		}

		TipsPanel.getInstance().ShowWindow(str, "", 340, 220, 20, 0, 0, true);
	}

	void OnTipsClick(GameObject go)
	{
		//显示提示
		string tip = JsonUtil.getString(objData, "rule");
		if (!string.IsNullOrEmpty(tip))
			TipsPanel.getInstance().ShowWindow(tip, LanUtil.getValue(107406), 380, 300, 20, 0, 0, true);
	}

	void OnCloseClick(GameObject go)
	{
		// The name holds the slot number assigned in InitUI.
		int id = int.Parse(go.name);
		// The slot's index is dropped from removeEquip so the item reappears in the panel list.
		if (removeEquip.Contains((equipList[id].Value as EquipVO).index))
		{
			removeEquip.Remove((equipList[id].Value as EquipVO).index);
		}
		equipList[id].Value = null;
		btnList[id].gameObject.SetActive(false);
		// The panel is told to refresh its data only once the grid is empty.
		PlayerEquipPanel.isRefreshData = !IsHasData();
		RefreshList();
	}
	//放进左边的方格子
	internal void PutIntoLeft(object body)
	{
		// Fills the first empty slot. When all ten are full the item is not placed, but the panel
		// list is still refreshed.
		EquipVO value = body as EquipVO;
		var length = equipList.Count;
		for (var i = 0; i < length; i++)
		{
			if (equipList[i].Value == null)
			{
				equipList[i].Value = value;
				btnList[i].gameObject.SetActive(true);
				removeEquip.Add(value.index);
				break;
			}
		}

		PlayerEquipPanel.isRefreshData = false;
		RefreshList();
	}

	void onBtnClick(GameObject go)
	{
		int count = 0;

		switch (go.name)
		{
			// Clears the grid, then fills the slots in order from ReSortEquip's result. With fewer
			// items than slots the rest stay empty, and with more only the first ten go in.
			case "oneKeyBtn":
				count = equipList.Count;
				for (var i = 0; i < count; i++)
				{
					equipList[i].Value = null;
					btnList[i].gameObject.SetActive(false);
				}
				removeEquip.Clear();
				List<object> list = ReSortEquip();
				for (int i = 0; i < count; i++)
				{
					if (i > list.Count - 1)
						continue;
					equipList[i].Value = list[i] as EquipVO;
					btnList[i].gameObject.SetActive(true);
					removeEquip.Add((list[i] as EquipVO).index);
				} 
				RefreshList();
				break;
			case "handleBtn":
				count = equipList.Count;
				// With nothing selected, an alert is shown and nothing is sent.
				if (!IsHasData())
				{
					OperateAlert.getInstance().show(LanUtil.getValue(107554));
					return;
				}
				// Checks the slots in order and stops at the first item that is intensified,
				// washed or lucky, showing a confirmation whose accept callback is SendOnMsg. The
				// request is sent at once only when no item matches.
				for (var i = 0; i < count; i++)
				{
					if (equipList[i].Value == null)
						continue;
					if ((equipList[i].Value as EquipVO).intensifyLevel > 0)
					{
						MyAlert.getInstance().showWindow(
							LanUtil.getValue("107558"), SendOnMsg, "", null, 0, false, 24, 450, 250);
						return;
					}
					if ((equipList[i].Value as EquipVO).isWashed())
					{
						MyAlert.getInstance().showWindow(
							LanUtil.getValue("107559"), SendOnMsg, "", null, 0, false, 24, 450, 250);
						return;
					}
					//有幸运的装备
					if ((equipList[i].Value as EquipVO).luckValue > 0)
					{
						MyAlert.getInstance().showWindow(
							LanUtil.getValue("107560"), SendOnMsg, "", null, 0, false, 24, 450, 250);
						return;
					}
				}
				SendOnMsg();
				break;
		}
	}

	/// <summary>
	/// Splits the slotted items by packType: 1 goes into bodyEquip and 2 into packEquip. An item
	/// with any other packType is left out of the notification.
	/// </summary>
	void SendOnMsg()
	{
		if (bodyVoList != null)
			bodyVoList.Clear();
		if (packVoList != null)
			packVoList.Clear();
		bodyVoList = new List<IToolVO>();
		packVoList = new List<IToolVO>();
		for (int i = 0; i < equipList.Count; i++)
		{
			if (equipList[i].Value == null)
			{
				continue;
			}
			if (equipList[i].Value.packType == 1)
			{
				bodyVoList.Add(equipList[i].Value);
			}
			else if (equipList[i].Value.packType == 2)
			{
				packVoList.Add(equipList[i].Value);
			}
		}
		Hashtable data = new Hashtable();
		data["bodyEquip"] = bodyVoList;
		data["packEquip"] = packVoList;
		AppFacade.getInstance().SendNotification("s_ResolveEquip", data);
	}

	void RefreshList()
	{
		// Builds the panel's list from all pack equipment minus the indexes in removeEquip,
		// wrapping each item with the current panel handle type.
		List<object> list = new List<object>();
		List<object> tmp = PackListUtil.getInstance().GetEquipOnPack();
		for (int i = tmp.Count, j = 0; j < i; j++)
		{
			EquipVO vo = tmp[j] as EquipVO;
			if (removeEquip.Contains(vo.index))
			{
				continue;
			}
			EquipListData data = new EquipListData();
			data.equipVo = tmp[j] as EquipVO;
			data.type = PlayerEquipPanel.type;
			list.Add(data);
		}
		AppFacade.getInstance().SendNotification("GET_EQUIP_ON_PACK", list);
	}


	List<object> ReSortEquip()
	{
		// Sorts the list returned by GetEquipOnPack in place, using EquipSort.
		List<object> list = PackListUtil.getInstance().GetEquipOnPack();
		list.Sort(EquipSort);
		return list;
	}

	/// <summary>
	/// Orders ascending by color, then use level, then equipment part, and returns 0 when all three
	/// are equal. For example, with equal colors an item with use level 40 sorts before one with
	/// 50.
	/// </summary>
	int EquipSort(object x, object y)
	{
		if ((x as EquipVO).color != (y as EquipVO).color)
		{
			if ((x as EquipVO).color > (y as EquipVO).color) return 1;
			else if ((x as EquipVO).color == (y as EquipVO).color) return 0;
			else return -1;
		}
		else
		{
			if ((x as EquipVO).use_lvl != (y as EquipVO).use_lvl)
			{
				if ((x as EquipVO).use_lvl > (y as EquipVO).use_lvl) return 1;
				else if ((x as EquipVO).use_lvl == (y as EquipVO).use_lvl) return 0;
				else return -1;
			}
			else
			{
				if (ToolUtil.getEquipsPart((x as EquipVO).id) != ToolUtil.getEquipsPart((y as EquipVO).id))
				{
					if (ToolUtil.getEquipsPart((x as EquipVO).id) > ToolUtil.getEquipsPart((y as EquipVO).id)) return 1;
					else if (ToolUtil.getEquipsPart((x as EquipVO).id) == ToolUtil.getEquipsPart((y as EquipVO).id)) return 0;
					else return -1;
				}
				else return 0;
			}
		}
	}

	/// <summary>
	/// True when at least one slot holds an item.
	/// </summary>
	bool IsHasData()
	{
		int count = 0;
		for (var i = 0; i < equipList.Count; i++)
		{
			if (equipList[i].Value != null)
			{
				count += 1;
			}
		}
		return count > 0;
	}

	/// <summary>
	/// Disposes the panel, slots and buttons and clears removeEquip and the static
	/// NonIntensifyCell. It also cancels the pending checkNewBie and sets
	/// PlayerEquipPanel.isRefreshData back to true before the base teardown.
	/// </summary>
	public override void destroy()
	{
		if (equipPanel != null)
		{
			equipPanel.dispose();
			equipPanel = null;
		}
		if (resultImage != null)
		{
			resultImage.Clean();
			resultImage = null;
		}

		if (equipList != null)
		{
			int m = equipList.Count;
			for (int n = 0; n < m; n++)
			{
				equipList[n].Clean();
				equipList[n] = null;
			}
			equipList.Clear();
			equipList = null;
		}

		if (closeBtn != null)
		{
			closeBtn.dispose();
			closeBtn = null;
		}
		if (btnList != null)
		{
			int n = btnList.Count;
			for (var i = 0; i < n; i++)
			{
				btnList[i].dispose();
				btnList[i] = null;
			}
			btnList.Clear();
			btnList = null;
		}
		if (arrow != null)
		{
			arrow = null;
		}
		if (removeEquip != null)
		{
			removeEquip.Clear();
			removeEquip = null;
		}
		NonIntensifyCell = null;
		CancelInvoke("checkNewBie");
		PlayerEquipPanel.isRefreshData = true;
		AppFacade.getInstance().RemoveMediator("Mediator");
		base.destroy();
	}

	/// <summary>
	/// Handles the resolve result. It empties every slot and removeEquip and refreshes the
	/// equipment panel, then turns each returned item into a ToolVO carrying its amount, bind and
	/// index for the result window.
	/// </summary>
	internal void rResolveItem(object obj)
	{
		//清空
		int m = equipList.Count;
		for (int n = 0; n < m; n++)
		{
			equipList[n].Value = null;
			btnList[n].gameObject.SetActive(false);
		}

		removeEquip.Clear();
		equipPanel.RefreshData();

		List<ProtoItem> tmp = obj as List<ProtoItem>;
		List<object> list = new List<object>();
		for (int i = 0; i < tmp.Count; i++)
		{
			// Each returned id must resolve to a ToolVO, because its fields are set directly.
			ToolVO item = MoreUtil.getVoById(tmp[i].id.ToString());
			item.counts = tmp[i].amount;
			item.bind = tmp[i].bind;
			item.index = tmp[i].index;
			list.Add(item);
		}
		ResolveResultWindow.getInstance().showWindow(list, 470, 270);
	}

}
