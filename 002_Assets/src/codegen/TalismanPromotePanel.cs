/*
 * Builds and drives a slide-in panel that shows a talisman's current and next-level stats, its
 * progress bar, star row and material cost, and sends a level-up request. It works in two modes
 * chosen by isUpgrade: rank ("sUpgradeTalisman") or quality ("sSoulTalisman"). OnStart builds the
 * widgets once. setData fills them from the talisman and its config section and calls
 * UpdateMaterial, which computes costGold for OnHandleClick. sendHandleMsg records the star value
 * before each request. The next setData compares against that value and plays a star animation
 * when it changed. ShowPanel(false) resets those stored values.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;
using UnityEngine;

public class TalismanPromotePanel : BasePanel 
{
	private GameObject content;
	
	private UIPanel panel;
	
	/// <summary>
	/// Collider sized to the screen height so clicks on the area it covers reach listener and close
	/// the panel; it stays disabled while the panel is hidden.
	/// </summary>
	private BoxCollider bc;
	
	private UIEventListener listener;
	
	private UIAtlasSimpleBg bg;
	
	private UISprite proTitleBg;
	
	private UILabel proTitleLabel;
	
	private UILabel currProLb;
	
	private List<UISprite> arrowList;
	
	private UILabel nextProLb;
	
	private UISprite skillTitleBg;
	
	private UILabel skillTitleLabel;
	
	private UILabel skillDes;
	
	private ProgressBar expBar;
	
	private List<UISprite> starList;
	
	private UILabel materialLabel;
	
	private MoneyLabel moneyLabel;
	
	private UILabel topLvlLabel;
	
	private Button handleBtn;
	
	private CheckBox autoUseBox;
	
	private MoneyLabel goldLabel;

	public GameObject proObj;

	/// <summary>
	/// Read inside OnStart to pick the layout and button text, so it must be set before OnStart
	/// runs.
	/// </summary>
	public bool isUpgrade = false;

	private TalismanVo data;

	private Dictionary<string, object> config;

	/// <summary>
	/// Gold the player would pay to cover missing material and copper. UpdateMaterial recomputes
	/// it, and OnHandleClick reads it to decide whether to ask for confirmation.
	/// </summary>
	private int costGold = 0;

	private int level = 0;

	private int expValue = 0;

	private GameObject starEffect;

	private GameObject cellObj;

	/// <summary>
	/// Set by OnHandleClick and read by sendHandleMsg. When true, it forces autoUse in the request
	/// even though the checkbox is off.
	/// </summary>
	private bool isClickNoMore = false;

	protected override void OnStart()
	{
		base.OnStart();
		gameObject.name = "TalismanPromotePanel";
		content = UICreate.createGameObject(gameObject, 0f, 0f, 0f);
		content.name = "content";
		panel = content.AddComponent<UIPanel>();
		panel.depth = PopupUtil.getNewDepth();
		// The collider's center and size place its hit area next to the panel, and enabling it is
		// left to ShowPanel(true).
		bc = content.AddComponent<BoxCollider>();
		bc.center = new Vector3(-585f, -260f);
		bc.size = new Vector3(900f, MainWinUtil.fullScreenHeight);
		bc.enabled = false;
		listener = content.AddComponent<UIEventListener>();
		listener.onClick = HidePanel;
		
		bg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("talisman", "promoteBg"), -2, -278, 278, 467, 0f);
		bg.depth = 0;
		
		proTitleBg = UICreate.createUISprite(content, "titleBg2", 0f, 0f, null, null);
		proTitleBg.transform.localPosition = new Vector3(0f, -70f, 0f);
		proTitleBg.SetDimensions(190, 35);
		proTitleBg.depth = 1;
		proTitleBg.name = "proTitleBg";
		proTitleLabel = UICreate.createColorLabel(content, LanUtil.getValue("108402"), 0, 0, 100, 30, 20);
		proTitleLabel.pivot = UIWidget.Pivot.Center;
		proTitleLabel.name = "proTitleLabel";
		proTitleLabel.fontSize = 22;
		proTitleLabel.effectStyle = UILabel.Effect.Outline;
		proTitleLabel.transform.localPosition = new Vector3(0f, -70f);
		proTitleLabel.depth = 2;
		
		currProLb = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		currProLb.name = "currProLb";
		currProLb.spacingY = 2;
		currProLb.pivot = UIWidget.Pivot.TopLeft;
		currProLb.transform.localPosition = new Vector3(-130f, -95f);
		currProLb.depth = 1;
		
		// Five arrows, one per stat line; setData shows an arrow only for stats that still have a
		// next level.
		arrowList = new List<UISprite>();
		int i = 0;
		for (; i < 5; i++)
		{
			UISprite ar = UICreate.createUISprite(content, "up_arrow", 0f, 0f, null, null);
			ar.transform.localPosition = new Vector3(35f, -103 - i * 22, 0f);
			ar.SetDimensions(20, 22);
			ar.depth = 3;
			ar.name = "arrow_" + (i + 1);
			arrowList.Add(ar);
		}
		nextProLb = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		nextProLb.name = "nextProLb";
		nextProLb.spacingY = 2;
		nextProLb.pivot = UIWidget.Pivot.TopLeft;
		nextProLb.transform.localPosition = new Vector3(45f, -95f);
		nextProLb.depth = 1;

		skillTitleBg = UICreate.createUISprite(content, "titleBg2", 0f, 0f, null, null);
		skillTitleBg.transform.localPosition = new Vector3(0f, -185f, 0f);
		skillTitleBg.SetDimensions(190, 35);
		skillTitleBg.depth = 1;
		skillTitleBg.name = "skillTitleBg";
		skillTitleLabel = UICreate.createColorLabel(content, LanUtil.getValue("108403"), 0, 0, 100, 30, 20);
		skillTitleLabel.pivot = UIWidget.Pivot.Center;
		skillTitleLabel.name = "skillTitle";
		skillTitleLabel.fontSize = 22;
		skillTitleLabel.effectStyle = UILabel.Effect.Outline;
		skillTitleLabel.transform.localPosition = new Vector3(0f, -185f);
		skillTitleLabel.depth = 2;
		
		skillDes = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		skillDes.pivot = UIWidget.Pivot.TopLeft;
		skillDes.transform.localPosition = new Vector3(-115f, -204f);
		skillDes.name = "skillDes";
		skillDes.overflowMethod = UILabel.Overflow.ShrinkContent;
		skillDes.SetDimensions(235, 84);
		skillDes.depth = 1;
		
		expBar = UICreate.createProgressBar(content);
		expBar.name = "expBar";
		expBar.setSize(230, 28);
		expBar.setLocation(-115f, -300f);
		expBar.styleName = "ProgressBarGreen";
		expBar.setDepth(2);
		
		// Ten star slots, which setData lights from the last digit of the level.
		starList = new List<UISprite>();
		i = 0;
		for (; i < 10; i++)
		{
			UISprite ar = UICreate.createUISprite(content, "iconb_star", 0f, 0f, null, null);
			ar.transform.localPosition = new Vector3(-123 + i * 27, -330f, 0f);
			ar.SetDimensions(28, 28);
			ar.depth = 3;
			ar.name = "star" + i;
			starList.Add(ar);
		}
		
		materialLabel = UICreate.createLabel(content, "label", 0, 0, 100, 30, 20);
		materialLabel.name = "materialText";
		materialLabel.transform.localPosition = new Vector3(-110f, -360f, 0f);
		moneyLabel = UICreate.createMoneyLabel(content, 1, -95f, -385f, -0.01f);
		moneyLabel.setDepth(1);
		
		handleBtn = UICreate.createButton(content, LanUtil.getValue("108406"), 0, -430, 154, 56, 28);
		handleBtn.name = "handleBtn";
		handleBtn.setDepth(2);
		handleBtn.onClick = OnHandleClick;
		
		topLvlLabel = UICreate.createLabel(content, LanUtil.getValue("108415"), -60, -400, 100, 30, 20);
		topLvlLabel.name = "topLvlLabel";
		topLvlLabel.depth = 1;
		topLvlLabel.fontSize = 22;
		topLvlLabel.color = Color.red;
		topLvlLabel.gameObject.SetActive(false);
		
		autoUseBox = UICreate.createCheckBox(content, LanUtil.getValue("100575"), -100, -472);
		autoUseBox.name = "autoUseBox";
		autoUseBox.onStateChange = onBoxChange;
		goldLabel = UICreate.createMoneyLabel(content, 3, -65f, -498f, -0.01f);
		goldLabel.name = "goldLabel";
		goldLabel.gameObject.SetActive(false);
		goldLabel.setDepth(1);
		// Rank mode has no skill section, so those widgets are hidden and the stat, bar, star and
		// cost rows are moved up to fill the space.
		if (isUpgrade)
		{
			skillTitleBg.gameObject.SetActive(false);
			skillTitleLabel.gameObject.SetActive(false);
			skillDes.gameObject.SetActive(false);
			currProLb.transform.localPosition = new Vector3(-130f, -105f);
			currProLb.spacingY = 5;
			nextProLb.transform.localPosition = new Vector3(45f, -105f);
			nextProLb.spacingY = 5;
			i = 0;
			for (; i < arrowList.Count; i++)
			{
				arrowList[i].transform.localPosition = new Vector3(35f, -112 - i * 25, 0);
			}
			expBar.setLocation(-115f, -270f);
			i = 0;
			for (; i < starList.Count; i++)
			{
				starList[i].transform.localPosition = new Vector3(-123 + i * 27, -325f, 0f);
			}
			materialLabel.transform.localPosition = new Vector3(-110f, -350f);
			moneyLabel.transform.localPosition = new Vector3(-95f, -380f);
		}
		else
		{
			// Quality mode changes the button caption that was set at creation.
			handleBtn.setText(LanUtil.getValue("108401"));
		}
	}

	private void HidePanel(GameObject go)
	{
		ShowPanel(false);
	}

	/// <summary>
	/// Stores the checkbox state under "talismanUpgrade" so OnHandleClick treats a ticked box as
	/// standing consent, and shows the gold cost only while the box is ticked.
	/// </summary>
	private void onBoxChange(bool state)
	{
		NoMoreTipsWindow.tipsDic2["talismanUpgrade"] = autoUseBox.Selected;
		goldLabel.gameObject.SetActive(autoUseBox.Selected);
	}

	/// <summary>
	/// Asks for confirmation only when gold would be spent and no earlier consent is stored. For
	/// example, with the box off, costGold 30 and no stored "true", a popup shows the 30 gold price
	/// and calls sendHandleMsg on confirm.
	/// </summary>
	private void OnHandleClick(GameObject go)
	{
		if (!autoUseBox.Selected && costGold > 0)
		{
			bool autoUse = false;
			// A stored true for "talismanUpgrade" skips the popup. A missing entry or false shows
			// it.
			if (!NoMoreTipsWindow.tipsDic2.TryGetValue("talismanUpgrade", out autoUse) || !autoUse)
			{
				isClickNoMore = true;
				NoMoreTipsWindow.boxShow = false;
				NoMoreTipsWindow.showPopup("talismanUpgrade", string.Format(LanUtil.getValue("100521"), costGold, MoneyConfig.MONEY_TYPE_ARR[3]), sendHandleMsg, null, LanUtil.getValue("100522"), LanUtil.getValue(105494));
			}
			else
			{
				isClickNoMore = true;
				sendHandleMsg();
			}
		}
		else
		{
			// No gold is needed or the box is ticked, so the request goes out directly without
			// forcing autoUse.
			isClickNoMore = false;
			sendHandleMsg();
		}
	}

	/// <summary>
	/// Packs the talisman id and the autoUse flag and sends the rank or quality notification.
	/// Before sending, it saves the current star value so the next setData can see whether it
	/// changed.
	/// </summary>
	private void sendHandleMsg()
	{
		Hashtable svData = new Hashtable();
		svData["id"] = data.id;
		// True when the box is ticked or when OnHandleClick went through the gold-confirmation
		// path.
		svData["autoUse"] = autoUseBox.Selected || isClickNoMore;
		if (isUpgrade)
		{
			TalismanData.lastRankStar = data.rankStar;
			AppFacade.getInstance().SendNotification("sUpgradeTalisman", svData);
		}
		else
		{
			TalismanData.lastQualityStar = data.qualityStar;
			AppFacade.getInstance().SendNotification("sSoulTalisman", svData);
		}
	}

	/// <summary>
	/// Loads the rank or quality section of the talisman's config, then rebuilds the stat lines,
	/// skill text, progress bar, stars and cost. The max level is one less than the length of the
	/// first stat's per-level list. Every "at max" branch below compares level with that value,
	/// held in i.
	/// </summary>
	public void setData(object talisman, DragList dragList = null)
	{
		data = (talisman as TalismanVo);
		int i = 0;
		int j;
		if (isUpgrade)
		{
			config = (JsonUtil.getMiniObject(TalismanData.getConfig(), string.Concat(data.id, ".rankInfo")) as Dictionary<string, object>);
			level = data.rankLvl;
			expValue = data.rankValue;
			// Plays the star animation only after a request. Values at or below 0, such as the -1
			// set by ShowPanel(false), suppress it.
			if (TalismanData.lastRankStar > 0 && TalismanData.lastRankStar != data.rankStar)
			{
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_starMove", "effects/talismanEffect"), LoadEffectComplete, null, null, null, 2);
				// Finds the list cell for the same talisman id so LoadEffectComplete can fly the
				// star toward it.
				if (dragList != null)
				{
					j = 0;
					for (; j < dragList.getTileList.cellList.Count; j++)
					{
						if ((dragList.getTileList.cellList[j].data as TalismanVo).id == data.id)
						{
							cellObj = dragList.getTileList.cellList[j].gameObject;
							break;
						}
					}
				}
			}
		}
		else
		{
			config = (JsonUtil.getMiniObject(TalismanData.getConfig(), string.Concat(data.id, ".qualityInfo")) as Dictionary<string, object>);
			level = data.qualityLvl;
			expValue = data.qualityValue;
			if (TalismanData.lastQualityStar > 0 && TalismanData.lastQualityStar != data.qualityStar)
			{
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_starMove", "effects/talismanEffect"), LoadEffectComplete, null, null, null, 2);
				if (dragList != null)
				{
					j = 0;
					for (; j < dragList.getTileList.cellList.Count; j++)
					{
						if ((dragList.getTileList.cellList[j].data as TalismanVo).id == data.id)
						{
							cellObj = dragList.getTileList.cellList[j].gameObject;
							break;
						}
					}
				}
			}
		}
		currProLb.text = "";
		nextProLb.text = "";
		// Each key under "pro" names a stat, and its value is a list indexed by level.
		Dictionary<string, object> dic = JsonUtil.getMiniObject(config, "pro") as Dictionary<string, object>;
		// For example, a first stat list with 31 entries gives i = 30, so levels 0 to 29 can still
		// advance.
		i = (JsonUtil.getMiniObject(dic, dic.Keys.ToArray()[0]) as List<object>).Count - 1;
		j = 0;
		for (; j < arrowList.Count; j++)
		{
			arrowList[j].gameObject.SetActive(false);
		}
		j = 0;
		int curValue;
		int nextValue;
		for (; j < dic.Count; j++)
		{
			curValue = JsonUtil.getInt(dic, dic.Keys.ToArray()[j] + "." + level);
			UILabel currProLb1 = currProLb;
			string currProText = currProLb1.text;
			string[] array = new string[3];
			array[0] = HtmlUtil.Color(IntensifyUtil.switchProStringToName(dic.Keys.ToArray()[j]) + "：", "00ff00");
			array[1] = "+";
			array[2] = curValue.ToString();
			currProLb1.text = currProText + LanUtil.StringProfile(array) + "\n";
			// The next-level delta and its arrow appear only when activityState is 1 and the
			// talisman is below max level. The arrow index j follows the stat order.
			if (data.activityState == 1 && level < i)
			{
				nextValue = JsonUtil.getInt(dic, dic.Keys.ToArray()[j] + "." + (level + 1));
				arrowList[j].gameObject.SetActive(true);
				UILabel nextProLb1 = nextProLb;
				string nextProText = nextProLb1.text;
				array = new string[2]
				{
					"+",
					null
				};
				// Shows the gain, not the new total. For example, a current value of 120 and a
				// next value of 150 show "+30".
				array[1] = (nextValue - curValue).ToString();
				nextProLb1.text = nextProText + HtmlUtil.Color(LanUtil.StringProfile(array) + "\n", "00ff00");
			}
		}
		// The skill text exists only in quality mode, whose layout keeps the skill section.
		if (!isUpgrade)
		{
			string reMark = JsonUtil.getString(TalismanData.SkillConfig(), data.skillId + ".reMark");
			int skillPercent = 0;
			int skillValue = 0;
			// Below max, the text uses skillLvl's effect and adds the "108416" prefix. At max, it
			// uses skillLvl - 1 with no prefix.
			if (level < i)
			{
				skillPercent = Mathf.Abs(JsonUtil.getInt(TalismanData.SkillConfig(), data.skillId + ".detail." + data.skillLvl + ".effect.0.percent"));
				skillValue = Mathf.Abs(JsonUtil.getInt(TalismanData.SkillConfig(), data.skillId + ".detail." + data.skillLvl + ".effect.0.value"));
				skillDes.text = LanUtil.getValue("108416") + string.Format(reMark, "[00FF00]" + skillPercent + "%[-]", "[00FF00]" + skillValue + "[-]");
			}
			else
			{
				skillPercent = Mathf.Abs(JsonUtil.getInt(TalismanData.SkillConfig(), data.skillId + ".detail." + (data.skillLvl - 1) + ".effect.0.percent"));
				skillValue = Mathf.Abs(JsonUtil.getInt(TalismanData.SkillConfig(), data.skillId + ".detail." + (data.skillLvl - 1) + ".effect.0.value"));
				skillDes.text = string.Format(reMark, "[00FF00]" + skillPercent + "%[-]", "[00FF00]" + skillValue + "[-]");
			}
		}
		// At max level, the bar is shown full by using maxValue as the current value.
		if (level >= i)
		{
			expValue = JsonUtil.getInt(config, "maxValue");
		}
		expBar.setValue(expValue);
		expBar.setText(expValue + "/" + JsonUtil.getInt(config, "maxValue"));
		expBar.setMax(JsonUtil.getInt(config, "maxValue"));
		// Stars count levels within the current ten. For example, level 23 lights 3 stars, and
		// level 20 lights none unless it is the max level.
		int litStarCount = level % 10;
		j = 0;
		for (; j < starList.Count; j++)
		{
			// At max level, all ten stars are lit regardless of the remainder.
			if (level >= i)
			{
				starList[j].spriteName = "iconb_star";
			}
			else if (j < litStarCount)
			{
				starList[j].spriteName = "iconb_star";
			}
			else
			{
				starList[j].spriteName = "iconb_starbg";
			}
		}
		// Below max, the button and cost rows are shown and the cost is recomputed. At max, they
		// are hidden, the max-level label is shown, and the stat column shifts right because no
		// next-level column appears.
		if (level < i)
		{
			handleBtn.gameObject.SetActive(true);
			topLvlLabel.gameObject.SetActive(false);
			if (isUpgrade)
			{
				currProLb.transform.localPosition = new Vector3(-130f, -105f);
			}
			else
			{
				currProLb.transform.localPosition = new Vector3(-130f, -95f);
			}
			materialLabel.gameObject.SetActive(true);
			moneyLabel.gameObject.SetActive(true);
			autoUseBox.gameObject.SetActive(true);
			UpdateMaterial();
		}
		else
		{
			handleBtn.gameObject.SetActive(false);
			topLvlLabel.gameObject.SetActive(true);
			if (isUpgrade)
			{
				currProLb.transform.localPosition = new Vector3(-60f, -105f);
			}
			else
			{
				currProLb.transform.localPosition = new Vector3(-60f, -95f);
			}
			materialLabel.gameObject.SetActive(false);
			moneyLabel.gameObject.SetActive(false);
			autoUseBox.gameObject.SetActive(false);
			goldLabel.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Called when the star effect asset has loaded. It replaces any earlier effect and places the
	/// new one on the star just reached.
	/// </summary>
	private void LoadEffectComplete(LoadParam param)
	{
		if (starEffect != null)
		{
			Object.Destroy(starEffect.gameObject);
			starEffect = null;
		}
		// Points at the star just lit. Level 23 gives index 2, and level 20 gives -1, which wraps
		// to 9, the last star of the full row.
		int starIndex = level % 10 - 1;
		if (starIndex < 0)
		{
			starIndex = 9;
		}
		starEffect = (Object.Instantiate(param.assetbundle.Load("GUI_starMove", typeof(GameObject))) as GameObject);
		// The effect is parented to content first so it can take the star's local position.
		starEffect.transform.parent = content.transform;
		starEffect.transform.localScale = Vector3.one;
		starEffect.transform.localPosition = starList[starIndex].transform.localPosition;
		EffectUtil.resetShader(starEffect.transform, false, true);
		LoadManager.getInstance().removeResource(param.url);
		// Without a matching list cell, the effect stays on the star.
		if (cellObj == null)
		{
			return;
		}
		// After reparenting, the effect moves in the cell's local space to x 175.
		starEffect.transform.parent = cellObj.transform;
		iTween.MoveTo(starEffect.gameObject, iTween.Hash("position", new Vector3(175f, 0f, 0f), "time", MainWinUtil.flashShowTime, "islocal", true));
		// Destroys the effect shortly after the move finishes. The extra 0.2 seconds lets the
		// tween end first.
		Invoke("DestroyStar", MainWinUtil.flashShowTime + 0.2f);
	}

	/// <summary>
	/// Cancels any pending timer before destroying, so a second scheduled call cannot fire on a new
	/// effect.
	/// </summary>
	private void DestroyStar()
	{
		CancelInvoke("DestroyStar");
		if (starEffect != null)
		{
			Object.Destroy(starEffect.gameObject);
			starEffect = null;
		}
	}

	/// <summary>
	/// Resets and rebuilds costGold from the material and copper needed at the current level, then
	/// refreshes the three cost labels.
	/// </summary>
	public void UpdateMaterial()
	{
		costGold = 0;
		string materialName = JsonUtil.getInt(config, "material." + level + ".0").ToString();
		int materialCount = JsonUtil.getInt(config, "material." + level + ".1");
		int lackCount;
		// For a shortfall, the gold price per missing item is added. For example, needing 5 items
		// while owning 2, at price 10, adds 30.
		if (!ToolUtil.isEnoughMaterial(materialName, materialCount))
		{
			lackCount = materialCount - (int)PackListUtil.getInstance().getDragInfoVO(materialName, true).counts;
			costGold += PackListUtil.getInstance().getVoInBag(materialName, false).goldPrice * lackCount;
		}
		materialLabel.name = materialName;
		materialLabel.text = LanUtil.getValue(100505) + ToolUtil.makeMaterialString(materialName, materialCount, materialLabel, 2, true);
		// Adds the gold needed to cover any missing copper.
		costGold += PackListUtil.GetLackCopperGold(JsonUtil.getInt(config, "copper." + level));
		moneyLabel.setText(MoneyConfig.makeMoneyString(JsonUtil.getInt(config, "copper." + level), 1, true));
		goldLabel.setText(MoneyConfig.makeMoneyString(costGold, 3, true));
	}

	/// <summary>
	/// Slides the panel in or out along local x. Showing enables the click-catching collider.
	/// </summary>
	public void ShowPanel(bool show)
	{
		if (show)
		{
			gameObject.SetActive(true);
			bc.enabled = true;
			iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(830f, 0f, -100f), "time", MainWinUtil.flashShowTime, "islocal", true));
		}
		else
		{
			bc.enabled = false;
			proObj.gameObject.SetActive(true);
			// Clearing both stored star values keeps the next setData from replaying the star
			// animation.
			TalismanData.lastRankStar = -1;
			TalismanData.lastQualityStar = -1;
			// iTween calls SwithOutEnd by name on this object when the slide-out finishes.
			iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1275f, 0f, -100f), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
		}
	}

	/// <summary>
	/// Runs after the slide-out. It stops tweens, hides the panel and clears the checkbox for the
	/// next opening.
	/// </summary>
	private void SwithOutEnd()
	{
		if (gameObject == null)
		{
			return;
		}
		iTween.Stop(gameObject);
		gameObject.SetActive(false);
		autoUseBox.Selected = false;
	}

	/// <summary>
	/// Also destroys any star effect still alive and releases the background.
	/// </summary>
	public override void dispose()
	{
		base.dispose();
		if (starEffect != null)
		{
			Object.Destroy(starEffect.gameObject);
			starEffect = null;
		}
		if ((bool)bg)
		{
			bg.Clean();
			bg = null;
		}
	}
}
