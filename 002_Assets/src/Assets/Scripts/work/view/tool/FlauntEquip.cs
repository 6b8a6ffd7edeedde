/*
 * Shows one equipment item decoded from a serialized message, in a layout that grows downward.
 * Start allocates the star list and then calls initComponet, which builds every widget once.
 * setDatas decodes the Proto10001 and fills the header. It then places each optional section under
 * the previous one by moving the negative cursor containMAXHeight down by each label's printed
 * height, and finally sizes the owning FlauntWindow to the total. If setDatas runs before the
 * widgets exist, it stores its arguments and initComponet replays them. Content taller than
 * defaultHeight makes the section panel clip and drag vertically, with up/down buttons that
 * spring-scroll it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 展示装备
/// </summary>
public class FlauntEquip : BasePanel
{

	/// <summary>
	/// Set true only at the very end of initComponet; setDatas reads it to decide whether to lay
	/// out now or defer.
	/// </summary>
	public bool isCreate = false;
	/// <summary>
	/// Set when setDatas arrives before the widgets exist; initComponet clears it and replays
	/// setDatas with the stored thisvo and flawin.
	/// </summary>
	private bool isWaiting;

	//装备显示背景
	private UISprite bgSprite = null;
	//装备名字的底框
	private UISprite nameBg = null;
	//装备职业
	private UILabel itemCareerLabel = null;
	//装备名字
	private UILabel itemNameText = null;
	//装备部位
	private UILabel itemPartText = null;
	//装备等级
	private UILabel itemLvlText = null;
	//装备图片
	private ToolImage itemImage = null;
	//panel
	private UIPanel uiPanel = null;
	//碰撞体
	private BoxCollider bc = null;
	//拖动panel
	private UIDraggablePanel dragPanel = null;

	//装备品阶
	private UILabel itemGradeText = null;
	//装备属性
	private UILabel itemProText = null;
	//超凡属性
	private UILabel itemSuperProText = null;
	//洗练属性
	private UILabel itemWashLabel = null;
	//镶嵌属性
	private UILabel itemInlayLabel = null;
	//价格
	private UILabel itemPriceText = null;
	private UISprite moneySprite = null;
	//分割线
	//装备名称分割线
	private UISprite separatorSprite1 = null;
	//装备属性分割线
	private UISprite separatorSprite2 = null;
	//基础属性分割线
	private UISprite separatorSprite3 = null;
	//洗练属性分割线
	private UISprite separatorSprite4 = null;
	//镶嵌属性分割线
	private UISprite separatorSprite5 = null;
	//超凡属性分割线
	private UISprite separatorSprite6 = null;

	//内容的实际整体高度
	public int containMAXHeight;

	/// <summary>
	/// Height taken by the fixed header, whose last separator sits at y -162; setDatas starts the
	/// cursor this far down, and the overflow math offsets the clip and collider regions by it.
	/// </summary>
	private int startY = 168;
	/// <summary>
	/// Largest absolute content height shown without scrolling; deeper content is clipped to this
	/// height and made draggable.
	/// </summary>
	private int defaultHeight = 490;
	/// <summary>
	/// Absolute cursor depth recorded when scrolling is switched on; the down button springs the
	/// panel up by maxHeight - defaultHeight.
	/// </summary>
	private int maxHeight = 0;

	//星星组件
	private UISprite tempStarSprite = null;
	/// <summary>
	/// The ten star sprites in left-to-right order, filled by initComponet and recoloured at the
	/// end of setDatas.
	/// </summary>
	private List<UISprite> spriteList;

	//装备ID
	private FlauntVO thisvo = null;

	/// <summary>
	/// Holder object for the item image; OnBtnClick's parameter of the same name hides it inside
	/// that method.
	/// </summary>
	private GameObject go = null;

	//装备评分
	private double equipScore = 0;

	private CustomInlayButton downBtn = null;
	private CustomInlayButton upBtn = null;

	/// <summary>
	/// Window passed to a deferred setDatas call; cleared after layout so the replayed state is not
	/// kept.
	/// </summary>
	private FlauntWindow flawin = null;

	/// <summary>
	/// The list must exist before initComponet runs, because its star loop adds into it.
	/// </summary>
	void Start()
	{
		spriteList = new List<UISprite>();
		initComponet();
	}

	/// <summary>
	/// 初始化数据
	/// </summary>
	public void initComponet()
	{
		//装备部位名称
		nameBg = UICreate.createUISprite(gameObject, "titleBg4", 175, -25);
		nameBg.SetDimensions(300, 30);
		nameBg.name = "nameBg";
		nameBg.depth = 0;

		//大背景
		bgSprite = UICreate.createUISprite(gameObject, "defaultBaseboard2", 0, 0);
		bgSprite.pivot = UIWidget.Pivot.TopLeft;
		bgSprite.transform.localPosition = new Vector3(15, -42);
		bgSprite.name = "bg";
		bgSprite.depth = 0;

		//装备名称
		itemNameText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
		itemNameText.alignment = NGUIText.Alignment.Center;
		itemNameText.pivot = UIWidget.Pivot.Center;
		itemNameText.transform.localPosition = new Vector3(175, -25, 0);
		itemNameText.name = "itemNameText";
		itemNameText.depth = 1;

		// The image is display-only: clicks are off and the stack count is hidden.
		go = UICreate.createGameObject(gameObject, 0, 0, 0);
		itemImage = go.AddComponent<ToolImage>();
		go.name = "itemImage";
		itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
		itemImage.setLocation(65, -90, 0);
		itemImage.setPackImageDepth(2);
		itemImage.showItemCount = false;
		itemImage.enable = false;

		//装备职业
		itemCareerLabel = UICreate.createLabel(gameObject, LanUtil.getValue(110290), 0, 0, 100, 30, 20);
		itemCareerLabel.transform.localPosition = new Vector3(115, -70, 0);
		itemCareerLabel.name = "itemCareerLabel";
		itemCareerLabel.depth = 2;
		//装备等级
		itemLvlText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
		itemLvlText.transform.localPosition = new Vector3(115, -92, 0);
		itemLvlText.name = "itemLvlText";
		itemLvlText.depth = 2;
		//装备部位
		itemPartText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
		itemPartText.transform.localPosition = new Vector3(115, -114, 0);
		itemPartText.name = "itemPartText";
		itemPartText.depth = 2;

		// Ten empty star slots on row y -145, 31 units apart from x 37; e.g. star 9 sits at 37 +
		// 9*31 = 316.
		for (int i = 0; i < 10; i++)
		{
			tempStarSprite = UICreate.createUISprite(gameObject, "iconb_starbg", 0, 0);
			tempStarSprite.transform.localScale = Vector3.one;
			tempStarSprite.SetDimensions(30, 30);
			tempStarSprite.name = "Star_" + i;
			tempStarSprite.transform.localPosition = new Vector3(37 + i * 31, -145, 0);
			spriteList.Add(tempStarSprite);
		}

		//分割线1
		separatorSprite1 = UICreate.createUISprite(gameObject, "cutoffRule2", 0, 0);
		// This separator ends the fixed header; every variable section below is placed by
		// setDatas.
		separatorSprite1.transform.localPosition = new Vector3(175, -162, 0);
		separatorSprite1.SetDimensions(300, 3);
		separatorSprite1.name = "separatorSprite1";

		//创建panel对象
		uiPanel = UICreate.createGameObject(gameObject, 0, 0, 0).AddComponent<UIPanel>();
		// Every variable-height section is parented to this separate panel, so clipping and
		// dragging move only the body and leave the header in place.
		uiPanel.name = "UIPanel";
		uiPanel.depth = PopupUtil.getNewDepth();

		//评分
		itemGradeText = UICreate.createLabel(uiPanel.gameObject, "", 0, 0, 100, 30, 20);
		// ResizeHeight with width 300 and height 0 lets the label grow to fit its text, so
		// printedSize.y gives the height used to advance the layout cursor; the other section
		// labels use the same setup.
		itemGradeText.pivot = UIWidget.Pivot.TopLeft;
		itemGradeText.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemGradeText.SetDimensions(300, 0);
		itemGradeText.spacingY = 4;
		itemGradeText.name = "itemGradeText";

		//分割线2
		separatorSprite2 = UICreate.createUISprite(uiPanel.gameObject, "cutoffRule2", 0, 0);
		separatorSprite2.SetDimensions(300, 3);
		separatorSprite2.name = "separatorSprite2";

		//装备属性
		itemProText = UICreate.createLabel(uiPanel.gameObject, "", 0, 0, 100, 30, 20);
		itemProText.pivot = UIWidget.Pivot.TopLeft;
		itemProText.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemProText.SetDimensions(300, 0);
		itemProText.spacingY = 4;
		itemProText.name = "itemProText";

		//分割线3
		separatorSprite3 = UICreate.createUISprite(uiPanel.gameObject, "cutoffRule2", 0, 0);
		separatorSprite3.SetDimensions(300, 3);
		separatorSprite3.name = "separatorSprite3";

		//超凡装备属性
		itemSuperProText = UICreate.createLabel(uiPanel.gameObject, "", 0, 0, 100, 30, 20);
		itemSuperProText.pivot = UIWidget.Pivot.TopLeft;
		itemSuperProText.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemSuperProText.SetDimensions(300, 0);
		itemSuperProText.spacingY = 4;
		itemSuperProText.name = "itemSuperProText";
		// Optional sections and their separators start hidden; setDatas shows only the ones that
		// have data.
		itemSuperProText.gameObject.SetActive(false);

		//分割线6
		separatorSprite6 = UICreate.createUISprite(uiPanel.gameObject, "cutoffRule2", 0, 0);
		separatorSprite6.SetDimensions(300, 3);
		separatorSprite6.name = "separatorSprite6";
		separatorSprite6.gameObject.SetActive(false);

		//洗练属性
		itemWashLabel = UICreate.createLabel(uiPanel.gameObject, "", 0, 0, 100, 30, 20);
		itemWashLabel.pivot = UIWidget.Pivot.TopLeft;
		itemWashLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemWashLabel.SetDimensions(300, 0);
		itemWashLabel.spacingY = 4;
		itemWashLabel.name = "itemWashLabel";
		itemWashLabel.gameObject.SetActive(false);

		//分割线4
		separatorSprite4 = UICreate.createUISprite(uiPanel.gameObject, "cutoffRule2", 0, 0);
		separatorSprite4.SetDimensions(300, 3);
		separatorSprite4.name = "separatorSprite4";
		separatorSprite4.gameObject.SetActive(false);

		//装备镶嵌属性
		itemInlayLabel = UICreate.createLabel(uiPanel.gameObject, "", 0, 0, 100, 30, 20);
		itemInlayLabel.pivot = UIWidget.Pivot.TopLeft;
		itemInlayLabel.SetDimensions(300, 0);
		itemInlayLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemInlayLabel.spacingY = 4;
		itemInlayLabel.name = "itemInlayLabel";
		itemInlayLabel.gameObject.SetActive(false);

		//分割线5
		separatorSprite5 = UICreate.createUISprite(uiPanel.gameObject, "cutoffRule2", 0, 0);
		separatorSprite5.SetDimensions(300, 3);
		separatorSprite5.name = "separatorSprite5";
		separatorSprite5.gameObject.SetActive(false);

		// Both buttons share OnBtnClick, which tells them apart by GameObject name; they stay
		// hidden unless the content overflows, and setDatas moves them to the price row.
		downBtn = UICreate.createCustomInlayButton(gameObject, "downBtn", "down", "down", "", 945, -90, OnBtnClick, "MyUISettings", false);
		downBtn.setDepth(2);
		downBtn.gameObject.SetActive(false);
		downBtn.setSize(30, 20);

		upBtn = UICreate.createCustomInlayButton(gameObject, "upBtn", "up", "up", "", 945, -90, OnBtnClick, "MyUISettings", false);
		upBtn.setDepth(2);
		upBtn.gameObject.SetActive(false);
		upBtn.setSize(30, 20);

		//价格
		itemPriceText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
		itemPriceText.pivot = UIWidget.Pivot.TopLeft;
		itemPriceText.name = "itemPriceText";

		// Hidden until setDatas finds a positive price.
		moneySprite = UICreate.createMoneyIcon(gameObject, 1, 0, 0, -0.01f, 0);
		moneySprite.gameObject.SetActive(false);
		isCreate = true;

		// Replays a setDatas call that came in before the widgets were built.
		if (isWaiting)
		{
			isWaiting = false;
			setDatas(thisvo, flawin);
		}
	}

	private void OnBtnClick(GameObject go)
	{
		// Down springs the body to y = maxHeight - defaultHeight, its bottom; e.g. maxHeight 700
		// gives an offset of 210. Up springs it back to zero.
		if (go.name == "downBtn")
			SpringPanel.Begin(uiPanel.gameObject, new Vector3(0, maxHeight - defaultHeight), 15);
		else SpringPanel.Begin(uiPanel.gameObject, Vector3.zero, 15);
	}
	/// <summary>
	/// 设置装备界面的数据
	/// </summary>
	/// <param name="data"></param>
	public void setDatas(FlauntVO data, FlauntWindow fw)
	{
		//如果没有数据则直接返回
		FlauntVO vo = data;
		// Null data is ignored and leaves the current display unchanged.
		if (vo == null) return;
		thisvo = vo;
		flawin = fw;
		// Widgets are not built yet, so only the stored thisvo and flawin are kept for
		// initComponet to replay.
		if(!isCreate){
			isWaiting = true;
		}else{
			// The cursor is not reset here, so it continues from the field's current value; on a
			// new instance it starts at -168.
			containMAXHeight -= startY;
		
			//开始设置装备界面
			Proto10001 equipProto = MsgUtil.unSerialize(vo.msg, typeof(Proto10001)) as Proto10001;
	
			// The new ToolVO is replaced by the config lookup; later code treats the result as an
			// EquipVO throughout.
			ToolVO equip = new ToolVO();
			////获取装备的基本信息
			equip = MoreUtil.equip((equipProto.item_id).ToString());
			// Bind state, refine level and wash data come from the message, so they override the
			// config values.
			equip.bind = equipProto.bind_status;
			(equip as EquipVO).intensifyLevel = equipProto.refine_level;
			SetEquipWashInfo(equip as EquipVO, equipProto);
			itemImage.Value = equip;
			// career and part are used as indexes into ToolUtil's label arrays.
			itemCareerLabel.text = LanUtil.StringProfile(LanUtil.getValue(100585), ToolUtil.career[(equip as EquipVO).career]);
			itemPartText.text = LanUtil.StringProfile(LanUtil.getValue(100557), ToolUtil.partLabel[( equip as EquipVO).part]);
			itemNameText.text = ToolUtil.getEquipItemName(equip as EquipVO, "");
			itemLvlText.text = LanUtil.getValue("100546") + equip.use_lvl;

			//设置装备品阶位置
			itemGradeText.transform.localPosition = new Vector3(30, containMAXHeight);

			// The slot number is the key for finding the player's currently equipped item in that
			// slot.
			int part = ToolUtil.getEquipsPart(equip.id);
			EquipVO targetEquip = null;
			double playerEquipScore = 0;
			//获取比较装备评分
			if (PlayerData.getInstance().data.equipList.TryGetValue(part, out targetEquip))
			{
				playerEquipScore = IntensifyUtil.GetForce(targetEquip);
			}
			equipScore = IntensifyUtil.GetForce(equip);
			// With an item equipped, the score shows the truncated difference: green with an up
			// arrow when higher, red with a down arrow when lower, plain when equal. E.g. 1234.7
			// against 1100.2 shows +134. With nothing equipped, only the score is shown.
			if (targetEquip != null)
			{
				if (equipScore > playerEquipScore)
					itemGradeText.text += LanUtil.StringProfile("[044d83]", LanUtil.getValue(105452), "[-][ff00ff]", ((int)equipScore).ToString(), "[-]    [00ff00]+",
						((int)equipScore - (int)(playerEquipScore)).ToString(), "     ↑[-]");
				else if (equipScore < playerEquipScore)
					itemGradeText.text += LanUtil.StringProfile("[044d83]", LanUtil.getValue(105452), "[-][ff00ff]", ((int)equipScore).ToString(), "[-]    [ff0000]-",
						((int)(playerEquipScore) - (int)(equipScore)).ToString(), "     ↓[-]");
				else itemGradeText.text += LanUtil.StringProfile("[044d83]", LanUtil.getValue(105452), "[-][ff00ff]", ((int)equipScore).ToString(), "[-]");
			}
			else itemGradeText.text = LanUtil.StringProfile("[044d83]", LanUtil.getValue(105452), "[-][ff00ff]", ((int)equipScore).ToString(), "[-]");

			// Only the slot equal to ToolUtil.PART_WEAPON_1 adds a luck line under the score.
			if (part == ToolUtil.PART_WEAPON_1)itemGradeText.text += "\n" + LanUtil.getValue(107034) + equipProto.luck_value;
			// Advance past the score block plus a 3-unit gap.
			containMAXHeight -= (int)itemGradeText.printedSize.y + 3;
			//设置分割线2位置
			separatorSprite2.transform.localPosition = new Vector3(175, containMAXHeight);

			//设置装备属性
			containMAXHeight -= 5;
			// Only health is listed, and only when hp is positive: the value is padded to a column
			// and followed by its refine bonus from equipDetail.
			itemProText.text = LanUtil.getValue(107029) + "\n";
			if ((equip as EquipVO).hp > 0)
				itemProText.text += HtmlUtil.Color(IntensifyUtil.switchProStringToName("health") + "：", "00ff00") + get3LengthStrByStr((equip as EquipVO).hp.ToString())
						+ equipDetail(equip, "health") + "\n";
			//设置属性位置
			itemProText.transform.localPosition = new Vector3(30, containMAXHeight);
			//开启分割线3
			separatorSprite3.gameObject.SetActive(true);
			// The cursor moves 20 less than the printed height, so the separator overlaps the
			// label's lower edge; e.g. 60 printed moves 40.
			containMAXHeight -= (int)itemProText.printedSize.y - 20;
			//设置分割线3

			separatorSprite3.transform.localPosition = new Vector3(175, containMAXHeight);

			//设置超凡装备属性
			containMAXHeight -= 5;
			// The whole section is skipped when the list is empty or its first entry is zero, even
			// if later entries are nonzero.
			if ((equip as EquipVO).superInfo.Count > 0 && (equip as EquipVO).superInfo[0].currPro != 0)
			{
				itemSuperProText.gameObject.SetActive(true);
				itemSuperProText.text = LanUtil.getValue(107030) + "\n";
				//开启分割线6
				separatorSprite6.gameObject.SetActive(true);
				EquipWashGroupVO superAttr = null;
				for (int i = 0; i < (equip as EquipVO).superInfo.Count; i++)
				{
					superAttr = (equip as EquipVO).superInfo[i];
					itemSuperProText.text += HtmlUtil.Color(IntensifyUtil.switchProStringToName(superAttr.attribute_type) + ":", "00ff00")
						+ "" + superAttr.currPro + "（" + superAttr.minPro + "-" + superAttr.maxPro + "）";
					// A newline goes between entries but not after the last, so the printed height
					// has no trailing empty line.
					if (i < (equip as EquipVO).superInfo.Count - 1) itemSuperProText.text += "\n";
				}
				//设置属性位置
				itemSuperProText.transform.localPosition = new Vector3(30, containMAXHeight);
				// Advance past the section plus a 5-unit gap, place its separator, then add
				// another 5-unit gap.
				containMAXHeight -= ((int)itemSuperProText.printedSize.y + 5);
				//设置分割线6
				separatorSprite6.transform.localPosition = new Vector3(175, containMAXHeight);
				containMAXHeight -= 5;
			}

			//洗练属性
			if ((equip as EquipVO).isWashed())
			{
				// Entries are laid out two per row: odd indexes end the line and even indexes are
				// padded to a column. Entries at or below zero are skipped but still count toward
				// this parity.
				itemWashLabel.gameObject.SetActive(true);
				itemWashLabel.transform.localPosition = new Vector3(30, containMAXHeight);
				itemWashLabel.text = LanUtil.getValue(107031) + "\n";
				for (int i = 0; i < (equip as EquipVO).washInfo.currWashInfo.Count; i++)
				{
					if ((equip as EquipVO).washInfo.currWashInfo[i].currPro <= 0) continue;
					itemWashLabel.text += HtmlUtil.Color(IntensifyUtil.switchProStringToName((equip as EquipVO).washInfo.currWashInfo[i].attribute_type)
						+ ":" + (equip as EquipVO).washInfo.currWashInfo[i].currPro, ToolUtil.QuasInt[(equip as EquipVO).washInfo.currWashInfo[i].color]);
					if (i % 2 != 0)
						itemWashLabel.text += "\n";
					else
						itemWashLabel.text += getSpaceByStr((equip as EquipVO).washInfo.currWashInfo[i].currPro.ToString());
				}
				// When the entry count is even, the cursor moves 17 less than the printed height;
				// when odd, it moves the full height.
				if ((equip as EquipVO).washInfo.currWashInfo.Count % 2 == 0) containMAXHeight -= ((int)itemWashLabel.printedSize.y - 17);
				else containMAXHeight -= (int)itemWashLabel.printedSize.y;
				//开启分割线4
				separatorSprite4.gameObject.SetActive(true);
				separatorSprite4.transform.localPosition = new Vector3(175, containMAXHeight);
			}

			//装备镶嵌属性
			if ((equip as EquipVO).jewel_list.Count > 0)
			{
				// Each jewel gets one line with its name and then every property pair from
				// proList, where element 0 is the property key and element 1 its value.
				containMAXHeight -= 5;
				itemInlayLabel.gameObject.SetActive(true);
				itemInlayLabel.transform.localPosition = new Vector3(30, containMAXHeight);
				itemInlayLabel.text = LanUtil.getValue(107032) + "\n";
				ToolVO jewel;
				for (int i = 0; i < (equip as EquipVO).jewel_list.Count; i++)
				{
					jewel = MoreUtil.getVoById((equip as EquipVO).jewel_list[i].id.ToString());
					itemInlayLabel.text += jewel.name + "     ";
					List<object> jewelPro;
					for (int j = 0; j < jewel.proList.Count; j++)
					{
						jewelPro = jewel.proList[j] as List<object>;
						itemInlayLabel.text += IntensifyUtil.switchProStringToName(jewelPro[0].ToString()) + "：" + jewelPro[1];
					}
					itemInlayLabel.text += "\n";
				}
				// Same 20-unit overlap as the base attribute section.
				containMAXHeight -= ((int)itemInlayLabel.printedSize.y - 20);
				//开启分割线5
				separatorSprite5.gameObject.SetActive(true);
				separatorSprite5.transform.localPosition = new Vector3(175, containMAXHeight);
			}

			//检查装备是否超出自身范围
			if (Mathf.Abs(containMAXHeight) > defaultHeight)
			{
				downBtn.gameObject.SetActive(true);
				upBtn.gameObject.SetActive(true);

				uiPanel.clipping = UIDrawCall.Clipping.SoftClip;

				// The collider covers the body from -startY down to the cursor; e.g. cursor -700
				// gives centerY -(700+168)/2 = -434 and height 532.
				int centerX = fw.w / 2;
				//setting中默认其实坐标是值的一半
				int centerY = -(Mathf.Abs(containMAXHeight) + startY) / 2;

				int height = Mathf.Abs(containMAXHeight) - startY;

				int width = fw.w;
				bc = uiPanel.gameObject.AddComponent<BoxCollider>();
				bc.center = new Vector3(centerX, centerY);
				bc.size = new Vector3(width, height);

				// The real depth is saved for scrolling, then the cursor is clamped so the price
				// row and background sit as if the content fit; the clip region becomes centerY
				// -329 and height 322.
				maxHeight = Mathf.Abs(containMAXHeight);
				containMAXHeight = -defaultHeight;

				//panl的显示范围
				centerX = fw.w / 2;
				//centerY是负值，悲催的unity显示的坐标全是反过来的
				centerY = -(Mathf.Abs(containMAXHeight) + startY) / 2;
				height = Mathf.Abs(containMAXHeight) - startY;
				width = fw.w;

				uiPanel.baseClipRegion = new Vector4(centerX, centerY, width, height);

				//添加draggablepanel
				dragPanel = uiPanel.gameObject.AddComponent<UIDraggablePanel>();
				// Vector3.up limits dragging to the vertical axis.
				dragPanel.scale = Vector3.up;
				//添加draggablecontent
				uiPanel.gameObject.AddComponent<UIDragPanelContents>();
			}

			//价格
			containMAXHeight -= 10;
			// The price row sits 10 below the last section, or below the clamped height when
			// scrolling.
			itemPriceText.transform.localPosition = new Vector3(30, containMAXHeight);
			// Scroll buttons share the price row at x 270 and 305.
			downBtn.setLocation(270, containMAXHeight - 10, -10);
			upBtn.setLocation(305, containMAXHeight - 10, -10);
			//设置价格
			if ((equip as EquipVO).price > 0)
			{
				itemPriceText.text = LanUtil.getValue(105501) + "    " + (equip as EquipVO).price;
				// The currency icon's sprite name is built from sellMoneyType.
				moneySprite.spriteName = "money_" + (equip as EquipVO).sellMoneyType;
				moneySprite.transform.localPosition = new Vector3(97, containMAXHeight - 10, 0);
				moneySprite.gameObject.SetActive(true);
			}
			else
			{
				itemPriceText.text = LanUtil.getValue(105502);
				moneySprite.gameObject.SetActive(false);
			}
			//设置踹内容剩余背景外加container的高度
			containMAXHeight -= 35;

			// After a final 35-unit margin, the window background takes the full depth; the inner
			// background is 30 narrower than the window and 50 shorter.
			fw.setBGsize(Mathf.Abs(containMAXHeight));
			bgSprite.SetDimensions(fw.width - 30, Mathf.Abs(containMAXHeight) - 50);

			// Deferred references are cleared once the layout is done.
			flawin = null;
			thisvo = null;

			int intensifyLevel = (equip as EquipVO).intensifyLevel;
			for (int i = 0; i < 10; i++)
			{
				// Lit stars show intensifyLevel mod 10; e.g. level 13 lights 3 stars, and level 10
				// lights none.
				if (i < (intensifyLevel % 10))
				{
					spriteList[i].spriteName = "iconb_star";
				}
				else
				{
					spriteList[i].spriteName = "iconb_starbg";
				}
			}
		}
	}

	//返回数值差别信息
	private string equipDetail(ToolVO tempVO, string pro)
	{
		// Finds the refine_result entry in config "1" whose equip_part matches the item's part. It
		// then reads pro's before/after values at index intensifyLevel-1 and returns
		// "+|before-end|" in blue. E.g. level 3 reads health.2.0 = 100 and health.2.1 = 150 and
		// gives "+50". It returns "" at level 0, for a zero difference, with no config, or when no
		// entry matches.
		EquipVO tempEquip = (tempVO as EquipVO);
		Dictionary<string, object> refineConfig;
		string s = "";
		//装备精炼配置信息
		if (IntensifyConfig.getConfig() != null)
		{
			IntensifyUtil.getProString();                        //属性字符的数组类型
																 //道具配置
			refineConfig = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "1") as Dictionary<string, object>;
			for (int j = (JsonUtil.getMiniObject(refineConfig, "refine_result") as List<object>).Count,
				i = 0; i < j; i++)
			{                               //装备的配置
				if (JsonUtil.getInt(refineConfig, "refine_result." + i + ".equip_part") == tempEquip.part)
				{
					Dictionary<string, object> partConfig = JsonUtil.getMiniObject(refineConfig, "refine_result." + i) as Dictionary<string, object>;
					// Parts are numbered from 1, hence the -1 index into the per-part attribute
					// lists.
					List<string> arr = IntensifyUtil.intensifyProArray[tempEquip.part - 1];      //装备对应的精炼属性
					int before;                //精炼前属性
					int end;                   //精炼后的属性
					for (int k = 0; k < arr.Count; k++)
					{
						if (tempEquip.intensifyLevel != 0) before = JsonUtil.getInt(partConfig, arr[k] + "." + (tempEquip.intensifyLevel - 1) + ".0");
						else before = 0;
						if (tempEquip.intensifyLevel != 0) end = JsonUtil.getInt(partConfig, arr[k] + "." + (tempEquip.intensifyLevel - 1) + ".1");
						else end = 0;
						if (arr[k] == pro)
						{
							if (Mathf.Abs(before - end) == 0)
							{
								break;
							}
							s += HtmlUtil.Color("+" + Mathf.Abs(before - end), "609bfd");
							break;
						}
					}
				}
			}
		}
		return s;
	}

	/// <summary>
	/// 获取一个3位长度的字符串
	/// </summary>
	/// <param name='str'>
	/// 变量
	/// </param>
	private string get3LengthStrByStr(string str)
	{
		// Pads a number string with trailing spaces, fewer as it gets longer, so the following
		// bonus text roughly lines up. Length 0 or over 10 is returned unchanged.
		if (str.Length == 1)
		{
			return str + "                   ";
		}
		else if (str.Length == 2)
		{
			return str + "                 ";
		}
		else if (str.Length == 3)
		{
			return str + "                ";
		}
		else if (str.Length == 4)
		{
			return str + "              ";
		}
		else if (str.Length == 5)
		{
			return str + "            ";
		}
		else if (str.Length == 6)
		{
			return str + "          ";
		}
		else if (str.Length == 7)
		{
			return str + "        ";
		}
		else if (str.Length == 8)
		{
			return str + "      ";
		}
		else if (str.Length == 9)
		{
			return str + "   ";
		}
		else if (str.Length == 10)
		{
			return str + "  ";
		}
		return str;
	}

	/// <summary>
	/// 获取数字所占的空格数
	/// </summary>
	private string getSpaceByStr(string str)
	{
		// This padding applies to lengths outside 1–5; lengths 1–5 get progressively shorter runs,
		// keeping the second wash column roughly aligned.
		string s = "          ";
		if (str.Length == 1)
		{
			s = "             ";
		}
		else if (str.Length == 2)
		{
			s = "           ";
		}
		else if (str.Length == 3)
		{
			s = "         ";
		}
		else if (str.Length == 4)
		{
			s = "       ";
		}
		else if (str.Length == 5)
		{
			s = "      ";
		}
		return s;
	}

	/// <summary>
	/// Builds a fresh wash record from the message, replacing any existing one. The current and
	/// single-wash entries and each batch group become EquipWashGroupVO objects, and maxPro comes
	/// from the message. Super entries come from extras_attr instead.
	/// </summary>
	private void SetEquipWashInfo(EquipVO equip, Proto10001 data)
	{
		equip.washInfo = new EquipWashInfo();
		equip.washInfo.processValue = data.base_polish.process_value;
		//当前洗练属性
		for (int i = 0; i < data.base_polish.cur_polish_info.equip_polish_info.Count; i++)
		{
			EquipWashGroupVO washGroup = new EquipWashGroupVO();
			washGroup.attribute_type = data.base_polish.cur_polish_info.equip_polish_info[i].attr_type;
			washGroup.color = data.base_polish.cur_polish_info.equip_polish_info[i].color;
			washGroup.currPro = data.base_polish.cur_polish_info.equip_polish_info[i].cur_value;
			washGroup.index = data.base_polish.cur_polish_info.equip_polish_info[i].lock_index;
			washGroup.maxPro = data.base_polish.cur_polish_info.equip_polish_info[i].max_value;
			equip.washInfo.currWashInfo.Add(washGroup);
		}

		//单次洗练属性
		for (int i = 0; i < data.base_polish.single_polish_info.equip_polish_info.Count; i++)
		{
			EquipWashGroupVO washGroup = new EquipWashGroupVO();
			washGroup.attribute_type = data.base_polish.single_polish_info.equip_polish_info[i].attr_type;
			washGroup.color = data.base_polish.single_polish_info.equip_polish_info[i].color;
			washGroup.currPro = data.base_polish.single_polish_info.equip_polish_info[i].cur_value;
			washGroup.index = data.base_polish.single_polish_info.equip_polish_info[i].lock_index;
			washGroup.maxPro = data.base_polish.single_polish_info.equip_polish_info[i].max_value;
			equip.washInfo.singleWashInfo.Add(washGroup);
		}
		//批量洗练属性
		for (int i = 0; i < data.base_polish.batch_polish_info.Count; i++)
		{
			List<EquipWashGroupVO> list = new List<EquipWashGroupVO>();
			for (int j = 0; j < data.base_polish.batch_polish_info[i].equip_polish_info.Count; j++)
			{
				EquipWashGroupVO washGroup = new EquipWashGroupVO();
				washGroup.attribute_type = data.base_polish.batch_polish_info[i].equip_polish_info[j].attr_type;
				washGroup.color = data.base_polish.batch_polish_info[i].equip_polish_info[j].color;
				washGroup.currPro = data.base_polish.batch_polish_info[i].equip_polish_info[j].cur_value;
				washGroup.index = data.base_polish.batch_polish_info[i].equip_polish_info[j].lock_index;
				washGroup.maxPro = data.base_polish.batch_polish_info[i].equip_polish_info[j].max_value;
				list.Add(washGroup);
			}
			equip.washInfo.batchWashInfo.Add(list);
		}

		//超凡信息
		equip.superInfo = new List<EquipWashGroupVO>();
		for (int i = 0; i < data.extras_attr.equip_polish_info.Count; i++)
		{
			EquipWashGroupVO washGroup = new EquipWashGroupVO();
			washGroup.attribute_type = data.extras_attr.equip_polish_info[i].attr_type;
			washGroup.color = data.extras_attr.equip_polish_info[i].color;
			washGroup.currPro = data.extras_attr.equip_polish_info[i].cur_value;
			washGroup.index = data.extras_attr.equip_polish_info[i].lock_index;
			// A super entry's min/max range comes from config key 13.ex_proper_data.<attribute
			// type>; when that key is absent, both stay at their defaults.
			List<object> list = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "13.ex_proper_data." + washGroup.attribute_type) as List<object>;
			if (list != null)
			{
				washGroup.minPro = Convert.ToInt32(list[0]);
				washGroup.maxPro = Convert.ToInt32(list[1]);
			}
			equip.superInfo.Add(washGroup);
		}
	}
}
