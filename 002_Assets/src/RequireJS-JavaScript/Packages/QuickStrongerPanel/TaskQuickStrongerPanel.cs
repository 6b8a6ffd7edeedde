/*
 * Shows a popup for one TaskQuickStrongerVO. GetInstance creates it lazily on the main panel,
 * SetData stores the VO, and UpdateData draws it. Start builds the widgets, sets isCreated and
 * marks the manager's isShowPanel true, then draws the current VO. The enter button picks an
 * action from the VO's id and then destroys the panel, which runs dispose to clear the shared
 * state. A check box sends a flag notification, and showEverything slides the panel in or out with
 * iTween.
 */
using AssemblyCSharp;
using UnityEngine;

public class TaskQuickStrongerPanel : BasePanel
{
	private static TaskQuickStrongerPanel instance;

	/// <summary>
	/// UpdateData redraws only while this is true. SetData sets it when the VO's id changes, and
	/// dispose resets it.
	/// </summary>
	private bool isChange = true;

	/// <summary>
	/// Set by Start once the widgets exist. Until then UpdateData returns early, so a VO given
	/// before Start is only stored.
	/// </summary>
	private bool isCreated;

	private SimpleBg bg;

	private Image pic;

	private PackImage icon;

	private FayinItem iconFayin;

	private TaskQuickStrongerVO strongerVO;

	private UILabel labCost;

	private UISprite sprCost;

	private UILabel labCost1;

	private Button btnEnter;

	private UILabel labDesc;

	/// <summary>
	/// Base depth for the panel. The background uses 5, the cost widgets 6, and the close button,
	/// enter button, picture and icons 7, so each layer draws over the one below.
	/// </summary>
	private int depth = 5;

	private UIEffect effIcon;

	public void Start()
	{
		// Marks the panel as shown in the manager. dispose clears the mark again when the panel is
		// destroyed.
		TaskQuickStrongerManager.GetInstance().isShowPanel = true;
		bg = UICreate.createSimpleBg(this.gameObject, UrlManager.GetImagesPath("bg/bgfb_tanchuang3.png"), 0, 0, 179, 277, 0f);
		bg.depth = depth;
		UISprite btnClose = UICreate.createUISprite(bg.gameObject, "bg_huodongqipao_3", 73f, 119f, OnClickBtn, null);
		btnClose.name = "BtnClose";
		btnClose.depth = bg.depth + 2;
		// The negative z keeps the close sprite in front of the background for clicks and drawing.
		btnClose.transform.localPosition = new Vector3(73f, 119f, -30f);
		btnEnter = UICreate.createButton(this.gameObject, "", 0, -75, 115, 44, 28);
		btnEnter.setDepth(bg.depth + 2);
		btnEnter.name = "BtnEnter";
		btnEnter.styleName = "ButtonOrange";
		btnEnter.FontSize = 22;
		btnEnter.onClick = OnClickBtn;
		labDesc = UICreate.createLabelType(this.gameObject, "", 101, 0, 80, 1, 1, 20);
		labDesc.transform.localEulerAngles = new Vector3(0f, 0f, 5f);
		labCost = UICreate.createLabelType(this.gameObject, "", 101, 0, -40, 200, 30, 20);
		labCost.name = "labCost";
		labCost.depth = depth + 1;
		CheckBox checkBox = UICreate.createCheckBox(bg.gameObject, LanUtil.getValue(LanUtil.getValue(310577)), -60, -115);
		checkBox.onStateChange = ChangeState;
		checkBox.setDepth(12);
		checkBox.ChangeStyleName("CheckBox1");
		checkBox.setFonsize(18);
		sprCost = UICreate.createUISprite(this.gameObject, "money_1", -25f, -40f, null, null);
		sprCost.SetDimensions(33, 26);
		sprCost.depth = depth + 1;
		labCost1 = UICreate.createLabelType(this.gameObject, "", 101, 0, -40, 1, 1, 20);
		labCost1.depth = depth + 1;
		icon = UICreate.create<PackImage>(bg.gameObject, 0f, 0f, 0f);
		icon.transform.name = "icon";
		icon.setLocation(0f, 20f, -1.5f);
		icon.cellType = PackConfig.cellClickType.DEFAULT;
		icon.setPackImageDepth(bg.depth + 2);
		icon.showItemCount = false;
		isCreated = true;
		iconFayin = UICreate.create<FayinItem>(this.gameObject, 0f, 20f, 0f);
		iconFayin.isShowEffevct = false;
		iconFayin.depth = depth + 2;
		iconFayin.clickFayin = toViewInfo;
		// Draws whatever VO SetData already stored. If the manager's everyState is false, the
		// panel then slides at once to its hidden offset.
		UpdateData();
		if (!TaskQuickStrongerManager.GetInstance().everyState)
		{
			showEverything(TaskQuickStrongerManager.GetInstance().everyState);
		}
	}

	/// <summary>
	/// Sends "SetOneFlagState" with resetT 2 and key 3. The flag is 1 when the box is checked and 0
	/// when it is cleared.
	/// </summary>
	private void ChangeState(bool state)
	{
		msg.Flag stateFlag = new msg.Flag();
		stateFlag.resetT = 2;
		stateFlag.key = 3;
		if (state)
		{
			stateFlag.flag = 1;
		}
		else
		{
			stateFlag.flag = 0;
		}
		AppFacade.getInstance().SendNotification("SetOneFlagState", stateFlag);
	}

	/// <summary>
	/// go.name must hold a numeric id, because int.Parse throws on anything else. When the tool has
	/// no url, one is built from the "fayin" module atlas before the detail opens in GETURL mode.
	/// </summary>
	private void toViewInfo(GameObject go)
	{
		ToolVO toolVOByID = FayinManager.GetInstance().getToolVOByID(int.Parse(go.name));
		toolVOByID.id = go.name;
		if (string.IsNullOrEmpty(toolVOByID.url))
		{
			toolVOByID.url = UrlManager.ModuleAtlasPath("fayin", go.name);
		}
		ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, toolVOByID);
	}

	/// <summary>
	/// The close sprite and the enter button share this handler. They are told apart by the names
	/// set in Start, and any other name does nothing.
	/// </summary>
	private void OnClickBtn(GameObject go)
	{
		string name = go.name;
		if (!(name == "BtnEnter"))
		{
			if (name == "BtnClose")
			{
				Object.Destroy(gameObject);
			}
		}
		else
		{
			if (strongerVO.id.StartsWith("limitBuy"))
			{
				// Reads key "0" of the JSON openParam as the mall page. The item id is then parsed
				// as a double to select that item in the open MallWindow.
				int mallPage = JsonUtil.getInt(strongerVO.openParam, "0");
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, mallPage));
				MallWindow.instance.OpenWindow(double.Parse(strongerVO.itemID));
			}
			else if (strongerVO.id == "LotteryEquip")
			{
				EquipTreasureWindow.showEffect = true;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("EquipTreasureWindow", 0, 0, null, null));
			}
			else if (strongerVO.id == "LotteryFayin")
			{
				FayinTreasureWindow.showEffect = true;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FayinTreasureWindow", 0, 0, null, null));
			}
			else if (strongerVO.id == "PrayMoney1")
			{
				WelfareManager.GetInstance().TooponeSupplicate(1, 1);
			}
			else if (strongerVO.id == "PrayExp")
			{
				WelfareManager.GetInstance().TooponeSupplicate(2, 1);
			}
			else
			{
				FunctionManager.GetInstance().DoFunction(strongerVO.functionOpen, null);
			}
			// Every enter action ends by destroying the panel, which triggers OnDestroy and
			// dispose.
			Object.Destroy(gameObject);
		}
	}

	public void OnDestroy()
	{
		dispose();
	}

	/// <summary>
	/// Lazy singleton. For a skill panel position of (300, -200) the panel is placed at (300, -188,
	/// 0).
	/// </summary>
	public static TaskQuickStrongerPanel GetInstance()
	{
		if ((Object)(object)instance == null)
		{
			Vector3 skillPanelPos = DataUtils.GetSkillPanelPos();
			instance = UICreate.create<TaskQuickStrongerPanel>(DataUtils.getMainPanelGo, 0f, 0f, 0f);
			instance.setLocation(skillPanelPos.x, skillPanelPos.y + 12f, 0f);
		}
		return instance;
	}

	public void UpdateData()
	{
		// Nothing is drawn without a VO, without a pending change, or before Start has built the
		// widgets.
		if (strongerVO == null || !isChange || !isCreated)
		{
			return;
		}
		// For a pic value "abc", the image path becomes "bg/abc.png".
		string path = string.Format("bg/{0}.png", strongerVO.pic);
		if ((Object)(object)pic == null)
		{
			pic = UICreate.createImage(this.gameObject, UrlManager.GetImagesPath(path), 0, 95, 160, 65);
			pic.setDepth(depth + 2);
		}
		else
		{
			pic.Url = UrlManager.GetImagesPath(path);
		}
		// The effect is created once under the icon at (-180, -155); later calls only swap its
		// url. It is hidden when the VO names no effect.
		bool hasEffect = !string.IsNullOrEmpty(strongerVO.itemEffect);
		if (hasEffect)
		{
			if ((Object)(object)effIcon == null)
			{
				effIcon = UICreate.createEffect(icon.gameObject, UrlManager.ModelPath(strongerVO.itemEffect, "effects/mainUI"), -180f, -155f, 0f, null, true);
			}
			else
			{
				effIcon.url = UrlManager.ModelPath(strongerVO.itemEffect, "effects/mainUI");
			}
		}
		if ((Object)(object)effIcon != null)
		{
			effIcon.gameObject.SetActive(hasEffect);
		}
		pic.setEnable(false);
		pic.setGray(false);
		int costType = strongerVO.costType;
		string costValue = strongerVO.costValue;
		// Cost type 0 shows the value as plain text with no currency sprite. Any other type uses
		// "money_" plus the type as atlas and sprite name; for example, type 2 gives "money_2".
		if (costType == 0)
		{
			labCost.text = "";
			labCost1.text = costValue;
			sprCost.gameObject.SetActive(false);
		}
		else
		{
			sprCost.gameObject.SetActive(true);
			labCost.text = costValue;
			labCost1.text = "";
			string costIcon = "money_" + costType;
			sprCost.atlas = UIUtil.GetAtlas(costIcon);
			sprCost.spriteName = costIcon;
		}
		labDesc.text = strongerVO.desc;
		btnEnter.setText(strongerVO.btnTxt);
		// idType 0 shows an item icon and idType 1 shows the FayinItem with itemID parsed as an
		// int. Any other value leaves both icons as they were.
		if (strongerVO.idType == 0)
		{
			icon.Value = MoreUtil.getVoById(strongerVO.itemID);
			icon.gameObject.SetActive(true);
			iconFayin.gameObject.SetActive(false);
			icon.showItemCount = false;
		}
		else if (strongerVO.idType == 1)
		{
			iconFayin.fayinID = int.Parse(strongerVO.itemID);
			icon.gameObject.SetActive(false);
			iconFayin.gameObject.SetActive(true);
		}
		// Ids starting with "FristPay" play sound "nb_60" on every redraw.
		if (strongerVO.id.StartsWith("FristPay"))
		{
			AudioManager.play("nb_60", false);
		}
	}

	/// <summary>
	/// Only stores the VO; the caller must call UpdateData to show it. No previous VO or a
	/// different id marks a change.
	/// </summary>
	public void SetData(TaskQuickStrongerVO vo)
	{
		if (strongerVO == null || strongerVO.id != vo.id)
		{
			isChange = true;
		}
		strongerVO = vo;
	}

	/// <summary>
	/// Clearing the static instance makes the next GetInstance build a new panel.
	/// </summary>
	public void dispose()
	{
		TaskQuickStrongerManager.GetInstance().isShowPanel = false;
		isChange = true;
		instance = null;
		strongerVO = null;
	}

	/// <summary>
	/// Moves in local space, either to the stored px, py, pz or to 500 right and 450 below it,
	/// using the show or hide time. Both moves name "SwithOutEnd" as their completion callback.
	/// </summary>
	public void showEverything(bool isShow)
	{
		if (isShow)
		{
			GameObject panelGo = this.gameObject;
			object[] args = new object[8]
			{
				"position",
				new Vector3(px, py, pz),
				"time",
				MainWinUtil.flashShowTime,
				"islocal",
				true,
				"oncomplete",
				"SwithOutEnd"
			};
			iTween.MoveTo(panelGo, iTween.Hash(args));
		}
		else
		{
			GameObject panelGo = this.gameObject;
			object[] args = new object[8]
			{
				"position",
				new Vector3(px + 500f, py - 450f, pz),
				"time",
				MainWinUtil.flashHideTime,
				"islocal",
				true,
				"oncomplete",
				"SwithOutEnd"
			};
			iTween.MoveTo(panelGo, iTween.Hash(args));
		}
	}
}
