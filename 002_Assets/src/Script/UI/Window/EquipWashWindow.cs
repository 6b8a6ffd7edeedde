/*
 * Drives an equipment washing screen, where the attribute values of an equipped item are rerolled
 * and chosen attributes can be locked. OnStart reads the EquipWash and AttributeName configs,
 * registers an EquipWashMediator and loads the Intensify atlas; initUI then builds the layout and
 * a list of equipment slots, and Choicefirst clicks the first slot. InitData redraws the attribute
 * rows from the static EquipWashData for the selected cell. Checkbox clicks change the shared
 * locked-name list, which sets the material and gem cost, and the wash button sends "sEquipWash".
 * A second path (setEquipData, rWashEquip, rWashSave, updateMaterial, refreshLock) handles luck,
 * pending results, lock buttons and the batch wash window.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Proto;
using MiniJSON;
using UnityEngine;
using System.Linq;
using msg;
using ProtoBuf;
using AssemblyCSharp;

public class EquipWashWindow : Window {
	
	/// <summary>
	/// Registered in OnStart and removed by MediatorName in destroy.
	/// </summary>
	private EquipWashMediator mediator;
	/// <summary>
	/// Read by updateMaterial under "cost_item.N" and "cost_lock"; nothing in this class assigns
	/// it.
	/// </summary>
	private Dictionary<string,object> objData;

	public PlayerEquipPanel equipPanel;
	
	private UISprite bgSprite;
	private EquipImage currentEquip;
	private UISprite rightArrow;
	
	/// <summary>
	/// Luck progress, shown as "value/EquipWashConfig.batchValue" by setEquipData and rWashEquip.
	/// </summary>
	private ProgressBar expBar;
	private UILabel materialLabel;
	
	private CheckBox autoUseBox;
	private UILabel getMaterial;		//获得材料


	private UILabel ruleLabel;
	
	private GameObject washProObj;
	private List<UILabel> washProList;
	
	private GameObject currProObj;
	private List<UILabel> currProList;

	private Button washBtn;
	private Button saveBtn;
	private Button volumeWashBtn;//批量洗炼
	
	private MoneyLabel moneylabel;
	
	private GameObject lockObj;
	/// <summary>
	/// Lock buttons, one per attribute slot; refreshLock copies EquipWashConfig.lockStatus[i] into
	/// entry i.
	/// </summary>
	private List<CustomInlayButton> lockArr;
	
	private CustomInlayButton lockbtn;
	
	private LuaButtonList buttonList;
	private EquipVO currentVo;
	private Hashtable currData;
	/// <summary>
	/// Saved polish attributes for the current equipment; checkPurple and the batch window compare
	/// results against it.
	/// </summary>
	private Proto.ProtoEquipPolishStruct currPro;
	/// <summary>
	/// Latest unsaved wash result; rWashSave sets it back to null once the result is saved.
	/// </summary>
	private Proto.ProtoEquipPolishStruct washPro;
	/// <summary>
	/// 1-based numbers of the locked slots, rebuilt by refreshLock; its Count sets the
	/// lock-material amount in updateMaterial.
	/// </summary>
	private List<int> lockList = new List<int>();
	/// <summary>
	/// Becomes true once luck reaches EquipWashConfig.batchValue; switches the wash button text and
	/// is sent as 0/1 in SendWashMsg.
	/// </summary>
	private bool is_special = false;
	private bool isEnough = false;
	/// <summary>
	/// Combined with OR with the auto-use checkbox to form "is_auto_buy" in SendWashMsg.
	/// </summary>
	private bool isClickNoMore = false;
	private string materialId1;
	private string materialId2;
	
	private UIEffect specialEffect;

    private UITexture itemPackBg;
    private UITexture packBg;
    
    public EquipWashWindow() {

    }


	protected GameObject LeftPanel;
	protected GameObject RightPanel;


	DragList dragList;
	List<string> DontWashlist;
	UILabel Tishitxt;
	ToolImage icon;
	ToolImage materialicon;
	UILabel Scoretxt;
	GameObject atrlist;
	CheckBox isusedGem;
	UILabel freetxt;
	Button WashBtn;
	/// <summary>
	/// AttributeName config keyed by attribute name, read through "&lt;name&gt;.name" and
	/// "&lt;name&gt;.isPercentage".
	/// </summary>
	Dictionary<string, object> AttributeNameData;
	/// <summary>
	/// EquipWash config, read as "Washmaterial", "Wash.&lt;lockCount&gt;.Washmaterialnum",
	/// "Wash.&lt;lockCount&gt;.WashGem" and "OpenPrice.&lt;slot&gt;".
	/// </summary>
	Dictionary<string, object> EquipWash;
	/// <summary>
	/// Names of the locked attributes. InitData assigns EquipWashData.lockattr to it and
	/// OnCheckBoxClick writes it back, so both refer to one list.
	/// </summary>
	List<string> lockattr;
	/// <summary>
	/// Material count and gem count for one wash at the current number of locks.
	/// </summary>
	int needwpnum;
	int needGemnum;
	/// <summary>
	/// Checkboxes for the open attribute rows, rebuilt on each InitData that reaches the
	/// unlocked-equipment branch.
	/// </summary>
	List<CheckBox> AttributeCheckBox;
	ToolVO needwp;
	UIAtlasImage Lockicon1;
	UIAtlasImage Lockicon2;
	UIEffect UIEffect1;
	UIEffect UIEffect2;
	/// <summary>
	/// Four row backgrounds and four row texts, indexed 0 to 3 for attribute slots 1 to 4.
	/// </summary>
	List<UISprite> listdi;
	List<UILabel> listmes;
	/// <summary>
	/// Number of attribute slots that exist in the selected equipment's wash list; at least one of
	/// them must stay unlocked.
	/// </summary>
	uint nowcanwashnum = 0;
	/// <summary>
	/// oldscore, oldindex and isfrist let InitData show the score change between two refreshes of
	/// the same equipment.
	/// </summary>
	int oldscore = 0;
	UISprite jiantou;
	UILabel upscoretxt;
	bool isfrist = false;
	UIAtlas IntensifyAtlas;
	int oldindex;
	private int itemRest;
	private int itemCost;
	/// <summary>
	/// Hex colours picked by washdata.color - 1, so a colour must be 1 to 5; any other value is
	/// outside the array.
	/// </summary>
	string[] indexcolorlist = new string[]{"828282","3c646e","911eff","82460a","007819"};
	/// <summary>
	/// The config and needwp are read before initUI runs. initUI only runs after the atlas load
	/// finishes, so the widget fields stay null until then.
	/// </summary>
	protected override void OnStart()
	{
		isfrist = false;
		AttributeNameData = ConfigManager.getInstance ().getMiniJson ("AttributeName") as Dictionary<string,object>;
		EquipWash = ConfigManager.getInstance ().getMiniJson ("EquipWash") as Dictionary<string,object>;
		// needwp is the washing material item, built from the id under "Washmaterial"; click
		// checks and material icons look it up in the bag by needwp.id.
		needwp = MoreUtil.PackVo (JsonUtil.getString (EquipWash, "Washmaterial"));

		mediator = new EquipWashMediator (this);
		AppFacade.getInstance ().RegisterMediator (mediator);

		washProList = new List<UILabel> ();
		currProList = new List<UILabel> ();
		lockArr = new List<CustomInlayButton> ();
		lockattr = new List<string> ();
		nowcanwashnum = 0;
		// Removes every "?" from the atlas path before loading, and passes initUI as the
		// completion callback.
		LoadManager.getInstance ().LoadModuleResource (UrlManager.ModuleAtlasPath ("Intensify").Replace("?",""),initUI,null,null,null,2);
	}

	/// <summary>
	/// Builds every widget once. It receives the loaded atlas, which is used for the Intensify
	/// sprites.
	/// </summary>
	void initUI (LoadParam  param){
		IntensifyAtlas = param.uiatlas;
		setSize (1000, 540);
		
		// Tab button list parented under content, on content's layer.
		GameObject buttonListObj = new GameObject ();
		buttonList = buttonListObj.AddComponent<LuaButtonList> ();
		buttonListObj.name = "ButtonList";
		buttonListObj.layer = content.layer;
		buttonListObj.transform.parent=content.transform;
		buttonList.setType(4, "equipwash", "ButtonSwitch");

		// LeftPanel holds the static backgrounds and row labels; RightPanel holds the widgets that
		// InitData changes.
		LeftPanel = UICreate.createGameObject (content, 0, 0, 0);
		LeftPanel.name = "LeftPanel";
		RightPanel = UICreate.createGameObject (content, 0, 0, 0);
		RightPanel.name = "RightPanel";

	
		
		UISprite board = UICreate.createUISprite (LeftPanel, "board2", 500, -230);
		board.SetDimensions (952, 432);
		UISprite divider = UICreate.createUISprite (LeftPanel, "window_jiange", 368, -228);
		divider.SetDimensions (40, 428);
		divider.transform.localEulerAngles = new Vector3 (0, 0, 180);
		UISprite zuobian = UICreate.createUISprite (LeftPanel, "qh_bg1", 661, -229, null, IntensifyAtlas);
		zuobian.SetDimensions (628, 430);
		UISprite ynaobao = UICreate.createUISprite (LeftPanel, "qh_bg3", 497, -168, null, IntensifyAtlas);
		ynaobao.SetDimensions (295, 303);
		UISprite youbian = UICreate.createUISprite (LeftPanel, "board1", 661, -420);
		youbian.SetDimensions (628, 52);
		youbian.depth = zuobian.depth+1;
		// Score-change arrow. InitData hides it and turns it up or down when the score of the same
		// equipment changes.
		jiantou = UICreate.createUISprite (RightPanel, "up_arrow",880,-65);
		jiantou.SetDimensions (21, 22);
		jiantou.depth = getParentDepth() + 1;
		upscoretxt = UICreate.createLabelType (RightPanel, "",101020, 893, -66);
		upscoretxt.pivot = UIWidget.Pivot.Left;
		
		// Horizontal scrolling list of EquipWashCell entries, 104 by 280 each, with no scroll bar.
		dragList = new DragList(content, new Vector4( 0, -161, 306, 420 ), DragList.Horizontal, "dragList");
		dragList.setCell<EquipWashCell>(104, 280, 1, 1, 0f, 0);
		dragList.setLocation( 186, -77 ,0);
		dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
		dragList.setBarVisible( false );
		dragList.dragable( true );
		int depth = getParentDepth() + 1;
		dragList.depth=depth;
		Dictionary<int, EquipVO> equipList = PlayerData.getInstance().data.equipList;
		List<object> dataarray= new List<object>();
		// Collects the equipped slot keys as strings and skips the cuff, wing and foot parts.
		foreach(int key in equipList.Keys) {
			if ((key != ToolUtil.PART_CUFF) && (key != ToolUtil.PART_WING) && (key != ToolUtil.PART_FOOT))
			{
				dataarray.Add (key.ToString());
			}
		}
		// Equipped slots go first, ordered by LevelSort so the highest wash-open level comes
		// first.
		dataarray.Sort (LevelSort);
		// Then any slot number from 1 to 10 that is still missing is appended in numeric order, so
		// all ten appear. For example, with 2 and 5 equipped, 1, 3, 4, 6 … 10 follow them.
		for (int i = 1; i<=10; i++) {

			if (!dataarray.Contains(i.ToString() ))
				dataarray.Add(i.ToString());
		}
		dragList.setListData (dataarray);


		// Hint text, shown when no equipment is selected or the player's level is below the slot's
		// open level.
		Tishitxt = UICreate.createLabelType (RightPanel, LanUtil.getValue( 310324), 107022, 790, -200);
		Tishitxt.effectStyle=UILabel.Effect.None;
		icon = UICreate.createGameObject (RightPanel, 487, -144).AddComponent<ToolImage>();
		icon.setPackImageDepth (getParentDepth () + 1);
		icon.cellType = PackConfig.cellClickType.DEFAULT;
		icon.showItemCount = false;

		UISprite materialBg = UICreate.createUISprite (RightPanel, "qh_bg6", 490, -321, null, IntensifyAtlas);
		materialBg.SetDimensions (128, 129);
		materialBg.depth = getParentDepth();
		materialicon = UICreate.createGameObject (RightPanel, 490, -321).AddComponent<ToolImage>();
		materialicon.setPackImageDepth (getParentDepth () + 1);
		// GETURL click type, so clicking the material icon opens the ways to obtain it.
		materialicon.cellType = PackConfig.cellClickType.GETURL;

		Scoretxt=UICreate.createLabelType (RightPanel, "", 101028, 670, -66);
		Scoretxt.pivot = UIWidget.Pivot.Left;
		atrlist = UICreate.createGameObject (RightPanel, 0, 0);
		isusedGem=UICreate.createCheckBox(RightPanel,"",379,-422);
		isusedGem.setLabelEffect (UILabel.Effect.None);
		isusedGem.fontSize = 20;
		// Starts as "3/3" from a format string; InitData replaces it with the real free-wash
		// counts.
		freetxt=UICreate.createLabelType (RightPanel, string.Format(LanUtil.getValue (310325),3,3), 101024, 200, -482);
		freetxt.effectStyle=UILabel.Effect.None;
		WashBtn=UICreate.createButton (content, LanUtil.getValue(LanUtil.getValue (310326)), 898, -481,155,50,28);
		WashBtn.name="WashBtn";
		WashBtn.setDepth(2);
		WashBtn.onClick = onClickHandler;
		WashBtn.styleName = "ButtonOrange";
		WashBtn.effectStyle(UILabel.Effect.None,Color.white);
		// Start-up costs for zero locks ("Wash.0"). InitData and OnCheckBoxClick read them again
		// for the current lock count.
		needwpnum=JsonUtil.getInt(EquipWash,"Wash.0.Washmaterialnum");
		needGemnum=JsonUtil.getInt(EquipWash,"Wash.0.WashGem");
		isusedGem.setText(string.Format( LanUtil.getValue( 310327), needGemnum));
		UICreate.createUISprite (RightPanel, "yiwen", 45, -482,onYiwenClick);
		// Runs Choicefirst 0.2 s later through Invoke. That method reads cellList[0], so the list
		// needs at least one cell by then.
		Invoke ("Choicefirst", 0.2f);
		listdi = new List<UISprite> ();
		// Rows step 60 units down from y = -130 (-130, -190, -250, -310), matching the checkbox
		// and label rows that InitData creates.
		for (int i =1; i<=4; i++) {
		UISprite quxian = UICreate.createUISprite (LeftPanel, "iconx_kuang", 740, -130-(i-1)*60);
		quxian.name=i+"";
		quxian.depth=1;
		quxian.SetDimensions (250, 34);
		listdi.Add (quxian);
		}
		listmes = new List<UILabel>();
		for (int i =0; i<4; i++) {
			UILabel  xilianshuoming = UICreate.createLabelType (LeftPanel, "", 101017, 0, 0);
			xilianshuoming.pivot = UIWidget.Pivot.Left;
			xilianshuoming.transform.localPosition=new Vector3(622,-130-i*60);
			xilianshuoming.depth=5;
			listmes.Add(xilianshuoming);
			
		}
		


	}
	/// <summary>
	/// Sort comparer that returns 1 when a's xilianopenlv is lower, which gives descending order.
	/// For example, a = 30 and b = 20 returns -1, so a comes before b. Equal levels return 0, and
	/// List.Sort does not keep their order.
	/// </summary>
	int LevelSort(object a,object b){
		RedPointEquip equipA= RedPointDataManager.GetInstance().GetEquipdatabyindex(int.Parse(a.ToString()));
		RedPointEquip equipB= RedPointDataManager.GetInstance().GetEquipdatabyindex(int.Parse(b.ToString()));
		if (equipA.xilianopenlv < equipB.xilianopenlv) {
			return 1;		
		} else if (equipA.xilianopenlv == equipB.xilianopenlv) {
			return 0;		
		} else {
			return -1;		
		}
	}
	/// <summary>
	/// Calls the first cell's onAllClick with its own GameObject, as if the player had clicked it.
	/// </summary>
	void Choicefirst(){
		dragList.getTileList.cellList [0].gameObject.GetComponent<EquipWashCell> ().onAllClick (dragList.getTileList.cellList [0].gameObject);


	}
	/// <summary>
	/// Checks three things in order: an equipment is selected, the player's level reaches the
	/// slot's openLvl, and there are enough materials or a free wash left. The first failed check
	/// shows a message or the material detail and stops. Only then is the request sent.
	/// </summary>
	void onClickHandler(GameObject go){

		if (EquipWashData.NowEquipWashCell.Equipdata == null) {
			FloatTextControl.addCenterMulti( LanUtil.getValue( LanUtil.getValue (310328)));
			return;
		}
		if (PlayerData.getInstance().data.level < EquipWashData.EquipWashlist [EquipWashData.NowEquipWashCell.Equipdata.index].openLvl) {
			FloatTextControl.addCenterMulti( LanUtil.getValue( LanUtil.getValue (310329) + EquipWashData.EquipWashlist [EquipWashData.NowEquipWashCell.Equipdata.index].openLvl + LanUtil.getValue (310330)));
			return;
		}
		PackInfoVO voInBag= PackListUtil.getInstance().getDragInfoVO (needwp.id,true);
		// Missing materials only block the wash when there are no free washes. For example, with
		// needwpnum 4 and 2 in the bag, one free wash lets it go on, while zero free washes opens
		// the material detail.
		if (voInBag.counts   < needwpnum && EquipWashData.xilianlist.freeCount == 0) {
			ItemDetailUtil.openDetail (PackConfig.cellClickType.GETURL, needwp);
			return;
		}
	
		msg.EquipXilian request=new msg.EquipXilian();
		// useDiamond is 1 when the gem checkbox is selected and 0 otherwise.
		if (isusedGem.Selected) {
			request.useDiamond=1;
		} else {
			request.useDiamond=0;
		}
		request.number=(UInt32)EquipWashData.NowEquipWashCell.Equipdata.index;
		// The locked names are sent as a JSON string array, such as ["hp","attack"].
		request.iMsg=MiniJSON.Json.Serialize (lockattr.ToArray());
		AppFacade.getInstance().SendNotification("sEquipWash",request);
	}


	/// <summary>
	/// Redraws the right panel for EquipWashData.NowEquipWashCell. Old row widgets are destroyed,
	/// then the screen shows one of three states: no equipment, level too low, or the full
	/// attribute rows. In every case it ends by pushing the free count to the red-point data and
	/// refreshing each cell's red mark.
	/// </summary>
	public void InitData(){

				if (EquipWashData.NowEquipWashCell != null) {
					EquipWashData.NowEquipWashCell.updatedata ();
			jiantou.gameObject.SetActive (false);
			upscoretxt.text="";
			// Destroy in Unity runs later, at the end of the frame, so childCount does not change
			// while this loop runs.
			for (int i=0; i<atrlist.transform.childCount; i++) {
					GameObject.Destroy (atrlist.transform.GetChild (i).gameObject);	
				} 
				for (int i=0; i<listdi.Count; i++) {
					listdi[i].gameObject.SetActive (true);	
					listmes[i].text="";
				} 
				if (EquipWashData.NowEquipWashCell.Equipdata != null) {
					
					EquipPartWashVO EquipWashdata = EquipWashData.EquipWashlist [EquipWashData.NowEquipWashCell.Equipdata.index];
							// The level gate hides the score, the icons and the row backgrounds,
							// and returns early with the required level in the hint.
							if (PlayerData.getInstance().data.level < EquipWashData.EquipWashlist [EquipWashData.NowEquipWashCell.Equipdata.index].openLvl) {
								Tishitxt.gameObject.SetActive (true);
								Scoretxt.gameObject.SetActive (false);
								icon.Value = null;
								materialicon.Value = null;
								for (int i=0; i<listdi.Count; i++) {
									listdi[i].gameObject.SetActive (false);	
								} 
								Tishitxt.text = LanUtil.getValue (310331) + EquipWashData.EquipWashlist [EquipWashData.NowEquipWashCell.Equipdata.index].openLvl+LanUtil.getValue(310318);
								return;
							} else {
								// Takes the shared locked list. From here on, changes to lockattr
								// also change EquipWashData.lockattr.
								lockattr = EquipWashData.lockattr;
								AttributeCheckBox = new List<CheckBox> ();
								Tishitxt.gameObject.SetActive (false);
								Scoretxt.gameObject.SetActive (true);
								icon.Value = EquipWashData.NowEquipWashCell.Equipdata;
								materialicon.Value = PackListUtil.getInstance().getVoInBag(needwp.id, false);
								materialicon.SetNeedCount(materialicon.Value.counts, 4);
								nowcanwashnum = 0;
								// Goes through slots 1 to count. A slot found in the dictionary
								// gets a checkbox and a value text; a slot that is not found gets
								// the 310334 placeholder label. count must be at most 4 because
								// listmes has four entries.
								for (int i = 1; i <= EquipWashdata.count; i++) {
									if (EquipWashdata.EquipWashlist.ContainsKey (i)) {
										nowcanwashnum++;
											
										CheckBox checkbox  = UICreate.createCheckBox (atrlist, LanUtil.getValue (310332), 892, -130 - (i - 1) * 60);
										checkbox.onClick += OnCheckBoxClick;
										// The checkbox is named after the attribute, and
										// OnCheckBoxClick uses that name as its key.
										checkbox.name = EquipWashdata.EquipWashlist [i].attribute_name;
										checkbox.fontSize = 18;
										checkbox.isLabelLeft = true;
										AttributeCheckBox.Add (checkbox);
										
										EquipWashVO washdata = EquipWashdata.EquipWashlist [i];
										// Makes lockattr match the server's islock flags, with no
										// duplicate names.
										if (washdata.islock == true) {
										if(!lockattr.Contains(checkbox.name))
											lockattr.Add (checkbox.name);
										} else {
											if(lockattr.Contains(checkbox.name))
												lockattr.Remove(checkbox.name);
										}
										string colorname= indexcolorlist[washdata.color-1];
										string displayname=JsonUtil.getString(AttributeNameData,washdata.attribute_name+".name");
										string value;
										
										// Percentage attributes are multiplied by 100 and shown
										// with one decimal: 0.125 shows as "12.5%" with its range.
										// attackSpeed uses one decimal with no scaling. Other
										// attributes are rounded to whole numbers with group
										// separators, so 1234.6 shows as "1,235".
										if (JsonUtil.getString(AttributeNameData,washdata.attribute_name+".isPercentage")=="true") {
											 value = string.Format ("[{0}]{1}+{2}%[-]  [007819]({3}%-{4}%)",colorname,displayname,string.Format("{0:N1}",washdata.currPro*100),string.Format("{0:N1}",washdata.minPro*100),string.Format("{0:N1}",washdata.maxPro*100));
											checkbox.setText("");
											listmes[i-1].text=value;
										} else {
											if (washdata.attribute_name=="attackSpeed") {
												value = string.Format ("[{0}]{1}+{2}[-] [007819]({3}-{4})",colorname,displayname,string.Format("{0:N1}",washdata.currPro),string.Format("{0:N1}",washdata.minPro),string.Format("{0:N1}",washdata.maxPro));
											} else {
												value = string.Format ("[{0}]{1}+{2}[-]  [007819]({3}-{4})",colorname,displayname,string.Format("{0:N0}",washdata.currPro),string.Format("{0:N0}",washdata.minPro),string.Format("{0:N0}",washdata.maxPro));
											}				
											checkbox.setText("");
											listmes[i-1].text=value;
										}

		// Label next to each row's checkbox at x = 930.
		UICreate.createLabelType (atrlist, LanUtil.getValue (310333), 107020, 930, -130 - (i - 1) * 60);
									} else {
										
										UICreate.createLabelType (atrlist, "", 108020, 685, -130 - (i - 1) * 60).text=LanUtil.getValue (310334);
									}
								}

							// Slots from count+1 up to 4 are not open yet. Each gets a level hint
							// and an open button named with its slot number, which onOpenWashClick
							// reads.
							for (int i=(int)EquipWashdata.count+1; i<=4; i++) {

								UILabel needlevelbtn = UICreate.createLabelType(atrlist,string.Format(LanUtil.getValue (310335),i), 101020, 725, -130 - (i - 1) * 60);
								needlevelbtn.effectStyle=UILabel.Effect.None;
								Button kaiqibtn = UICreate.createButton (atrlist,LanUtil.getValue (LanUtil.getValue (310318)), 910, -130 - (i - 1) * 60, 154, 56,28);
								kaiqibtn.styleName = "ButtonOrange";
								kaiqibtn.name = i + "";
								kaiqibtn.setSize( 72, 40 );
								kaiqibtn.setDepth( 3 );
								kaiqibtn.onClick = onOpenWashClick;
								kaiqibtn.effectStyle(UILabel.Effect.None,Color.white);
								kaiqibtn.FontSize=22;
							}
							// Locked boxes are shown checked. When all open slots but one are
							// locked, the unlocked boxes are greyed; for example, with 3 open
							// slots and 2 locks, the last free box is greyed.
							foreach (CheckBox cbox in AttributeCheckBox) {
								if (lockattr.Contains (cbox.name)) {
									cbox.Selected = true;
									cbox.SetGray (false);
								} else {
									if (lockattr.Count == nowcanwashnum - 1) {
									cbox.SetGray (true);
									}
								} 
							}
							
							// Costs depend on the number of locks; two locks reads
							// "Wash.2.Washmaterialnum" and "Wash.2.WashGem".
							needwpnum = JsonUtil.getInt (EquipWash, "Wash." + lockattr.Count + ".Washmaterialnum");
							needGemnum = JsonUtil.getInt (EquipWash, "Wash." + lockattr.Count + ".WashGem");
							materialicon.SetNeedCount(materialicon.Value.counts, needwpnum);
							isusedGem.setText(string.Format( LanUtil.getValue( 310327), needGemnum));
							int score=0;
							// The first refresh only records the index. Later refreshes of the
							// same index show the change: old 1500 and new 1620 gives a green up
							// arrow with 120, and a drop of 30 gives a red arrow turned 180° with
							// -30. A change of 0 hides both. A different index is only recorded.
							if(!isfrist){
								isfrist=true;
								oldindex=EquipWashData.NowEquipWashCell.Equipdata.index;

							}else if(oldindex==EquipWashData.NowEquipWashCell.Equipdata.index){

									score=(int)EquipWashdata.score - oldscore;
								if(score > 0){
									jiantou.spriteName="up_arrow";
									jiantou.transform.eulerAngles=new Vector3(0,0,0);
									upscoretxt.text=" [007819]"+score;							
								}
								else {	
									jiantou.spriteName="hint_arrow";	
									jiantou.transform.eulerAngles=new Vector3(0,0,-180);
									upscoretxt.text=" [e61e1e]"+score;
								}
								jiantou.gameObject.SetActive (score != 0);
								upscoretxt.gameObject.SetActive (score != 0);
							}else{
								oldindex=EquipWashData.NowEquipWashCell.Equipdata.index;
							}
							// Always updated, so the next refresh is compared with this score.
							oldscore=(int)EquipWashdata.score;
							Scoretxt.text = string.Format(LanUtil.getValue( 310336), EquipWashdata.score);
								string freecolor="";
								// The free count turns red at zero; otherwise it uses the 3c646e
								// colour.
								if(EquipWashData.xilianlist.freeCount==0){
									freecolor="e61e1e";
								}else{
									freecolor="3c646e";
								}
								freetxt.text=string.Format(LanUtil.getValue (310337),freecolor,EquipWashData.xilianlist.freeCount,EquipWashData.xilianlist.freeMaxCount);
								isusedGem.gameObject.SetActive(true);
					
					}
				} else {
					// No equipment in the selected cell: the hint is shown and the score, gem
					// option, icons and row backgrounds are hidden.
					Tishitxt.gameObject.SetActive (true);
					Scoretxt.gameObject.SetActive (false);
					isusedGem.gameObject.SetActive(false);
					icon.Value = null;
					materialicon.Value = null;
					for (int i=0; i<listdi.Count; i++) {
						listdi[i].gameObject.SetActive (false);	
					} 
				
				}

		}
		// Runs whether or not a cell is selected, so red marks follow the latest free-wash count.
		if (EquipWashData.xilianlist != null) {
			RedPointDataManager.GetInstance().SetEquipdataFreecount(EquipWashData.xilianlist.freeCount);		
		}
		for (int i=0; i<dragList.getTileList.cellList.Count; i++) {
			dragList.getTileList.cellList [i].GetComponent<EquipWashCell>().checkred();
		}
	}



	/// <summary>
	/// go.name holds the slot number set in InitData. It picks "OpenPrice.&lt;slot&gt;" for the
	/// confirmation text, and confirming runs callback.
	/// </summary>
	private void onOpenWashClick(GameObject go)
	{


		MyAlert.getInstance ().showWindow (LanUtil.getValue( string.Format (LanUtil.getValue("282034"), JsonUtil.getString (EquipWash, "OpenPrice." + go.name))),callback, "", null,0,false,24,400,250,getParentDepth()+1,true);
	}
	/// <summary>
	/// Shows the rules text; closing it calls onDestoyMyAlert, which destroys the alert.
	/// </summary>
	void onYiwenClick(GameObject go){
		MyAlert.getInstance ().showWindow (LanUtil.getValue (310338),onDestoyMyAlert, "", null,0,false,24,400,250,getParentDepth()+1,true);
	}
	void onDestoyMyAlert(){
		MyAlert.getInstance().destroy ();
		
	}
	/// <summary>
	/// Sends "sOpenwash" with the selected equipment's slot index; nothing is sent when no
	/// equipment is selected.
	/// </summary>
	private void callback()
	{
		if (EquipWashData.NowEquipWashCell.Equipdata != null) {
					AppFacade.getInstance ().SendNotification("sOpenwash",EquipWashData.NowEquipWashCell.Equipdata.index);
				}
	}
	/// <summary>
	/// Sends the new check state, the attribute name and the slot index to the server. It then
	/// copies the state into the cached wash data and lockattr, regreys the boxes and reads the
	/// costs again for the new lock count.
	/// </summary>
	void OnCheckBoxClick (GameObject go)
	{
		
		CheckBox checkbox=go.GetComponent<CheckBox>();
		msg.UpdateXilianCheck check=new msg.UpdateXilianCheck();
		check.check=checkbox.Selected;
		check.name=go.name;
		check.number=(UInt32)EquipWashData.NowEquipWashCell.Equipdata.index;

		AppFacade.getInstance().SendNotification("SupdateXilianCheck",check);
		EquipPartWashVO washvo=EquipWashData.EquipWashlist [EquipWashData.NowEquipWashCell.Equipdata.index];
		// Reads dictionary keys 1 through Count and sets islock on the entry whose attribute_name
		// matches the clicked box.
		for (int i =1; i<=washvo.EquipWashlist.Count; i++) {
			EquipWashVO wash=washvo.EquipWashlist[i];
			if(wash.attribute_name ==go.name){
				wash.islock=checkbox.Selected;
			}
		}
		EquipWashData.EquipWashlist [EquipWashData.NowEquipWashCell.Equipdata.index] = washvo;
		if (checkbox.Selected) {
			lockattr.Add (go.name);
		} else {
			lockattr.Remove (go.name);				
		}
		// Greys every unlocked box once the locks reach nowcanwashnum - 1. For example, with 4
		// open slots, locking a third box greys the last one, and unlocking any box brings the
		// count down to 2, which enables them all.
		if (lockattr.Count >= nowcanwashnum - 1) {
					
			foreach (CheckBox cbox in AttributeCheckBox) {
				if (!lockattr.Contains (cbox.name)) {
					cbox.SetGray(true);
				} 
			}
		} else {
			foreach (CheckBox cbox in AttributeCheckBox) {
				cbox.SetGray(false);
			} 
		}
		// Writes the list back so InitData and destroy see the same locks.
		EquipWashData.lockattr = lockattr;
		needwpnum=JsonUtil.getInt(EquipWash,"Wash."+lockattr.Count+".Washmaterialnum");
		needGemnum=JsonUtil.getInt(EquipWash,"Wash."+lockattr.Count+".WashGem");
		materialicon.SetNeedCount(materialicon.Value.counts, needwpnum);
		isusedGem.setText(string.Format( LanUtil.getValue( 310339), needGemnum));
		
	}		
	/// <summary>
	/// Destroys any earlier effects first so repeated washes do not pile them up, then plays the
	/// second effect 0.1 s after the first through Invoke by method name.
	/// </summary>
	public void PlayEffe(){
		
		if (UIEffect1 != null) {
			GameObject.Destroy(UIEffect1.gameObject);
		}
		if (UIEffect2 != null) {
			GameObject.Destroy(UIEffect2.gameObject);
		}
		UIEffect1 = UICreate.createEffect (content, UrlManager.ModelPath ("GUI_TYbaoza","effects/mainUI"), 330, -140);
		Invoke ("PlayEffe1", 0.1f);
	}
	public void PlayEffe1() {
		
		UIEffect2 = UICreate.createEffect (content, UrlManager.ModelPath ("GUI_ZTxilian","effects/mainUI"), 365, -100);
	}
	/// <summary>
	/// Equipment qualifies when its color is at least EquipWashConfig.color.
	/// </summary>
	public static bool isCanWash(EquipVO vo)
	{
		return vo.color >= EquipWashConfig.color;
	}

    // 显示装备信息
	public void setEquipData(object body)
    {
        // Reads the keys "id", "luckValue", "is_batch" and "info" from the hashtable body.
        Hashtable hash = body as Hashtable;
        int e_type = ToolUtil.getEquipsPart(hash["id"].ToString());
        if (PlayerInfoUtil.equipList.ContainsKey(e_type))
        {
            currentVo = PlayerInfoUtil.equipList[e_type];
        }

        currentEquip.Value = currentVo;

        // An id of 0 disables the wash and batch buttons, and the save button starts disabled.
        washBtn.enable = (Convert.ToInt32(hash["id"]) != 0);
        saveBtn.enable = false;

        volumeWashBtn.enable = (Convert.ToInt32(hash["id"]) != 0);


        expBar.setMax(EquipWashConfig.batchValue);
		expBar.setValue(Convert.ToInt32( hash["luckValue"]));
		expBar.setText( Convert.ToInt32(hash["luckValue"]) + "/" + EquipWashConfig.batchValue);
        // Special mode starts when luck reaches the threshold; with batchValue 100, luck 100 turns
        // it on and 99 does not.
        is_special = Convert.ToInt32(hash["luckValue"]) >= EquipWashConfig.batchValue;
        if (specialEffect != null)
        {
            GameObject.Destroy(specialEffect.gameObject);
            specialEffect = null;
        }
        if (is_special)
        {
            volumeWashBtn.enable = false;
            washBtn.setText(LanUtil.getValue(100534));
            specialEffect = UICreate.createEffect (content,UrlManager.ModelPath("GUI_xiLian","effects/equipEffect"),367,-335);
        }
        else
        {
            volumeWashBtn.enable = true;
            washBtn.setText(LanUtil.getValue(100533));
        }

        currPro = null;
        washPro = null;
        // The number of washable rows is the item's color minus one; color 4 gives washNum 3, so
        // rows 0 to 2 are visible.
        EquipWashConfig.washNum = currentVo.color - 1;
		// 更新好标签界面
        for (int i = 0; i < EquipWashConfig.totalPro; i++)
        {
            lockArr[i].gameObject.SetActive(i <= EquipWashConfig.washNum - 1);
            washProList[i].gameObject.SetActive(i <= EquipWashConfig.washNum - 1);
            currProList[i].gameObject.SetActive(i <= EquipWashConfig.washNum - 1);
            currProList[i].text = "";
            washProList[i].text = "";
            // 如果是单抽
            lockArr[i].Selected = false;
            // A single wash (is_batch 0) clears lockList and every lockStatus entry; a batch reply
            // keeps them.
            if (Convert.ToInt32(hash["is_batch"]) == 0)
            {
                lockList.Clear();
                EquipWashConfig.lockStatus[i] = false;
            }
        }
        // 如果已经洗炼过
        List<ProtoEquipPolishStruct> currWashData = hash["info"] as List<ProtoEquipPolishStruct>;
        // Current values are taken from "info" only when it holds exactly one struct. Rows past
        // washNum are skipped, and the loop stops when the struct has no more entries.
        if (currWashData != null && currWashData.Count == 1)
        {
            currPro = currWashData[0];
            for (int i = 0; i < EquipWashConfig.totalPro; i++)
            {
                if (i > EquipWashConfig.washNum - 1) continue;
                if (i >= currWashData[0].equip_polish_info.Count) break;
                ProtoEquipPolishAttrInfo polishInfo = currWashData[0].equip_polish_info[i];
                if (polishInfo.color != 0 && polishInfo.cur_value != 0)
                {
                    currProList[i].color = ToolUtil.getPropsColor(polishInfo.color);
                    currProList[i].text = IntensifyUtil.switchProStringToName(polishInfo.attr_type) + ": +" + polishInfo.cur_value;
                }
            }
        }

        // 如果已经洗过
        if (currentVo.washInfo != null && Convert.ToInt32(hash["is_batch"]) == 1)
        {
            currPro = new ProtoEquipPolishStruct();
            for (int i = 0; i < currentVo.washInfo.currWashInfo.Count; i++)
            {
                if (i > EquipWashConfig.washNum - 1) continue;
                ProtoEquipPolishAttrInfo polishInfo = new ProtoEquipPolishAttrInfo();
                polishInfo.color = currentVo.washInfo.currWashInfo[i].color;
                polishInfo.attr_type = currentVo.washInfo.currWashInfo[i].attribute_type;
                polishInfo.cur_value = currentVo.washInfo.currWashInfo[i].currPro;
                polishInfo.lock_index = currentVo.washInfo.currWashInfo[i].index;
                polishInfo.max_value = currentVo.washInfo.currWashInfo[i].maxPro;
                currPro.equip_polish_info.Add(polishInfo);
                if (currentVo.washInfo.currWashInfo[i].currPro > 0)
                {
                    currProList[i].color = ToolUtil.getPropsColor(currentVo.washInfo.currWashInfo[i].color);
                    currProList[i].text = IntensifyUtil.switchProStringToName(currentVo.washInfo.currWashInfo[i].attribute_type) + ": +" + currentVo.washInfo.currWashInfo[i].currPro;
                }
            }
        }

        // 重新改写批量显示数据
        if ((EquipVolumeWashWindow.instance != null) && EquipVolumeWashWindow.getInstance().isShow)
        {
            int luckValue = Convert.ToInt32(hash["luckValue"]);
            Hashtable data = new Hashtable();
            data.Add("item", currentVo);
            data.Add("washPro", currWashData);
            data.Add("luckValue", luckValue);
            EquipVolumeWashWindow.getInstance().setData(data);
        }


        // 锁定按钮画黑的状态
        for (int i = 0; i < EquipWashConfig.washNum; i++)
        {
            if (!currentVo.isWashed())  // 第一次洗的时候 
                lockArr[i].showDisableState();
            else
                AppFacade.getInstance().SendNotification("washlockNoti");
        }
        
        // 初始化 washPro中的信息
        washPro = new ProtoEquipPolishStruct();
        // A pending single-wash result with colour and value both non-zero is shown, added to
        // washPro, and enables save.
        for (int i = 0; i < currentVo.washInfo.singleWashInfo.Count; i ++ )
        {
            EquipWashGroupVO washGroup = currentVo.washInfo.singleWashInfo[i];
            ProtoEquipPolishAttrInfo equipInfo = new ProtoEquipPolishAttrInfo();
            if (washGroup.color != 0 && washGroup.currPro != 0)
            {
                saveBtn.enable = true;
                equipInfo.color = washGroup.color;
                equipInfo.attr_type = washGroup.attribute_type;
                equipInfo.cur_value = washGroup.currPro;
                equipInfo.max_value = washGroup.maxPro;
				washProList[i].color = ToolUtil.getPropsColor(washGroup.color);
                washProList[i].text = IntensifyUtil.switchProStringToName(washGroup.attribute_type) + ": +" + washGroup.currPro;
                washPro.equip_polish_info.Add(equipInfo);
            }
        }
        updateMaterial();
    }
	
	private void checkNewBie()
	{

	}
	
	/// <summary>
	/// Builds the cost text and its gold price. The base material is read as [id, count] from
	/// "cost_item.&lt;color - EquipWashConfig.color&gt;", so color 5 with a threshold of 4 reads
	/// "cost_item.1". With locks, the "cost_lock" item is added with one per lock. isEnough and
	/// itemRest describe the last material checked.
	/// </summary>
	public void updateMaterial()
	{
        if (currentVo == null) return;
        materialLabel.text = "";
		int count = 0;
		itemCost = 0;
		string id =  "";
		materialLabel.text += LanUtil.getValue(100661) + "：";
		List<object> info = JsonUtil.getMiniObject(objData, "cost_item." + (currentVo.color - EquipWashConfig.color)) as List<object>;
		id = JsonUtil.getInt(info, "0").ToString();
		count = JsonUtil.getInt(info, "1");
		PackInfoVO infoVo = PackListUtil.getInstance().getDragInfoVO(id, true);
		materialId1 = id;
        if (infoVo.counts >= count)
        {
            isEnough = true;
            itemRest = 0;
        }
        else
        {
            isEnough = false;
            itemRest = count - (int)infoVo.counts;
        }
        // Any shortfall is priced in gold: needing 5 with 2 in the bag gives itemRest 3, and at a
        // goldPrice of 10 adds 30 to itemCost.
        itemCost += itemRest * MoreUtil.getVoById(id).goldPrice;
        materialLabel.text += ToolUtil.makeMaterialString(id, count, materialLabel, 2, true) + "  ";
        if (lockList.Count > 0)
        {
            count = 0;
            id = JsonUtil.getInt(objData, "cost_lock").ToString();
            infoVo = PackListUtil.getInstance().getDragInfoVO(id, true);
            count = lockList.Count;
            materialId2 = id;
            if (infoVo.counts >= count)
            {
                isEnough = true;
                itemRest = 0;
            }
            else
            {
                isEnough = false;
                itemRest = count - (int)infoVo.counts;
            }

            itemCost += itemRest * MoreUtil.getVoById(id).goldPrice;
            materialLabel.text += ToolUtil.makeMaterialString(id, count, materialLabel, 2, true);
        }
        moneylabel.setText(MoneyConfig.makeMoneyString(itemCost, 3, true));
    }

	// 刷新锁定状态
    public void refreshLock()
    {
        lockList = new List<int>();
        for (int i = 0; i < lockArr.Count; i++ )
        {
            lockArr[i].Selected = EquipWashConfig.lockStatus[i];
            if (lockArr[i].Selected)
            {
                lockList.Add(i + 1);
                lockArr[i].showClickState();
            }
            else
            {
                lockArr[i].showNormalState();
            }
        }

    }

    /// <summary>
    /// Sends a single-wash request as a hashtable with the special flag and auto-buy as 0/1, plus
    /// the locked slot numbers.
    /// </summary>
    private void SendWashMsg()
    {
        Hashtable hash = new Hashtable();
        hash.Add("id", int.Parse(currentVo.id));
        hash.Add("type", currentVo.packType);
        hash.Add("index", currentVo.index);
        hash.Add("is_special",Convert.ToInt32(is_special));
        hash.Add("is_batch", 0);
        hash.Add("is_auto_buy", Convert.ToInt32(autoUseBox.Selected || isClickNoMore));
        hash.Add("lockList",lockList);
        AppFacade.getInstance().SendNotification("sEquipWash", hash);
    }

	/// <summary>
	/// Only acts when the reply's id matches the current equipment. It updates luck and special
	/// mode, and stores the pending result when exactly one result came back. When the batch window
	/// is showing, all results go to it as a preview. The material costs are read again in every
	/// case.
	/// </summary>
	internal void rWashEquip(object body)
    {
        currData = body as Hashtable;
        int luckValue = 0;
        if (currentVo.id == currData["id"].ToString())
		{
			luckValue = Convert.ToInt32(currData["luck_num"]);
			expBar.setValue(luckValue);
			expBar.setText(luckValue.ToString() + "/" + EquipWashConfig.batchValue);
            is_special = luckValue >= EquipWashConfig.batchValue;
            if (specialEffect != null)
            {
                GameObject.Destroy(specialEffect.gameObject);
                specialEffect = null;
            }
            if (is_special)
            {
                volumeWashBtn.enable = false;
                washBtn.setText(LanUtil.getValue(100534));
                specialEffect = UICreate.createEffect (content,UrlManager.ModelPath("GUI_xiLian","effects/equipEffect"),367,-335);
            }
            else
            {
                volumeWashBtn.enable = true;
                washBtn.setText(LanUtil.getValue(100533));
            }
		
			List<ProtoEquipPolishStruct> prolist = currData["washResult"] as List<ProtoEquipPolishStruct>;
			int totalCount = prolist.Count;
			if (totalCount == 1)
			{
				saveBtn.enable = true;
				washPro = prolist[0];
				int count = washPro.equip_polish_info.Count;
				for (int i = 0; i < count; i++ )
				{
					// Result attributes beyond the number of row labels are ignored.
					if (i > washProList.Count - 1) continue;
					ProtoEquipPolishAttrInfo polishInfo = washPro.equip_polish_info[i];
					if (polishInfo.color != 0 && polishInfo.cur_value != 0)
					{
						washProList[i].color = ToolUtil.getPropsColor(polishInfo.color);
						washProList[i].text = IntensifyUtil.switchProStringToName(polishInfo.attr_type) + ": +" + polishInfo.cur_value;
					}
				}
			}
            // 设置预览装备数据
            if ((EquipVolumeWashWindow.instance != null) && EquipVolumeWashWindow.getInstance().isShow)
            {
                Hashtable data = new Hashtable();
                data.Add("item", currentVo);
                data.Add("currPro", null);
                data.Add("washPro", prolist);
                data.Add("luckValue", luckValue);
                EquipVolumeWashWindow.getInstance().setData(data);
            }
		}
		
		updateMaterial();
	}
	
	/// <summary>
	/// Returns true when the pending result has an attribute of colour 4 or higher within the
	/// washable rows. If saved values exist, that attribute must also differ from the saved value
	/// at the same index, so a saved purple that stays the same does not count.
	/// </summary>
	private bool checkPurple()
	{
		bool isPurple = false;
		if (washPro != null)
		{
            // 只要比之前的大就可以
            if (currPro != null)
            {
                for (int i = 0; i < EquipWashConfig.washNum; i++)
                {
                    if (i > washPro.equip_polish_info.Count - 1) continue;
                    if (washPro.equip_polish_info[i].color >= 4 && washPro.equip_polish_info[i].cur_value != currPro.equip_polish_info[i].cur_value)
                    {
                        isPurple = true;
                        break;
                    }
                }
            }
            else  // 如果没有洗过的话 只要是紫色的就可以
            {
                for (int i = 0; i < EquipWashConfig.washNum; i++)
                {
                    if (i > washPro.equip_polish_info.Count - 1) continue;
                    if (washPro.equip_polish_info[i].color >= 4)
                    {
                        isPurple = true;
                        break;
                    }
                }
            }
		}

		return isPurple;
	}
	
	/// <summary>
	/// Applies a save reply for the current equipment. Pending labels are cleared, the saved struct
	/// becomes currPro, and it is copied into washInfo.currWashInfo so later setEquipData batch
	/// paths see it. The equipment panel and the batch window are refreshed, and the pending result
	/// is dropped.
	/// </summary>
	internal void rWashSave(object body)
    {
        Hashtable hash = body as Hashtable;
        if (currentVo.id == hash["id"].ToString())
        {
            saveBtn.enable = false;
            for (int i = 0; i < washProList.Count; i++)
            {
                washProList[i].text = "";
            }

            currPro = hash["info"] as ProtoEquipPolishStruct;
            int len = currPro.equip_polish_info.Count;
            // One current-row label is needed for each saved attribute.
            for (int i = 0; i < len; i++)
            {
                currProList[i].color = ToolUtil.getPropsColor(currPro.equip_polish_info[i].color);
                currProList[i].text = IntensifyUtil.switchProStringToName(currPro.equip_polish_info[i].attr_type) + ": +" + currPro.equip_polish_info[i].cur_value;
            }

            currentVo.washInfo.currWashInfo = new List<EquipWashGroupVO>();
            for (int i = 0; i < len; i++)
            {
                EquipWashGroupVO tempVo = new EquipWashGroupVO();
                tempVo.attribute_type = currPro.equip_polish_info[i].attr_type;
                tempVo.color = currPro.equip_polish_info[i].color;
                tempVo.currPro = currPro.equip_polish_info[i].cur_value;
                tempVo.maxPro = currPro.equip_polish_info[i].max_value;
                currentVo.washInfo.currWashInfo.Add(tempVo);
            }
			equipPanel.RefreshData();
            // 设置显示6条的预览
            if ((EquipVolumeWashWindow.instance != null) && EquipVolumeWashWindow.getInstance().isShow)
            {
                
                // The batch window gets the luck from the last wash reply, or 0 when no wash reply
                // has arrived.
                int luckValue = (currData != null) ? Convert.ToInt32(currData["luck_num"]) : 0;
                
                Hashtable data = new Hashtable();
                data.Add("item", currentVo);
                data.Add("currPro", currPro);
                data.Add("washPro", null);
                data.Add("luckValue", luckValue);
                EquipVolumeWashWindow.getInstance().setData(data);
            }
            // 将临时数据清除掉
            washPro = null;
			AppFacade.getInstance().SendNotification("washlockNoti");
        }

    }
	
	/// <summary>
	/// Clears the shared lock state (lockStatus and EquipWashData.lockattr) so the next window
	/// starts with nothing locked. It also unregisters the mediator, closes the batch window if it
	/// is showing, and destroys the special effect before the base teardown.
	/// </summary>
	public override void destroy()
	{
		if ((lockArr != null) && (lockArr.Count > 0))
		{
            DestoryUtil.disposeCustomButton(lockArr);
		}
        EquipWashConfig.lockStatus.Clear();
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("commonEquip", "uiatlas"));
		CancelInvoke ("checkNewBie");
		if (EquipVolumeWashWindow.instance != null && EquipVolumeWashWindow.getInstance().isShow)
			EquipVolumeWashWindow.instance.destroy();
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        if (specialEffect != null)
        {
            GameObject.Destroy(specialEffect.gameObject);
            specialEffect = null;
        }
		EquipWashData.lockattr.Clear ();
		base.destroy ();
	}
}
