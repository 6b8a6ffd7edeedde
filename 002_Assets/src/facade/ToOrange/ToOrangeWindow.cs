/*
 * Window for upgrading one equipped item to its next tier: it builds its widgets from the "13"
 * section of the intensify config and shows the current and next stats with the material and money
 * cost for the item picked in its PlayerEquipPanel. Nothing is shown until setEquipData sets
 * currEquip; updateMaterial returns early without it and the button stays hidden. The button sends
 * s_ToOrange through the facade, and rToOrange later plays a success effect and schedules
 * PlayEffectEnd, which clears the display and refreshes the panel. The ToOrangeMediator is
 * registered in OnStart and removed in destroy.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using AssemblyCSharp;

public class ToOrangeWindow : Window
{
	private ToOrangeMediator mediator;
	/// <summary>
	/// Static, so it is shared by every instance and outlives the window; initUI reassigns it on
	/// each build.
	/// </summary>
	public static Dictionary<string, object> objData;
	public PlayerEquipPanel equipPanel;
	private EquipVO currEquip;//当前装备
	private	EquipVO newEquip;//下一星级的装备
	private	Hashtable currData;

	private EquipImage currentEquip;
	private UILabel  currProText;
	private UILabel nextProText;
	private EquipImage nextEquip;
	private UILabel materialText;//升级道具数量
	private UILabel getMaterial;//获取道具
	private Button oneBtn;
	private CheckBox autoUseBox;
	private MoneyLabel moneyLabel;
	private MoneyLabel goldlabel;
	private UISprite bgSprite;
	private UISprite rightArrow;
	private bool isEnough = false;
	private string materialId;//升阶材料ID
	private UILabel label;
	/// <summary>
	/// Bind value the upgraded item will have: 1 by default, 0 when an unbound material is found,
	/// otherwise the current item's bind; recomputed by updateMaterial.
	/// </summary>
	private int resultBind = 1;
	private LuaButtonList buttonList;
	private UIEffect upGradeEffect;
	private UIEffect upgradeSuccessEffect;
	protected override void OnStart ()
	{
		isHaveModel = true;
		initUI ();
		mediator = new ToOrangeMediator (this);
		AppFacade.getInstance().RegisterMediator(mediator);
	}

	public override void destroy ()
	{
		if (equipPanel != null) {
			equipPanel.dispose();
			equipPanel = null;
		}

		RemoveEffect();
		// Removing the pending timer stops PlayEffectEnd from running against widgets that are
		// about to be destroyed.
		FrameTimerManager.getInstance().remove(PlayEffectEnd);
		LoadManager.UnloadUnusedAssets();
		AppFacade.getInstance().RemoveMediator (mediator.MediatorName);
		base.destroy ();
	}

	private void initUI ()
	{
		setSize(1000, 570);
		gameObject.name = "EquipToOrange";
		// With no intensify config nothing is built, and objData keeps whatever value it held
		// before.
		if (IntensifyConfig.getConfig () == null) {} else {
			objData = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "13") as Dictionary<string, object>;

			bgSprite = UICreate.createUISprite(imageContain.gameObject, "defaultBaseboard1", 350, -335, null); 
			bgSprite.SetDimensions(615, 470);
			bgSprite.name = "bgSprite";
			bgSprite.depth = 0; 


			rightArrow = UICreate.createUISprite(imageContain.gameObject, "rightArrow", 360, -185, null); 
			rightArrow.SetDimensions(105, 60);
			rightArrow.name = "rightArrow";
			rightArrow.depth = 1; 

			GameObject go = new GameObject();
			currentEquip = go.AddComponent<EquipImage>();
			go.name = "currentEquip";
			go.layer = content.layer;
			go.transform.parent = content.transform;
			currentEquip.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
			currentEquip.setLocation(190, -137, 0);
			currentEquip.cellType = PackConfig.cellClickType.DEFAULT;
			currentEquip.setPackImageDepth(3);
			currentEquip.showItemCount = false;

			label = UICreate.createLabel(content, LanUtil.getValue(100571), 150, -190, 100, 30, 20);
			label.depth = 3;
			label.name = "currentLabel";

			currProText = UICreate.createLabel(content, "", 0, 0, 100, 30, 20); 
			currProText.name = "currProText";
			currProText.spacingY = 5;
			currProText.pivot = UIWidget.Pivot.TopLeft; 
			currProText.transform.localPosition = new Vector3(150, -210); 
			currProText.depth = 2; 
						
			label = UICreate.createLabel(content, LanUtil.getValue(100572), 460, -190, 100, 30, 20);
			label.depth = 3;
			label.name = "nextLabel";

			nextProText = UICreate.createLabel(content, "", 0, 0, 100, 30, 20); 
			nextProText.name = "nextProText";
			nextProText.spacingY = 5;
			nextProText.alignment = NGUIText.Alignment.Left;
			nextProText.pivot = UIWidget.Pivot.TopLeft; 
			nextProText.transform.localPosition = new Vector3(460, -210); 
			nextProText.depth = 2; 

			go = new GameObject();
			nextEquip = go.AddComponent<EquipImage>();
		
			go.name = "nextEquip";
			go.layer = content.layer;
			go.transform.parent = content.transform;
			nextEquip.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
			nextEquip.setLocation(500, -137, 0);
			nextEquip.setPackImageDepth(3);
			nextEquip.cellType = PackConfig.cellClickType.DEFAULT;
			nextEquip.showItemCount = false;

			materialText = UICreate.createLabel(content, "", 0, 0, 100, 30, 20); 
			materialText.name = "materialText";
			materialText.fontSize = 22;
			materialText.pivot = UIWidget.Pivot.Center; 
			materialText.transform.localPosition = new Vector3(355f, -330f, 0); 
			// The material text, material link, money label and button start hidden and are shown
			// only once an item is chosen.
			materialText.gameObject.SetActive(false);

			getMaterial = UICreate.CreateUnderlineLabel(content, LanUtil.getValue(100574), 550, -490, OnTipsClick); 
			getMaterial.name = "getMaterial";
			getMaterial.depth = 3;
			getMaterial.gameObject.SetActive(false);

			moneyLabel = UICreate.createMoneyLabel(content, 1, 286.0f, -365.0f, -0.01f);
			moneyLabel.setDepth (1); 
			moneyLabel.gameObject.SetActive(false);

			oneBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
			oneBtn.setText(LanUtil.getValue("100520")); 
			oneBtn.name = "oneBtn";
			oneBtn.setSize(154, 56);
			oneBtn.setLocation(355, -430, -10);
			oneBtn.onClick = onOneBtnClick; 
			oneBtn.setDepth(2);
			oneBtn.gameObject.SetActive(false);

			autoUseBox = UICreate.createCheckBox(content, "checkbox", 0, 0);
			autoUseBox.name = "autoUseBox";
			autoUseBox.setLocation(85, -490, 0);
			autoUseBox.setText(LanUtil.getValue("108153"));
			autoUseBox.onStateChange = onBoxChange;
			
			goldlabel = UICreate.createMoneyLabel(content, 3, 380, -490.0f, -0.01f);
			goldlabel.setDepth (1); 
			goldlabel.gameObject.SetActive(false);

			go = new GameObject();
			buttonList = go.AddComponent<LuaButtonList>();
			go.name = "ButtonList";
			go.layer = content.layer;
			go.transform.parent = content.transform;
			buttonList.setType(4, "EquipToOrange", "ButtonSwitch");
			
			go = new GameObject();
			equipPanel = go.AddComponent<PlayerEquipPanel>();
			go.name = "PlayerequipPanel";
			equipPanel.showType = 3; 
			// Starts the panel at index 0 when some equipped item is eligible and at 1 when none
			// is.
			equipPanel.selectIndex = CheckIsHasCanHandle();
			// Static, so this sets the handling mode for every PlayerEquipPanel, not just this
			// one.
			PlayerEquipPanel.type = HandleType.ToOrange;
			go.transform.parent = content.transform;
			equipPanel.transform.localPosition = new Vector3 (680, -55, 0);
		}
	}

	private void onBoxChange(bool state)
	{
		// Reads the box's Selected flag rather than the state argument; the gold label is visible
		// only while auto-use is ticked.
		goldlabel.gameObject.SetActive(autoUseBox.Selected);
	}

	private int CheckIsHasCanHandle()
	{
		// Checks slots 1 to 12 in order and returns 0 at the first equipped item that can be
		// upgraded, or 1 if none can; empty slots are skipped.
		for(int i=1;i<=12;i++)
		{
			if(PlayerInfoUtil.equipList.ContainsKey(i))
			{
				if(PlayerEquipPanel.isCanToOrange(PlayerInfoUtil.equipList[i]))
				{
					return 0;
				}
			} 
		}
		return 1;
	}

	private void OnTipsClick(GameObject  go)
    {
    	// materialId comes from the last matching cost row in updateMaterial, so the tip describes
    	// the selected item's material.
    	string des = MoreUtil.getVoById(materialId).gainDes;
		TipsPanel.getInstance().ShowWindow(des, "", 170, 150, 22, 20, -40, true);
    }

	public void setEquipData(object body)
	{
		// An ineligible item only shows a notice and leaves the previous selection on screen.
		if(!PlayerEquipPanel.isCanToOrange(body as EquipVO))
		{
			OperateAlert.getInstance().show(LanUtil.getValue("100564"));
			return;
		}

		oneBtn.gameObject.SetActive(true);
		getMaterial.gameObject.SetActive(true);

		currEquip = body as EquipVO;
		// The next-tier id is the current numeric id plus 100, e.g. "31001" gives "31101".
		newEquip = MoreUtil.PackVo((long.Parse(currEquip.id) + 100).ToString()) as EquipVO;
		string currproStr = ""; 
		string nextproStr = ""; 
		// Only stats above zero on the current item get a line, and the next item's value goes on
		// the matching row so both columns align; [00ff00]...[-] is NGUI colour markup that turns
		// the new value green.
		if(currEquip.defence > 0)
		{
			currproStr += IntensifyUtil.switchProStringToName("defence") + "：" + currEquip.defence + "\n";
			nextproStr += IntensifyUtil.switchProStringToName("defence") + "：" + "[00ff00]" + newEquip.defence  + "[-]"+ "\n";
		}
		
		if(currEquip.hp > 0)
		{
			currproStr +=  IntensifyUtil.switchProStringToName("health") + "：" + currEquip.hp + "\n";
			nextproStr +=  IntensifyUtil.switchProStringToName("health") + "：" + "[00ff00]" + newEquip.hp  + "[-]"+ "\n";
		}
		if(currEquip.hit > 0)
		{
			currproStr += IntensifyUtil.switchProStringToName("hit") + "：" + currEquip.hit + "\n";
			nextproStr += IntensifyUtil.switchProStringToName("hit") + "：" + "[00ff00]" + newEquip.hit  + "[-]"+ "\n";
		}
		if(currEquip.dodge > 0)
		{
			currproStr += IntensifyUtil.switchProStringToName("dodge") + "：" + currEquip.dodge + "\n";
			nextproStr += IntensifyUtil.switchProStringToName("dodge") + "：" + "[00ff00]" + newEquip.dodge  + "[-]"+ "\n";
		}
		if(currEquip.crit > 0)
		{
			currproStr += IntensifyUtil.switchProStringToName("crit") + "：" + currEquip.crit + "\n";
			nextproStr += IntensifyUtil.switchProStringToName("crit") + "：" + "[00ff00]" + newEquip.crit  + "[-]"+ "\n";
		}
		if(currEquip.toughness > 0)
		{
			currproStr += IntensifyUtil.switchProStringToName("toughness") + "：" + currEquip.toughness + "\n";
			nextproStr += IntensifyUtil.switchProStringToName("toughness") + "：" + "[00ff00]" + newEquip.toughness  + "[-]"+ "\n";
		}

		currProText.text = currproStr;
		nextProText.text = nextproStr; 

		currentEquip.gameObject.SetActive(true);
		// Must run before bind is copied below, because it recomputes resultBind for this item.
		updateMaterial();
		this.currentEquip.Value = currEquip;
		// The preview carries over the intensify level, wash, jewels and super info from the
		// current item, with bind taken from resultBind.
		newEquip.intensifyLevel = currEquip.intensifyLevel; 
		newEquip.bind = resultBind;
		newEquip.washInfo = currEquip.washInfo;
		newEquip.jewel_list = currEquip.jewel_list;
		newEquip.superInfo = currEquip.superInfo;
		this.nextEquip.Value = newEquip;
	}
	
	
	public void updateMaterial()
	{
		if (currEquip == null) return;
		materialText.text = "";
		materialText.gameObject.SetActive(true);
		moneyLabel.gameObject.SetActive(true);
		// uprising_cost is a list of rows, each with an equip_lvl plus item and cost_money tables
		// indexed first by colour minus 4 and then by part minus 1.
		List<object> list = JsonUtil.getMiniObject( objData, "uprising_cost") as List<object>;

		// Reset before the search, so an item with no matching row keeps isEnough true, resultBind
		// 1 and cost 0.
		isEnough = true;
		resultBind = 1;
		
		materialText.text += LanUtil.getValue(100505);
		int colorIndex = currEquip.color;
		int cost = 0;
		for(int i = 0; i < list.Count; i++)
		{
			// Only the first row whose equip_lvl equals the item's use_lvl is used; the loop
			// breaks after it.
			if( JsonUtil.getInt(list, i + ".equip_lvl") == currEquip.use_lvl )
			{
				// Example: colour 5 and part 3 read path i.item.1.2; the resulting pair holds the
				// material id at index 0 and the needed count at index 1.
				List<object> itemList = JsonUtil.getMiniObject(list, i + ".item." + (colorIndex - 4) + "." + (currEquip.part - 1)) as List<object>;
				materialId = JsonUtil.getInt(itemList, "0" ).ToString();
				materialText.text += ToolUtil.makeMaterialString(materialId, JsonUtil.getInt(itemList, "1"), materialText, 2, true);
				
				cost = JsonUtil.getInt(list, i + ".cost_money." + (colorIndex - 4) + "." + (currEquip.part - 1));
				
				moneyLabel.setText(MoneyConfig.makeMoneyString( cost, 1, true));
				
				if(!ToolUtil.isEnoughMaterial(JsonUtil.getInt(itemList, "0" ).ToString (), JsonUtil.getInt(itemList, "1")))
					isEnough = false;
				
				// resultBind becomes 0 when IsHasUnBindMaterial reports an unbound copy of the
				// material, otherwise it takes the current item's bind.
				if(ToolUtil.IsHasUnBindMaterial(materialId))
					resultBind = 0;
				else
					resultBind = currEquip.bind;
				break;
			}
		}

		// Runs even when no row matched, in which case it passes a cost of 0.
		goldlabel.setText(MoneyConfig.makeMoneyString(PackListUtil.GetLackCopperGold(cost), 3, true));
	}

	private void onOneBtnClick (GameObject gameObject)
	{
		// Going from a current bind of 1 to a result of 0 asks for confirmation first, with
		// SendOneMsg as the confirm callback; every other case sends at once.
		if(currEquip.bind == 1 && resultBind == 0)
		{
			MyAlert.getInstance().showWindow(LanUtil.getValue("108151"), SendOneMsg, "", null, 0, false, 24, 450, 250, 480, true);
		}
		else
			SendOneMsg();
	}
	
	private void SendOneMsg()
	{
		currData = new Hashtable();
		currData.Add("id", currEquip.id);
		currData.Add("packType", currEquip.packType);
		currData.Add("index", currEquip.index);
		currData.Add("autoBuy", Convert.ToInt32(autoUseBox.Selected));
		AppFacade.getInstance().SendNotification("s_ToOrange", currData);
	}

	internal void rToOrange(long newId)
	{
		newEquip = MoreUtil.PackVo(newId.ToString()) as EquipVO;
		OperateAlert.getInstance().show(LanUtil.getValue("100565") + newEquip.name);

		// Clears any earlier effect first so only one success effect exists at a time.
		RemoveEffect();
		upgradeSuccessEffect = UICreate.createEffect(content, UrlManager.ModelPath("GUI_melverixJie", "effects/equipEffect"), 345, -140, 0);
		upgradeSuccessEffect.SetScale(0.9f);
		// Registers PlayEffectEnd with the frame timer using 65 and 1; destroy removes the same
		// callback.
		FrameTimerManager.getInstance().add(65, 1, PlayEffectEnd);
	}

	private void PlayEffectEnd()
	{
		if (currentEquip != null ) currentEquip.Value = null;
		if (nextEquip != null ) nextEquip.Value = null;
		// With currEquip cleared, the updateMaterial call below returns at once and the button
		// stays hidden until a new item is chosen.
		currEquip = null;
		materialText.gameObject.SetActive(false);
		getMaterial.gameObject.SetActive(false);
		moneyLabel.gameObject.SetActive(false);
		oneBtn.gameObject.SetActive(false);
		currProText.text = "";
		nextProText.text = "";

		// selectCell is static on PlayerEquipBase, so the highlighted cell is deselected and
		// dropped for every panel.
		if (PlayerEquipBase.selectCell != null) {
			PlayerEquipBase.selectCell.selected(false);
			PlayerEquipBase.selectCell = null;
		}
		
		updateMaterial();
		equipPanel.RefreshData();

		RemoveEffect();
	}

	private void RemoveEffect()
	{
		// Each effect is destroyed and then nulled, so calling this twice, as PlayEffectEnd and
		// destroy may, is harmless.
		if (upGradeEffect != null) {
			GameObject.Destroy(upGradeEffect.gameObject);
			upGradeEffect = null;
		}
		if (upgradeSuccessEffect != null) {
			GameObject.Destroy(upgradeSuccessEffect.gameObject);
			upgradeSuccessEffect = null;
		}
	}
}
