/*
 * Builds a faction donation dialog with a copper row and a gold row, a broadcast check box and the
 * player's current balances. Each row has a NumTextInput, a donate button and a donated/total
 * label. Confirm (copper) and Confirm1 (gold) check the entered amount against FactionUtil's
 * remaining allowance and the player's balance, then send "sFactionDonate" followed by
 * "sDonateLeft". rDonateLeft and refresh redraw the row labels and balances from FactionUtil and
 * PlayerData whenever they are called. OnStart registers a FactionDonateMediaor, which destroy
 * removes by name after sending "sMyFactionInfo".
 */
using AssemblyCSharp;
using System;
using System.Collections;
using UnityEngine;

public class FactionDonateWindow : Window
{
	private NumTextInput copperInput;

	private NumTextInput glodInput;

	private UILabel descLabel;

	private CheckBox checkBox;

	private UILabel moneyLabel;

	private UILabel goldLabel;

	private UILabel copperNumTips;

	private UIAtlasSimpleBg donateMoney;

	private UIAtlasSimpleBg donateSycee;

	private UISprite bg1;

	private UISprite tipsbg;

	private UISprite moneyIcon;

	private UISprite syceeIcon;

	private UISprite moneyIconBg;

	private UISprite syceeIconBg;

	private UISprite titleBg;

	private UIAtlasSimpleBg titleLabel1;

	private UILabel copperLabel;

	private UILabel mygoldLabel;

	/// <summary>
	/// Running totals that Confirm1 and Confirm add to after each donation they send; each adds the
	/// entered input value, not the possibly smaller count placed in the payload.
	/// </summary>
	public int allgold;

	public int allcopper;

	private bool is_first;

	public FactionDonateWindow()
	{
		this.allcopper = 0;
		this.is_first = true;
	}

	/// <summary>
	/// The mediator is registered before initUI, and initUI ends by sending "sDonateLeft", so the
	/// mediator is already in place when that notification goes out.
	/// </summary>
	protected override void OnStart()
	{
		this.updateReaderQ(3400);
		AppFacade.getInstance().RegisterMediator(new FactionDonateMediaor(this));
		this.setSize(370, 405);
		this.initUI();
	}

	protected void initUI()
	{
		this.titleBg = UICreate.createUISprite(this.content, "titleBg4", 190f, 20f, null, null);
		this.titleBg.SetDimensions(345, 36);
		this.titleBg.name = "titleBg";
		this.titleBg.depth = 1;
		this.titleLabel1 = UICreate.createUIAtlasSimpleBg(this.content, UrlManager.ModuleAtlasPath("faction", "donateTitle"), 185, 20, 122, 26, 0f);
		this.titleLabel1.setDepth(2);
		this.bg1 = UICreate.createUISprite(this.imageContain.gameObject, "defaultBaseboard2", 189f, -205f, null, null);
		this.bg1.SetDimensions(330, 370);
		this.bg1.depth = 0;
		this.tipsbg = UICreate.createUISprite(this.imageContain.gameObject, "defaultBaseboard3", 189f, -130f, null, null);
		this.tipsbg.SetDimensions(310, 150);
		this.tipsbg.depth = 1;
		this.moneyIconBg = UICreate.createUISprite(this.imageContain.gameObject, "CheckBox_defaultImage", 110f, -364f, null, null);
		this.moneyIconBg.SetDimensions(145, 25);
		this.moneyIcon = UICreate.createUISprite(this.moneyIconBg.gameObject, "money_0", -55f, 0f, null, null);
		this.syceeIconBg = UICreate.createUISprite(this.imageContain.gameObject, "CheckBox_defaultImage", 270f, -364f, null, null);
		this.syceeIconBg.SetDimensions(145, 25);
		this.syceeIcon = UICreate.createUISprite(this.syceeIconBg.gameObject, "money_3", -55f, 0f, null, null);
		this.donateMoney = UICreate.createUIAtlasSimpleBg(this.imageContain.gameObject, UrlManager.ModuleAtlasPath("faction", "donateMoney"), 79, -239, 1, 1, 0f);
		this.donateMoney.setDepth(1);
		this.donateSycee = UICreate.createUIAtlasSimpleBg(this.imageContain.gameObject, UrlManager.ModuleAtlasPath("faction", "donateSycee"), 79, -289, 1, 1, 0f);
		this.donateSycee.setDepth(1);
		// The text comes from FactionUtil.config["factionDonateTips"]; ShrinkContent scales it
		// down to fit the 295x140 box instead of letting it spill past it.
		this.descLabel = UICreate.createLabel(this.content, "label", 0, 0, 100, 30, 20);
		this.descLabel.depth = NGUITools.CalculateNextDepth(this.content);
		this.descLabel.name = "descLabel";
		this.descLabel.text = FactionUtil.config["factionDonateTips"].ToString();
		this.descLabel.lineWidth = 300;
		this.descLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
		this.descLabel.SetDimensions(295, 140);
		this.descLabel.transform.localPosition = new Vector3(40f, -75f, 0f);
		this.descLabel.spacingY = 5;
		this.descLabel.effectStyle = UILabel.Effect.None;
		this.copperNumTips = UICreate.createLabel(this.content, "label", 0, 0, 100, 30, 20);
		this.copperNumTips.depth = NGUITools.CalculateNextDepth(this.content);
		this.copperNumTips.name = "copperNumTips";
		this.copperNumTips.text = "X10";
		this.copperNumTips.transform.localPosition = new Vector3(210f, -150f, 0f);
		this.copperNumTips.gameObject.SetActive(false);
		// The copper cap of 100000 matches the upper clamp in Confirm, and the starting value of
		// 100 is the lower bound Confirm enforces.
		this.copperInput = UICreate.CreateNumTextInput(this.content, "copperInput", 120, 30, 120, -191, null, false);
		this.copperInput.setMax(100000);
		this.copperInput.text = 100L;
		this.copperInput.confirmCallBack = new VoidCallback(this.Confirm);
		this.copperInput.onComplete = new NumTextInput.Complete(this.Complete);
		this.copperLabel = UICreate.createLabel(this.content, string.Empty, 180, -191, 100, 30, 20);
		this.copperLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
		this.copperLabel.pivot = UIWidget.Pivot.Center;
		this.copperLabel.gameObject.transform.localPosition = new Vector3(180f, -191f, 0f);
		this.copperLabel.SetDimensions(111, 20);
		this.copperLabel.depth = 10;
		// These placeholder counts stay until rDonateLeft writes donated/total from FactionUtil.
		this.copperLabel.text = "0/100000";
		this.mygoldLabel = UICreate.createLabel(this.content, string.Empty, 180, -240, 100, 30, 20);
		this.mygoldLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
		this.mygoldLabel.pivot = UIWidget.Pivot.Center;
		this.mygoldLabel.gameObject.transform.localPosition = new Vector3(180f, -239f, 0f);
		this.mygoldLabel.SetDimensions(111, 20);
		this.mygoldLabel.depth = 10;
		this.mygoldLabel.text = "0/100";
		// The gold input caps at 50 and starts at 1; Confirm1 then limits the value to
		// FactionUtil.toalGlod and caps what it sends at the remaining allowance.
		this.glodInput = UICreate.CreateNumTextInput(this.content, "glodInput", 120, 30, 120, -240, null, false);
		this.glodInput.setMax(50);
		this.glodInput.text = 1L;
		this.glodInput.onComplete = new NumTextInput.Complete(this.Complete1);
		this.glodInput.confirmCallBack = new VoidCallback(this.Confirm1);
		// Neither donate button sends anything itself; each passes the click to its input's
		// numClick with a null argument.
		Button button = UICreate.createButton(this.content, "button", 0, 0, 154, 56, 28);
		button.name = "copperDonateTipsBtn";
		button.setText(LanUtil.getValue("100619"));
		button.setLocation(294, -190, -10);
		button.setSize(80, 47);
		button.onClick = new UIEventListener.VoidDelegate(this.oncopperDonateTipsBtnClick);
		button.effectStyle(UILabel.Effect.None, new Color(0.3764706f, 0.14117648f, 0f, 1f));
		Button button2 = UICreate.createButton(this.content, "button", 0, 0, 154, 56, 28);
		button2.name = "goldDonateBtn";
		button2.setText(LanUtil.getValue("100619"));
		button2.setLocation(294, -239, -10);
		button2.setSize(80, 47);
		button2.onClick = new UIEventListener.VoidDelegate(this.ongoldDonateBtnClick);
		button2.effectStyle(UILabel.Effect.None, new Color(0.3764706f, 0.14117648f, 0f, 1f));
		this.moneyLabel = UICreate.createLabel(this.content, "label", 0, 0, 100, 30, 20);
		this.moneyLabel.depth = NGUITools.CalculateNextDepth(this.content);
		this.moneyLabel.name = "moneyLabel";
		this.moneyLabel.transform.localPosition = new Vector3(73f, -315f, 0f);
		this.goldLabel = UICreate.createLabel(this.content, "label", 0, 0, 100, 30, 20);
		this.goldLabel.depth = NGUITools.CalculateNextDepth(this.content);
		this.goldLabel.name = "goldLabel";
		this.goldLabel.transform.localPosition = new Vector3(232f, -315f, 0f);
		this.checkBox = UICreate.createCheckBox(this.content, "checkbox", 0, 0);
		this.checkBox.setLocation(50, -279, 0);
		this.checkBox.setText(LanUtil.getValue("100621"));
		// refresh can fill the balances here because moneyLabel and goldLabel now exist.
		// "sDonateLeft" is the same notification that every successful donation sends.
		this.refresh();
		AppFacade.getInstance().SendNotification("sDonateLeft");
	}

	/// <summary>
	/// Gold donation. First the input is clamped to FactionUtil.toalGlod, then the count is
	/// min(input, donateGlodLeft): an input of 30 with 20 left gives 20. Three checks run in order:
	/// nothing left, a non-positive input, and a gold balance below the input. The first check that
	/// fails shows its alert and nothing is sent.
	/// </summary>
	public void Confirm1()
	{
		if (this.glodInput.text >= FactionUtil.toalGlod)
		{
			this.glodInput.text = FactionUtil.toalGlod;
		}
		int donateCount = 0;
		if (this.glodInput.text >= FactionUtil.donateGlodLeft)
		{
			donateCount = FactionUtil.donateGlodLeft;
		}
		else
		{
			donateCount = (int)this.glodInput.text;
		}
		if (FactionUtil.donateGlodLeft <= 0)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("100675"));
		}
		else if (this.glodInput.text <= 0L)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("100616"));
		}
		else if (PlayerData.getInstance().data.moneyData.gold < this.glodInput.text)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("100614"));
		}
		else
		{
			// Payload keys are "count", "isBroadcast" (1 or 0 from the check box) and "type",
			// which is 1 for gold and 0 in the copper path.
			Hashtable hashtable = new Hashtable();
			hashtable.Add("count", donateCount);
			hashtable.Add("isBroadcast", this.checkBox.Selected ? 1 : 0);
			hashtable.Add("type", 1);
			AppFacade.getInstance().SendNotification("sFactionDonate", hashtable);
			AppFacade.getInstance().SendNotification("sDonateLeft");
			this.allgold += (int)this.glodInput.text;
		}
	}

	/// <summary>
	/// Once entry finishes, the copper input's numTxt object moves to local x -800; Complete1 does
	/// the same for the gold input.
	/// </summary>
	public void Complete()
	{
		this.copperInput.numTxt.gameObject.transform.localPosition = new Vector3(-800f, 0f, 0f);
	}

	public void Complete1()
	{
		this.glodInput.numTxt.gameObject.transform.localPosition = new Vector3(-800f, 0f, 0f);
	}

	/// <summary>
	/// Copper donation. The input is rounded to the nearest hundred, with halves going up: 149
	/// gives 100, 150 gives 200, 99960 gives 100000. The result is then clamped to 100..100000, so
	/// 30 rounds to 0 and becomes 100. After that the same three-step check order as Confirm1
	/// applies, against copper.
	/// </summary>
	private void Confirm()
	{
		// Integer division drops the last two digits; the remainder test below adds one hundred
		// back when those digits were 50 or more.
		int roundedCopper = Convert.ToInt32(this.copperInput.text) / 100;
		if (this.copperInput.text % 100L >= 50L)
		{
			roundedCopper++;
		}
		roundedCopper *= 100;
		this.copperInput.text = roundedCopper;
		if (roundedCopper <= 100)
		{
			this.copperInput.text = 100L;
		}
		if (roundedCopper >= 100000)
		{
			this.copperInput.text = 100000L;
		}
		if (FactionUtil.donateCopperLeft <= 0)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("100674"));
		}
		else if (this.copperInput.text <= 0L)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("100615"));
		}
		else if (PlayerData.getInstance().data.moneyData.copper < this.copperInput.text)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("100613"));
		}
		else
		{
			// The count sent is the input capped at donateCopperLeft, while the balance check
			// above used the whole input: an input of 5000 with 3000 left sends 3000.
			int donateCount = 0;
			if (this.copperInput.text >= FactionUtil.donateCopperLeft)
			{
				donateCount = FactionUtil.donateCopperLeft;
			}
			else
			{
				donateCount = (int)this.copperInput.text;
			}
			Hashtable hashtable = new Hashtable();
			hashtable.Add("count", donateCount);
			hashtable.Add("isBroadcast", this.checkBox.Selected ? 1 : 0);
			hashtable.Add("type", 0);
			AppFacade.getInstance().SendNotification("sFactionDonate", hashtable);
			AppFacade.getInstance().SendNotification("sDonateLeft");
			this.allcopper += (int)this.copperInput.text;
		}
	}

	/// <summary>
	/// Lowers either input that exceeds its remaining allowance down to that allowance. Each label
	/// then shows donated/total, with donated = total - left: toalCopper 100000 and
	/// donateCopperLeft 40000 give "60000/100000". The values are read from FactionUtil at call
	/// time.
	/// </summary>
	public void rDonateLeft()
	{
		if (this.copperInput.text > FactionUtil.donateCopperLeft)
		{
			this.copperInput.text = FactionUtil.donateCopperLeft;
		}
		if (this.glodInput.text > FactionUtil.donateGlodLeft)
		{
			this.glodInput.text = FactionUtil.donateGlodLeft;
		}
		this.copperLabel.text = string.Format("{0}/{1}", FactionUtil.toalCopper - FactionUtil.donateCopperLeft, FactionUtil.toalCopper);
		this.mygoldLabel.text = string.Format("{0}/{1}", FactionUtil.toalGlod - FactionUtil.donateGlodLeft, FactionUtil.toalGlod);
	}

	public void refresh()
	{
		// moneyLabel is created in initUI, so calling this before initUI does nothing. goldLabel
		// is created right after moneyLabel, so both are set together.
		if (this.moneyLabel != null)
		{
			this.moneyLabel.text = PlayerData.getInstance().data.moneyData.copper.ToString();
			this.goldLabel.text = PlayerData.getInstance().data.moneyData.gold.ToString();
		}
	}

	private void oncopperDonateTipsBtnClick(GameObject gameObject)
	{
		this.copperInput.numClick(null);
	}

	private void ongoldDonateBtnClick(GameObject gameObject)
	{
		this.glodInput.numClick(null);
	}

	public void dispose()
	{
		this.destroy();
	}

	/// <summary>
	/// Sends "sMyFactionInfo" and removes the mediator by the name it was registered under, then
	/// runs base.destroy. Finally it calls Clean on the three atlas backgrounds and nulls them, so
	/// a repeated call skips them.
	/// </summary>
	public override void destroy()
	{
		AppFacade.getInstance().SendNotification("sMyFactionInfo");
		AppFacade.getInstance().RemoveMediator("FactionDonateMediaor");
		base.destroy();
		if (this.donateMoney != null)
		{
			this.donateMoney.Clean();
			this.donateMoney = null;
		}
		if (this.donateSycee != null)
		{
			this.donateSycee.Clean();
			this.donateSycee = null;
		}
		if (this.titleLabel1 != null)
		{
			this.titleLabel1.Clean();
			this.titleLabel1 = null;
		}
	}
}
