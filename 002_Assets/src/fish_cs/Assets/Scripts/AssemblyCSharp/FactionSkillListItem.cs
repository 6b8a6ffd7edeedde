/*
 * One cell in the legion skill list, showing the icon, the name with its level, the cost text and
 * a learn button. updateData turns the server level into the next level, capped at
 * factionMaxLv*2+1. It reads that level's config entry into the VO, or the current level's entry
 * at the top, and can redraw the cell through setData. setData asks the window for the level with
 * "initFactionSkillItem" unless the data came from an upgrade. A click on the cell or the learn
 * button sends "clickFactionSkill", which fills the window's detail labels. The static count is
 * shared by all cells and reset in clean.
 */
using AssemblyCSharp;
using Proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FactionSkillListItem : DragListCell
{
	public FactionSkillListItem()
	{
	}

	protected override void createChildren()
	{
		this.onClick = new UIEventListener.VoidDelegate(this.onAllClick);
		// bg is created only once, but the other children are created on every call.
		if (this.bg == null)
		{
			this.bg = UICreate.createUISprite(base.gameObject, "defaultBaseboard5", 85f, -35f, null, null);
			this.bg.SetDimensions(290, 140);
			this.bg.depth = NGUITools.CalculateNextDepth(base.gameObject);
		}
		this.geBg = UICreate.createUISprite(base.gameObject, "single_grid", 2f, -35f, null, null);
		this.geBg.depth = NGUITools.CalculateNextDepth(base.gameObject);
		this.geBg.SetDimensions(80, 80);
		this.itemImage = UICreate.createUIAtlasSimpleBg(base.gameObject, "", 337, 0, 75, 75, 0f);
		this.itemImage.setLocation(4f, -35f, 0f);
		this.itemImage.setDepth(NGUITools.CalculateNextDepth(base.gameObject));
		this.itemNameText = UICreate.createLabel(base.gameObject, "", 60, 6, 100, 30, 20);
		this.itemNameText.name = "itemNameText";
		this.itemNameText.color = new Color(1f, 1f, 1f, 255f);
		this.itemNameText.transform.localScale = new Vector3(1f, 1f, 1f);
		this.itemNameText.depth = NGUITools.CalculateNextDepth(base.gameObject);
		this.itemNameText.effectStyle = UILabel.Effect.None;
		this.materialText = UICreate.createLabel(base.gameObject, "", 60, -26, 100, 30, 20);
		this.materialText.name = "materialText";
		this.materialText.multiLine = true;
		this.materialText.lineWidth = 140;
		this.materialText.transform.localScale = new Vector3(1f, 1f, 1f);
		this.materialText.overflowMethod = UILabel.Overflow.ShrinkContent;
		this.materialText.SetDimensions(140, 42);
		this.materialText.depth = NGUITools.CalculateNextDepth(base.gameObject);
		this.materialText.transform.localPosition = new Vector3(60f, -26f, 0f);
		this.materialText.effectStyle = UILabel.Effect.None;
		this.learnBtn = UICreate.createButton(base.gameObject, "button", 0, 0, 154, 56, 28);
		this.learnBtn.setText(LanUtil.getValue(100659));
		this.learnBtn.name = "learnBtn";
		this.learnBtn.setLocation(94, -69, -10);
		this.learnBtn.setSize(76, 43);
		this.learnBtn.onClick = new UIEventListener.VoidDelegate(this.onLearnClick);
		this.learnBtn.setDepth(NGUITools.CalculateNextDepth(base.gameObject));
		this.learnBtn.effectStyle(UILabel.Effect.None, new Color(0.3764706f,0.14117648f,0f,1f));
		this.learnBtn.FontSize = 20;

		base.createChildren();
	}

	protected override void setData(object v)
	{
		this.itemData = (v as FactionSkillItemVO);
		// Asks the window for this skill's level; upgrade data skips this, since it already
		// carries the new levels.
		if (!_isUpgrageData) AppFacade.getInstance().SendNotification("initFactionSkillItem", this.itemData.id);
		this.itemImage.Url = UrlManager.ModuleAtlasPath("faction", "skill" + this.itemData.id);
		// itemData.lv holds the next level, so above factionMaxLv*2 means the top. For example,
		// with factionMaxLv 5 and a server level of 10, lv is 11 and this branch runs. Both
		// branches show lv-1, which is the server level.
		if (this.itemData.lv > Convert.ToInt32(FactionUtil.config["factionMaxLv"]) * 2)
		{
			this.itemNameText.text = this.itemData.name
				+ " " 
				+ (this.itemData.lv - 1)
				+ LanUtil.getValue(100660);
			this.materialText.text = LanUtil.getValue(10);
		}
		else
		{
			this.itemNameText.text = this.itemData.name
				+ " " 
				+ (this.itemData.lv - 1)
				+ LanUtil.getValue(100660);
			this.materialText.text = "";
			// A negative moneyType means there is no money cost, so only the donation line is
			// shown; otherwise it indexes MONEY_TYPE_ARR.
			if (this.itemData.moneyType >= 0)
			{
				this.materialText.text = this.materialText.text
					+ LanUtil.getValue(100661)
					+ MoneyConfig.MONEY_TYPE_ARR[this.itemData.moneyType]
					+ ":"
					+ this.itemData.price;
			}
			this.materialText.text += "\n";
			this.materialText.text = this.materialText.text
				+ LanUtil.getValue(100662)
				+ this.itemData.donateCost;
		}
	}

	private void onAllClick(GameObject go)
	{
		FriendUtil.showLightBg(base.gameObject, true, 0, 301, 86, 150, -36, NGUITools.CalculateNextDepth(base.gameObject));
		AppFacade.getInstance().SendNotification("clickFactionSkill", this.itemData);
	}

	public void updateData(int lv, bool isSetData = true,bool isUpgrageData=false)
	{
		this._isUpgrageData = isUpgrageData;
		Dictionary<string, object> obj = null;
		// For example, with factionMaxLv 5, a server level of 4 sets lv to 5 and reads entry
		// "id.5", while a level of 10 sets lv to 11, marks the top and reads "id.10".
		if (lv >= Convert.ToInt32(FactionUtil.config["factionMaxLv"]) * 2)
		{
			this.isTopLv = true;
			this.itemData.lv = Convert.ToInt32(FactionUtil.config["factionMaxLv"]) * 2 + 1;
		}
		else
		{
			this.itemData.lv = lv + 1;
		}
		// If the lookup throws, the method returns before any field is changed.
		try
		{
			if (this.isTopLv)
			{
				obj = (JsonUtil.getMiniObject(FactionUtil.skillConfig, this.itemData.id.ToString() + "." + (this.itemData.lv - 1).ToString()) as Dictionary<string, object>);
			}
			else
			{
				obj = (JsonUtil.getMiniObject(FactionUtil.skillConfig, this.itemData.id.ToString() + "." + this.itemData.lv.ToString()) as Dictionary<string, object>);
			}
		}
		catch (Exception)
		{
			return;
		}
		// price is a [moneyType, amount] pair; Convert.ToInt16 throws OverflowException for values
		// outside the short range.
		List<object> list = obj["price"] as List<object>;
		this.itemData.moneyType = Convert.ToInt16(list[0]);
		this.itemData.price = Convert.ToInt16(list[1]);
		this.itemData.donateCost = Convert.ToInt16(obj["donateCost"]);
		this.itemData.factionLv = Convert.ToInt16(obj["factionLv"]);
		this.itemData.desc = obj["desc"].ToString();
		// The current effect comes from the entry for lv-1; at lv 1 (server level 0) currDesc
		// keeps its earlier value.
		if (this.itemData.lv > 1)
		{
			this.itemData.currDesc = (JsonUtil.getMiniObject(FactionUtil.skillConfig, this.itemData.id.ToString() + "." + (this.itemData.lv - 1).ToString()) as Dictionary<string, object>)["currentDesc"].ToString();
		}
		if (isSetData) this.setData(this.itemData);
		// The cell whose GameObject is named "cell000" highlights itself and fills the detail
		// labels.
		if (base.gameObject.name == "cell000")
		{
			FriendUtil.showLightBg(base.gameObject, true, 0, 301, 86, 150, -36, NGUITools.CalculateNextDepth(base.gameObject));
			AppFacade.getInstance().SendNotification("clickFactionSkill", this.itemData);
		}
		// count is shared by every cell; once count+1 exceeds the window's length, this cell also
		// selects itself. For example, with length 4 this happens from the fourth call on.
		count++;
		if (count + 1 > FactionSkillWindow.getInstance().length)
		{
			this.onAllClick(null);
		}
	}

	public bool isThisId(string id)
	{
		return this.itemData != null && this.itemData.id == id;
	}

	private void onLearnClick(GameObject go)
	{
		// The checks run in this order: top level, money, donation, then faction level; the first
		// one that fails shows an alert and stops.
		if (this.itemData.lv > Convert.ToInt32(FactionUtil.config["factionMaxLv"]) * 2){
			OperateAlert.getInstance().show(LanUtil.getValue(LanUtil.getValue(10)));
			return;
		}
		if (this.itemData.moneyType >= 0 && !MoneyConfig.isEnoughMoney(this.itemData.price, this.itemData.moneyType))
		{
			OperateAlert.getInstance().show(LanUtil.getValue(100656));
			return;
		}
		if (FactionUtil.currentDonate < this.itemData.donateCost)
		{
			OperateAlert.getInstance().show(LanUtil.getValue(100663));
			return;
		}
		if (PlayerData.getInstance().data.factionVo.lvl < this.itemData.factionLv)
		{
			OperateAlert.getInstance().show(LanUtil.getValue(100664));
			return;
		}
		// The details are shown right away; the new levels come back later through
		// "rLearnFactionSkill".
		AppFacade.getInstance().SendNotification("sLearnFactionSkill", this.itemData.id);
		FriendUtil.showLightBg(base.gameObject, true, 0, 301, 86, 150, -36, NGUITools.CalculateNextDepth(base.gameObject));
		AppFacade.getInstance().SendNotification("clickFactionSkill", this.itemData);
	}

	public override void clean()
	{
		if (this.bg != null)
		{
			this.bg = null;
		}
		if (this.itemImage != null)
		{
			this.itemImage.Clean();
			this.itemImage = null;
		}
		this.itemNameText = null;
		this.materialText = null;
		this.learnBtn = null;
		// Resetting the shared count makes the next list fill count from zero.
		count = 0;
	}

	private UIAtlasSimpleBg itemImage;

	private UILabel itemNameText;

	private UILabel materialText;

	private Button learnBtn;


	private ToolVO toolData;

	private FactionSkillItemVO itemData;

	private UISprite bg;

	private UISprite geBg;

	private bool isTopLv = false;

	private bool _isUpgrageData = false;
	public bool is_first = true;

	public static int count = 0;
}
