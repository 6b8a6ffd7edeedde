/*
 * Queues short pop-up notices and shows them one at a time in a small scaled panel; the notices
 * cover new equipment, boxes, activities, boss respawns, a full bag and other kinds. Add filters
 * duplicates and appends a QuilkTipsVO to tipsList, and StartShow displays the head entry.
 * ShowTips then dispatches on the entry's type to a setter that fills the icon, title, description
 * and button text. The Enter or Close button runs the type's action and calls Next, which drops
 * the head and either shows the following entry or hides the panel with a reverse scale tween.
 * Some types start a per-second countdown that presses Enter by itself at zero, and the panel is a
 * lazily created singleton kept across scene loads.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class QuilkTipsPanel : BasePanel
{
	/// <summary>
	/// Single panel created by GetInstance; RemoveData reaches the queue through it.
	/// </summary>
	private static QuilkTipsPanel instance;
	/// <summary>
	/// 提示tips底层
	/// </summary>
	private GameObject content;
	/// <summary>
	/// icon图片
	/// </summary>
	private PackImage icon;
	/// <summary>
	/// 进入按钮
	/// </summary>
	private Button btnEnter;
	/// <summary>
	/// 标题
	/// </summary>
	private UILabel labTitle;
	/// <summary>
	/// 描述
	/// </summary>
	private UILabel labDesc;
	/// <summary>
	/// Entry now on screen; while isPlaying it is the same object as tipsList[0], which is why Next
	/// removes index 0 to move past it.
	/// </summary>
	private QuilkTipsVO curVO;
	private TweenScale tweenScale;
	private UISprite iconBG;
	private UISprite soulIcon;
	private UISprite OtherIcon;
	private UILabel showTxt;
	/// <summary>
	/// Base button caption kept so SetTime can rebuild it as "caption(n)" on every tick.
	/// </summary>
	private string btnLab;
	private SimpleBg headImg;
	/// <summary>
	/// 队列列表，先移入，先提示
	/// </summary>
	private List<QuilkTipsVO> tipsList = new List<QuilkTipsVO>();
	/// <summary>
	/// True from StartShow until Next finds the queue empty; while true, StartShow does nothing and
	/// new entries just wait in tipsList.
	/// </summary>
	public bool isPlaying = false;
	/// <summary>
	/// Set only at the end of OnStart, once every widget exists; until then Add defers StartShow by
	/// one second and Next does nothing but clear the extra icons.
	/// </summary>
	public bool isCreated = false;
	private int WIDTH = 180;
	private int HEIGHT = 240;
	/// <summary>
	/// Target scale of the show tween; OnStart replaces it with Vector3.one times
	/// GlobalVar.winScale before the tween is first built.
	/// </summary>
	private Vector3 SCALE = Vector3.one;
	private int index = 0;
	/// <summary>
	/// Countdown seconds for auto-confirming tips, reset to 6 by SetLimitTime and by EnterClick.
	/// </summary>
	private int time = 6;
	/**最后一次单装备数据*/
	public static Dictionary<string, EquipVO> equipList_max = new Dictionary<string, EquipVO>();
	public static Dictionary<string, EquipVO> changeOccMaxEquip = new Dictionary<string, EquipVO>();

	/// <summary>
	/// Adds only when the uuid is not present yet, so a later vo with the same uuid is ignored
	/// rather than replacing the stored one.
	/// </summary>
	public static void AddEquipChangeOcc(EquipVO vo)
	{
		if(!changeOccMaxEquip.ContainsKey(vo.uuid))
		{
			changeOccMaxEquip.Add(vo.uuid,vo);
		}
	}

	/// <summary>
	/// Same first-wins rule as AddEquipChangeOcc, applied to equipList_max.
	/// </summary>
	public static void AddEquipQuilk(EquipVO vo)
	{
		if(!equipList_max.ContainsKey(vo.uuid))
		{
			equipList_max.Add(vo.uuid,vo);
		}
	}

	/// <summary>
	/// Static so it can run before the panel exists; the queue is cleared only when an instance is
	/// present, but both dictionaries are always cleared.
	/// </summary>
	public static void RemoveData()
	{
		if(instance != null)
		{
			instance.tipsList.Clear();
		}
		equipList_max.Clear();
		changeOccMaxEquip.Clear();
	}

	/// <summary>
	/// Builds the whole widget tree once. The panel starts at zero scale so nothing shows until
	/// PlayShowEffect tweens it up to SCALE.
	/// </summary>
	protected override void OnStart()
	{
		base.OnStart();
		// The show tween grows from zero to SCALE, so the window scale has to be known before
		// GetTweenScale first runs.
		SCALE = Vector3.one * AssemblyCSharp.GlobalVar.winScale;
		gameObject.transform.localScale = Vector3.zero;
		gameObject.transform.name  = "QuilkTipsPanel";
		this.content = UICreate.createGameObject(gameObject,0,0,0);
		this.content.transform.name = "Content";
		SimpleBg bg = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/window_bg4.png"),0,0,0,0,0);
		bg.setSize(WIDTH,HEIGHT);
		// Depths keep the background at -7 under the icon layer at -6, with the extra sprites
		// later created at depth 1 above both.
		bg.depth = -7;
		iconBG = UICreate.createUISprite(content,"toolBG_Q_icon",0,20,null,null);
		iconBG.depth = -6;
		// Hidden by default; only the setters that show a head image or extra sprite turn it on.
		iconBG.gameObject.SetActive(false);
		this.icon = UICreate.create<PackImage> (content,0,0,0);
		icon.transform.name = "icon";
		icon.cellType = PackConfig.cellClickType.DEFAULT;
		icon.showItemCount = false;
		icon.setLocation(0, 20,-1.5f);
		icon.setPackImageDepth(-6);
		
		//标题
		this.labTitle = UICreate.createLabelType(content, "",107,-10,95,1,1,22);
		// ShrinkContent shrinks long titles to fit the 150x42 box instead of wrapping them past
		// the panel edge.
		labTitle.overflowMethod = UILabel.Overflow.ShrinkContent;
		
		labTitle.SetDimensions(150, 42);
		labTitle.pivot = UIWidget.Pivot.Center;
		labTitle.transform.localPosition = new Vector3(-10, 95, 0);
		
		//描述
		this.labDesc = UICreate.createLabel(content, "",0,-40,100,30,20);
		labDesc.overflowMethod = UILabel.Overflow.ShrinkContent;
		labDesc.SetDimensions(174, 30);
		labDesc.effectStyle = UILabel.Effect.None;
		labDesc.pivot = UIWidget.Pivot.Center;
		labDesc.transform.localPosition = new Vector3(0, -40, 0);
		
		//关闭按钮
		CustomInlayButton btnClose = UICreate.createCustomInlayButton(gameObject, "BtnClose", "WindowBtn_close2", "WindowBtn_close2","",75,105,CloseClick,"MyUISettings");
		btnClose.setSize(33, 32);
		
		btnEnter = UICreate.createButton(gameObject, "",0,-86,154,56,25);
		btnEnter.setSize(154,56);
		btnEnter.styleName = "ButtonOrange";
		btnEnter.onClick = EnterClick;
		// Marks the widgets as built; Add and Next check this before calling StartShow or touching
		// the tween.
		isCreated = true;

		// Keeps the panel and its queue alive across scene changes, so tips queued in one scene
		// can still show after a load.
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// If the shown entry is this activity, Next advances past it; otherwise every queued
	/// TIMELIMIT_ACTIVITY entry with the same m_taskId is removed.
	/// </summary>
	public void RemoveLimitActivity(DailyLimiteData data)
	{
		bool isCurrent = false;
		if(curVO != null)
		{
			if(curVO.data != null)
			{
				DailyLimiteData activity = curVO.data as DailyLimiteData;
				if(activity != null)
				{
					if(activity.m_taskId == data.m_taskId)
					{
						isCurrent = true;
						Next();
					}
				}
			}
		}

		if(!isCurrent)
		{
			// Walks backwards so RemoveAt does not shift entries that are still to be checked.
			for (int i = tipsList.Count - 1; i >= 0; i--) 
			{
				if(tipsList[i].type == QuilkTipsType.TIMELIMIT_ACTIVITY && tipsList[i].data is DailyLimiteData && (tipsList[i].data as DailyLimiteData).m_taskId == data.m_taskId)
				{
					tipsList.RemoveAt(i);
				}
			}
		}

	}

	/// <summary>
	/// A shown PACK_FULL entry with non-null data is dropped through Next; otherwise queued
	/// PACK_FULL entries are removed, and Add keeps at most one of them in the queue.
	/// </summary>
	public void RemoveFullPack()
	{
		bool isCurrent = false;
		if(curVO != null)
		{
			if(curVO.data != null && curVO.type == QuilkTipsType.PACK_FULL)
			{
				isCurrent = true;
				Next();
			}
		}
		
		if(!isCurrent)
		{
			for (int i = 0; i < tipsList.Count; i++) 
			{
				if(tipsList[i].type == QuilkTipsType.PACK_FULL)
				{
					tipsList.RemoveAt(i);
					
				}
			}
		}
	}

	/// <summary>
	/// Matches on uuid. If the shown entry holds the same ToolVO it is advanced past, or the queue
	/// head is removed when the panel is neither playing nor created. Otherwise the first queued
	/// entry with that uuid is removed.
	/// </summary>
	public void RemovePackItem(ToolVO packItem)
	{
		bool isCurrent = false;
		if(curVO != null)
		{
			if(curVO.data != null)
			{
				ToolVO item = curVO.data as ToolVO;
				if(item != null && item.uuid == packItem.uuid)
				{
					isCurrent = true; 
					// Next only advances when both flags are set, so it is chosen whenever either
					// holds; the else branch drops the head directly.
					if(isPlaying || isCreated)
					{
						Next();
					}
					else
					{
						if(tipsList.Count > 0)
						{
							tipsList.RemoveAt(0);
						}
					}
				}
			}
		}
		
		if(!isCurrent)
		{
			for (int i = 0; i < tipsList.Count; i++) 
			{
				ToolVO item = tipsList[i].data as ToolVO;
				if(item != null && item.uuid == packItem.uuid)
				{
					tipsList.RemoveAt(i);
					return;
				}
			}
		}
	}

	/// <summary>
	/// Shared by the button and by SetTime at zero. It stops the countdown, runs the action for the
	/// current type and then always reaches the Next at the end, except when curVO is null.
	/// </summary>
	private void EnterClick(GameObject go)
	{

		CancelInvoke("SetTime");
		if(curVO == null){
			Next();
			return;
		}
		//进入按钮
		time = 6;
		switch (curVO.type) {
		case QuilkTipsType.NEW_EQUIP:
			EquipVO equipVo = curVO.data as EquipVO;
			PackUtil.getInstance().useThing(equipVo);
			break;
		case QuilkTipsType.SPECIA_ITEM:
			ToolVO itemV = curVO.data as ToolVO;
			ItemCommand.myUseItem = itemV as PropsVO;

			PackUtil.getInstance().useThingSendServer(itemV,itemV.counts);
			break;
		case QuilkTipsType.HOOK_CARD:
			if(FunctionManager.GetInstance().IsOpenedFunction("OfflineHook")){
				ToolVO hookCard = curVO.data as ToolVO;
				ItemCommand.myUseItem = hookCard as PropsVO;
				PackUtil.getInstance().useThingSendServer(hookCard,1);
				// Reports the first entry of the card's valueList through a formatted localized
				// message after using one card.
				FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(273018),hookCard.valueList[0]));
			}
			else{
				FunctionManager.GetInstance().ShowWarn("OfflineHook");
			}
			break;
		case QuilkTipsType.VIP_CAR:
			ToolVO vipItem = curVO.data as ToolVO;
			PackUtil.getInstance().useThing(vipItem);
			break;
		case QuilkTipsType.EQUIP_DETAIL:
			ToolVO equipVO = curVO.data as ToolVO;
			AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen",new AssemblyCSharp.ModuleParam("pack",0,0,null,null));
			AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.PACK,equipVO);
			break;
		case QuilkTipsType.BOSS_RELIVE:
			ObtainTreasureData data = curVO.data as ObtainTreasureData;
			// Chooses the travel target from data.type: 1 and 5 share one destination, 6, 2 and 3
			// each have their own, and any other value does nothing before Next.
			switch(data.type)
			{
			case 1:
			case 5:
				ObtainTreasureManager.getinstance().GotoField(data.data);
				break;
			case 6:
				ObtainTreasureManager.getinstance().GotoSpan(data.data);
				break;
			case 2:
				ObtainTreasureManager.getinstance().GotoDemonHome(data.data);//2:魔王之家
				break;
			case 3:
				ObtainTreasureManager.getinstance().GotoForbidden(data.data);//3:禁地
				break;
			default:
				break;
			}
			break;
		case QuilkTipsType.FAYIN_BOX:
		case QuilkTipsType.GODSOUL_BOX:
		case QuilkTipsType.BEAST_BOX:
			ToolVO fayinItem = curVO.data as ToolVO;
			PackUtil.getInstance().useThing(fayinItem);
			break;
		case QuilkTipsType.PUTONG_BOX:
			// With a full bag the box is not opened; a message is shown and the tip is still
			// dismissed by the Next after the switch.
			if(PackListUtil.getInstance().isFull(false))
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(231010));
				break;
			}
			ToolVO dropItem = curVO.data as ToolVO;
			long counts = 1;
			// Batch-usable boxes send their whole stack count, for example counts 5 sends 5, while
			// other boxes send 1.
			if(dropItem.batchUse)
			{
				counts = dropItem.counts;
			}
			PackUtil.getInstance().useThingSendServer(dropItem,counts);
			break;
		case QuilkTipsType.LEVEL_BOX:
			if(PackListUtil.getInstance().isFull(false))
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(231010));
				break;
			}
			ToolVO levelBox = curVO.data as ToolVO;
			PackUtil.getInstance().useThing(levelBox);
			// Besides using the box, the matching tip is also handed to PackListUtil for removal.
			PackListUtil.getInstance().ReMoveQuilkTips(levelBox);
			break;
		case QuilkTipsType.TIMELIMIT_ACTIVITY:
			DailyLimiteData activity = curVO.data as DailyLimiteData;
			if (activity.windowName != "") {
				AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen",new AssemblyCSharp.ModuleParam(activity.windowName,0,0,null, activity.openData));
			}
			break;
		case QuilkTipsType.HOOK_TIME:
			ToolVO timeItem = curVO.data as ToolVO;
			// Checks two bag items by id in order and opens the detail view for the first one with
			// a positive count; only if neither has any does it open the Mall on the tip item's
			// id.
			ToolVO bigTimeItem = PackListUtil.getInstance().getVoInBag("3090020010001");
			if(bigTimeItem.counts>0){
				AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen",new AssemblyCSharp.ModuleParam("pack",0,0,null,null));
				AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.PACK,bigTimeItem);
				break;
			}
			ToolVO smallTimeItem = PackListUtil.getInstance().getVoInBag("3090030010105");
			if(smallTimeItem.counts>0){
				AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen",new AssemblyCSharp.ModuleParam("pack",0,0,null,null));
				AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.PACK,smallTimeItem);
				break;
			}
			AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen",new AssemblyCSharp.ModuleParam("Mall",0,0,null,"4"));
			// timeItem.id is parsed with double.Parse, so the id string has to be numeric.
			MallWindow.instance.OpenWindow(double.Parse(timeItem.id));
			break;
		case QuilkTipsType.VIPCAR_GUOQI:
			AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen",new AssemblyCSharp.ModuleParam("VipGuoQiMsgWindow",0,0,null,null));
			break;
		case QuilkTipsType.VIP_XUFEI:
			AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen",LuaUtil.getModuleParam("Lua_VipRenewalWindow",0,0,null,null));
			break;
		case QuilkTipsType.FAQI_TUNSHI:
			// The tip data is converted through ToString and int.Parse, so it must print as an
			// integer.
			int id = int.Parse(curVO.data.ToString());
			PetEatMsgWindow.getIntance().ShowWindow(id);
			break;
		case QuilkTipsType.SPECIAEQUIP_GUOQI:
			AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen",new AssemblyCSharp.ModuleParam("SpeciaEquipOverWindow",0,0,null,curVO.data));
			break;
		case QuilkTipsType.PACK_FULL:
			AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen",new AssemblyCSharp.ModuleParam("pack",0,0,null,null));
			break;
		case QuilkTipsType.DAOBAO_MONSTER:
			// DaoBao states 0 and 2 each only show a message; any other state goes on to the
			// travel step.
			if(ObtainTreasureManager.getinstance().getDaoBaoState() == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(115072));
				break;
			}
			else if(ObtainTreasureManager.getinstance().getDaoBaoState() == 2)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(115073));
				break;
			}

			// When OnClickYun returns true, travel starts at once; otherwise a confirm dialog
			// offers a fast buy, and its completion callback starts the same travel.
			if(ItemCommand.OnClickYun())
			{
				StartUseItem();
				break;
			}
			else
			{
				MyAlert.cancelEnable = true;
				MyAlert.getInstance().showWindow(LanUtil.getValue(116007),openShopUI);
				break;
			}
		case QuilkTipsType.XIANMENG_FIGHT:
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("faction",0,0,null,3));
			break;
		case QuilkTipsType.ZIYUAN_ZHAOHUI:
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("Lua_DailyFindReSoureceWindow",0,0,null,null));
			break;
		case QuilkTipsType.WEDDING_PARTY:
			MarryManager.GetInstance().Entryweed((curVO.data as msg.MarryParty).uuid);
			break;
		case QuilkTipsType.AUTOEATSOUL:
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("SoulAutoEatMsgWindow",0,0,null,null));
			break;
		case QuilkTipsType.ADDPACKGRID:
			// The first element tells the "sOpenPackCell" handler which grid is meant: 2 here and
			// 3 for the warehouse, followed by PackListUtil's promptNumber.
			int[] packGridfilte = new int[2]{ 2, PackListUtil.getInstance().promptNumber };
			int[] packGriddlg   = packGridfilte;
			AppFacade.getInstance().SendNotification("sOpenPackCell",packGriddlg);
			break;
		case QuilkTipsType.ADDWAREHOUSEGRID:
			int[] warehour = new int[2]{ 3, PackListUtil.getInstance().promptNumber };
			int[] warehourdlg   = warehour;
			AppFacade.getInstance().SendNotification("sOpenPackCell",warehourdlg);
			break;
		default:
			break;
		}
		Next();
	}

	private void openShopUI()
	{
		// Buys one of ItemCommand.shoeID[1] and passes StartUseItem as the callback to run
		// afterwards.
		MallConfig.fastBuyGood(ItemCommand.shoeID[1],1,StartUseItem);
	}

	private void StartUseItem()
	{
		// Requests a scene change to the DaoBao map and position read from ObtainTreasureManager.
		AssemblyCSharp.AppFacade.getInstance().SendNotification("sChangeSceneOfFree",new AssemblyCSharp.BaseVo(){sceneId = ObtainTreasureManager.getinstance().getDaoBaoMapID(),posX = ObtainTreasureManager.getinstance().getDaoBaoPosX(),posY = ObtainTreasureManager.getinstance().getDaoBaoPosY()});
	}

	/// <summary>
	/// 关闭设置
	/// </summary>
	/// <param name="go"></param>
	private void CloseClick(GameObject go)
	{
		// Dropping a closed level box from lvBoxList lets the same box uuid be queued again later;
		// within this class only this line removes entries from that list.
		if(curVO.type == QuilkTipsType.LEVEL_BOX)
		{
			lvBoxList.Remove(curVO);
		}
		CancelInvoke("SetTime");
		Next();
	}

	/// <summary>
	/// Creates the panel under the main panel at the skill panel position on first use; later calls
	/// return the same instance.
	/// </summary>
	public static QuilkTipsPanel GetInstance()
	{
		if(instance == null)
		{
			Vector3 pos = DataUtils.GetSkillPanelPos();
			instance = UICreate.create<QuilkTipsPanel>(DataUtils.getMainPanelGo,0,0,0);
			instance.setLocation(pos.x,pos.y,0);
		}
		return instance;
	}

	/// <summary>
	/// Static record of every LEVEL_BOX tip accepted by Add, used to reject a second tip for the
	/// same box uuid even after the first has left the queue.
	/// </summary>
	private static List<QuilkTipsVO> lvBoxList = new List<QuilkTipsVO>();

	/// <summary>
	/// Filters before queuing. AUTOEATSOUL tips are dropped, and a LEVEL_BOX whose uuid is already
	/// in lvBoxList is rejected. Activity and boss tips are rejected inside a game copy, and an
	/// activity whose m_taskId is already queued is rejected too. A second PACK_FULL or a ToolVO
	/// whose uuid is already queued is also rejected, and equipment goes through UpdateListEquip.
	/// </summary>
	public void Add(QuilkTipsVO vo)
	{
		if(vo.type == QuilkTipsType.AUTOEATSOUL)
		{
			return;
		}

		if(vo.type == QuilkTipsType.LEVEL_BOX)
		{
			ToolVO levelBox = vo.data as ToolVO;
			int i = 0;
			while(i < lvBoxList.Count)
			{
				if((lvBoxList[i].data as ToolVO).uuid == levelBox.uuid)
				{
					return;
				}
				i++;
			}
			// The box is recorded here before the later queue checks, so it stays in lvBoxList
			// even if one of them then rejects the tip.
			lvBoxList.Add(vo);
		}
		else if(vo.type == QuilkTipsType.TIMELIMIT_ACTIVITY || vo.type == QuilkTipsType.BOSS_RELIVE)
		{
			if(AssemblyCSharp.FuBenUtil.isInGameCopy())
			{
				return;
			}
			if(vo.data is DailyLimiteData)
			{
				int i = 0;
				while(i < tipsList.Count)
				{
					if(tipsList[i].type == QuilkTipsType.TIMELIMIT_ACTIVITY)
					{
						if((vo.data as DailyLimiteData).m_taskId == (tipsList[i].data as DailyLimiteData).m_taskId)
						{
							return ;
						}
					}
					i++;
				}
			}
		}
		int j = 0;
		while(j < tipsList.Count)
		{

			if(vo.type == QuilkTipsType.PACK_FULL && tipsList[j].type == QuilkTipsType.PACK_FULL)
			{
				return;
			}
			ToolVO item = tipsList[j].data as ToolVO;
			// Only runs when both the queued entry and the new one carry a ToolVO; entries of
			// other data types are never compared by uuid.
			if(item != null && vo.data as ToolVO != null)
			{
				if(item.uuid == (vo.data as ToolVO).uuid)
				{
					return;
				}
			}
			j++;
		}
		if(vo.type == QuilkTipsType.NEW_EQUIP || vo.type == QuilkTipsType.EQUIP_DETAIL)
		{
			if(!UpdateListEquip(vo))
			{
				return;
			}
			
		}
		tipsList.Add(vo);
		// With the widgets built the tip can show at once; otherwise StartShow runs one second
		// later, when OnStart has had time to run.
		if(isCreated)
		{
			StartShow();
		}
		else
		{
			Invoke("StartShow",1.0f);
		}
	}
	
	/// <summary>
	/// Shows tipsList[0] only when nothing is playing, so a second Add while a tip is on screen
	/// only queues. It relies on the queue being non-empty when it runs.
	/// </summary>
	private void StartShow()
	{
		if(!isPlaying)
		{
			index++;
			isPlaying = true;
			// The tween starts before ShowTips fills the widgets, so the contents change while the
			// panel grows from zero scale.
			PlayShowEffect();
			curVO = tipsList[0];
			ShowTips(curVO);
		}
	}
	/// <summary>
	/// 刷新装备列表，如存在相同型号装备，替换分数小的装备，如果当前展示为装备类型，并且同型号。则进行next操作
	/// </summary>
	/// <param name="vo">Vo.</param>
	private bool UpdateListEquip(QuilkTipsVO vo)
	{
		bool shouldAdd = false;
	
		//获取装备列表中的装备信息
		List<QuilkTipsVO> equipList = tipsList.FindAll(t=>t.type == QuilkTipsType.EQUIP_DETAIL || t.type == QuilkTipsType.NEW_EQUIP);
		
		if(equipList.Count == 0)
		{
			shouldAdd = true;
			return shouldAdd;
		}
		
		EquipVO newVO = vo.data as EquipVO;
		// Every queued equipment tip is read as EquipVO here, so EQUIP_DETAIL tips also have to
		// carry an EquipVO.
		List<QuilkTipsVO> partList = equipList.FindAll(t => (t.data as EquipVO).part == newVO.part);
		if(partList.Count == 0)
		{
			shouldAdd = true;
			return shouldAdd;
		}
		for (int i = 0; i < partList.Count; i++) 
		{
			if((partList[i].data as EquipVO).score < newVO.score)
			{
				// If the lower-scoring item for this part is the one on screen, Next removes it
				// through the head; a merely queued one is removed from the list directly.
				EquipVO curEquip = curVO != null ? curVO.data as EquipVO : null;
				if(curEquip != null && curEquip.part == newVO.part)
				{
					Next();
				}
				else
				{
					tipsList.Remove(partList[i]);
				}
				shouldAdd = true;
			}
		}
		
		return shouldAdd;
	}
	
	/// <summary>
	/// Always stops the countdown and destroys the head image and extra sprites. Only when the
	/// panel is created and playing does it drop the head, then show the new head or clear curVO
	/// and hide.
	/// </summary>
	private void Next()
	{
		CancelInvoke("SetTime");
		if(iconBG != null)
		{
			iconBG.gameObject.SetActive(false);
		}
		if(headImg != null)
		{
			Destroy(headImg.gameObject);
		}
		if(soulIcon != null)
		{
			Destroy(soulIcon.gameObject);
		}
		if(OtherIcon != null)
		{
			Destroy(OtherIcon.gameObject);
		}
		if(isCreated && isPlaying)
		{
			// An inactive panel, for example after a hide tween finished, has to be scaled back up
			// before showing the next tip.
			if(gameObject.activeSelf) 
			{
				PlayNextEffect();
			} 
			else 
			{
				PlayShowEffect();
			}
			if(tipsList.Count > 0)
			{
				tipsList.RemoveAt(0);
			}
			
			if(tipsList.Count>0)
			{
				curVO = tipsList[0];
				EquipVO voLast = curVO.data as EquipVO;
				//目前为装备，而且换装失败，直接next
				if(voLast != null && !ItemCommand.isGoodEquip(voLast)){
					Next();
					return;
				}
				ShowTips(curVO);
			}
			else
			{
				curVO = null;
				isPlaying = false;
				PlayHideEffect();
			}
		}
	}

	private void PlayNextEffect()
	{
	}
	
	void PlayHideEffect()
	{
		// Plays the show tween backwards to zero scale, and Hide deactivates the object once it
		// finishes.
		tweenScale = GetTweenScale();
		tweenScale.PlayReverse();
		tweenScale.SetOnFinished(Hide);
	}
	void PlayShowEffect()
	{
		tweenScale = GetTweenScale();
		tweenScale.PlayForward();
		// Clears the Hide callback left by PlayHideEffect so a finishing show tween does not
		// deactivate the panel.
		tweenScale.SetOnFinished(null);
		gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Builds the TweenScale once, as a 0.1 second tween from zero to SCALE, and reuses it
	/// afterwards in both directions.
	/// </summary>
	private TweenScale GetTweenScale()
	{
		if(tweenScale == null)
		{
			tweenScale = TweenScale.Begin(gameObject,0.1f,SCALE);
			tweenScale.from = Vector3.zero;
		}
		return tweenScale;
	}
	
	void Hide()
	{
		gameObject.SetActive(false);
	}
	/// <summary>
	/// 显示提示信息
	/// </summary>
	private void ShowTips(QuilkTipsVO curVO)
	{
		if(curVO == null)
		{
			return;
		}
		switch(curVO.type)
		{
		case QuilkTipsType.NEW_EQUIP:
			EquipVO equipVo = curVO.data as EquipVO;
			SetData(equipVo);
			break;
		case QuilkTipsType.EQUIP_DETAIL:
			EquipVO equipdetailVO = curVO.data as EquipVO;
			SetEquipDetail(equipdetailVO);
			break;
		case QuilkTipsType.BOSS_RELIVE:
			SetBossRelive(curVO.data);
			break;
		case QuilkTipsType.SPECIA_ITEM:
			ToolVO itemVO = curVO.data as ToolVO;
			SetItemData(itemVO);
			break;
		case QuilkTipsType.HOOK_CARD:
			ToolVO hookCardVO = curVO.data as ToolVO;
			SetHookCardItemData(hookCardVO);
			break;
		case QuilkTipsType.FAYIN_BOX:
			ToolVO fySoul = curVO.data as ToolVO;
			SetDataFaYin(fySoul);
			break;
		case QuilkTipsType.GODSOUL_BOX:
			ToolVO ShenhunBox = curVO.data as ToolVO;
			SetDataGodSoul(ShenhunBox);
			break;
		case QuilkTipsType.VIP_CAR:
			ToolVO vipCard = curVO.data as ToolVO;
			SetDataBuyVIPCard(vipCard);
			break;
		case QuilkTipsType.PUTONG_BOX:
			ToolVO dropItem = curVO.data as ToolVO;
			SetDataItemBox(dropItem);
			break;
		case QuilkTipsType.TIMELIMIT_ACTIVITY:
			DailyLimiteData activity = curVO.data as DailyLimiteData;
			SetDataActivity(activity);
			break;
		case QuilkTipsType.HOOK_TIME:
			ToolVO timeVO = curVO.data as ToolVO;
			SetDataHookTime(timeVO);
			break;
		case QuilkTipsType.VIPCAR_GUOQI:
			ToolVO cardGQ = curVO.data as ToolVO;
			SetDataVipCardGQ(cardGQ);
			break;
		case QuilkTipsType.VIP_XUFEI:
			ToolVO vipBuy = curVO.data as ToolVO;
			SetDataVipBuy(vipBuy);
			break;
		case QuilkTipsType.FAQI_TUNSHI:
			ToolVO eatMsg = curVO.data as ToolVO;
			SetDataFaQi();
			break;
		case QuilkTipsType.SPECIAEQUIP_GUOQI:
			ToolVO over = curVO.data as ToolVO;
			SetDataEquip(over);
			break;
		case QuilkTipsType.PACK_FULL:
			SetDataPackFull();
			break;
		case QuilkTipsType.LEVEL_BOX:
			ToolVO lvBox = curVO.data as ToolVO;
			SetDataLevelBox(lvBox);
			break;
		case QuilkTipsType.DAOBAO_MONSTER:
			ObtainDaoBaoPopUpVO daoBaoVO = curVO.data as ObtainDaoBaoPopUpVO;
			SetObtainDaoBaoData(daoBaoVO);
			break;
		case QuilkTipsType.XIANMENG_FIGHT:
			SetDataFunction();
			break;
		case QuilkTipsType.ZIYUAN_ZHAOHUI:
			SetFindResouresce();
			break;
		case QuilkTipsType.BEAST_BOX:
			ToolVO beastBox = curVO.data as ToolVO;
			CreateBeastUI(beastBox);
			break;
		case QuilkTipsType.WEDDING_PARTY:
			msg.MarryParty partyData = curVO.data as msg.MarryParty;
			CreateWeddingParty(partyData);
			break;
		case QuilkTipsType.AUTOEATSOUL:
			CreateSoulEatUI();
			break;
		case QuilkTipsType.ADDPACKGRID:
		case QuilkTipsType.ADDWAREHOUSEGRID:
			CreateAddGridUI(curVO.data as ToolVO,curVO.type);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Title and button share the text from a double lookup, where the first LanUtil result is used
	/// as the key for the second. The description formats promptNumber into a localized string and
	/// prefixes it with an NGUI colour tag.
	/// </summary>
	private void CreateAddGridUI(ToolVO vo,QuilkTipsType type)
	{
		icon.gameObject.SetActive(true);
		icon.Value = vo;

		if(type == QuilkTipsType.ADDPACKGRID)
		{
			labTitle.text = LanUtil.getValue(LanUtil.getValue(310573));
			btnLab = LanUtil.getValue(LanUtil.getValue(310573));
		}
		else if(type == QuilkTipsType.ADDWAREHOUSEGRID)
		{
			labTitle.text = LanUtil.getValue(LanUtil.getValue(310574));
			btnLab = LanUtil.getValue(LanUtil.getValue(310574));
		}

		btnEnter.setText(btnLab);
		DeleteOtherIcon();
		labDesc.text = "[3c646e]" + LanUtil.getValue(string.Format(LanUtil.getValue(310575),PackListUtil.getInstance().promptNumber));
	}

	/// <summary>
	/// Hides the item icon and places a soul sprite on the content object; Next destroys it before
	/// the following tip.
	/// </summary>
	private void CreateSoulEatUI()
	{
		icon.Value = null;
		icon.gameObject.SetActive(false);

		btnLab = LanUtil.getValue(273030);
		btnEnter.setText(btnLab);
		DeleteOtherIcon();
		labTitle.text = LanUtil.getValue(LanUtil.getValue(310576));
		labDesc.text = "";
		iconBG.gameObject.SetActive(false);
		soulIcon = UICreate.createUISprite(content, "icon_yuanshen",0,0,null,null);
		soulIcon.depth = 1;
	}

	/// <summary>
	/// Shows the groom's head image and name, with one of two titles chosen by whether stage is 0.
	/// </summary>
	private void CreateWeddingParty(msg.MarryParty partyData)
	{
		icon.Value = null;
		icon.gameObject.SetActive(false);
		DeleteOtherIcon();

		btnLab = LanUtil.getValue("286054");
		btnEnter.setText(btnLab);

		string tempTitle = "";
		if (partyData.stage == 0)
		{
			tempTitle = LanUtil.getValue("286051");
		}
		else 
		{
			tempTitle = LanUtil.getValue("286052");
		}

		labTitle.text = tempTitle; 

		string partnerName  = string.Format(LanUtil.getValue(286053),partyData.groom);
		labDesc.text = partnerName;
		iconBG.gameObject.SetActive(true);

		// The head image name comes from digits of groomOcc; for example, groomOcc 123 gives occ 3
		// - 1 = 2 and the name "town_1_2". The value needs at least three digits.
		int occ = int.Parse(partyData.groomOcc.ToString()[2].ToString()) - 1;
		string occName = "town_" + partyData.groomOcc.ToString()[0] + "_" + occ;
		// Any earlier head image is destroyed and a new one is created, so only one head image
		// sits under iconBG.
		if(headImg == null)
		{
			headImg = UICreate.createSimpleBg(iconBG.gameObject,UrlManager.GetImagesPath("icon/headIcon/" + occName + ".png"),0,0,0,0,0);
			headImg.depth = 1;
		}
		else
		{
			Destroy(headImg.gameObject);
			headImg = UICreate.createSimpleBg(iconBG.gameObject,UrlManager.GetImagesPath("icon/headIcon/" + occName + ".png"),0,0,0,0,0);
			headImg.depth = 1;
		}

	}

	private void CreateBeastUI(ToolVO beastBox)
	{
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = beastBox;
		
		btnLab = LanUtil.getValue(273045);
		btnEnter.setText(btnLab);
		
		labTitle.text = LanUtil.getValue("273056");
		labDesc.text = ToolUtil.getItemNameWithColor(beastBox);
	}

	private void SetDataGodSoul(ToolVO ShenhunBox)
	{
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = ShenhunBox;
		
		btnLab = LanUtil.getValue(273045);
		btnEnter.setText(btnLab);
		
		labTitle.text = LanUtil.getValue("273056");
		labDesc.text = ToolUtil.getItemNameWithColor(ShenhunBox);
	}

	/// <summary>
	/// Uses a fixed item looked up by id only as the icon, with an empty description.
	/// </summary>
	private void SetFindResouresce()
	{
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = MoreUtil.getVoById("3990040000004");
		
		btnLab = LanUtil.getValue(273022);
		btnEnter.setText(btnLab);
		labDesc.text = "";
		labTitle.text = LanUtil.getValue("273057");
	}
	
	private void SetDataFunction()
	{
		ToolVO tempTool = MoreUtil.getVoById("3990040000007");
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = tempTool;
		
		btnLab = LanUtil.getValue("273058");
		btnEnter.setText(btnLab);
		labTitle.text = LanUtil.getValue("273059");
		labDesc.text = "";
	}

	private void SetDataBuyVIPCard(ToolVO VipCar)
	{
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = VipCar;
		btnLab = LanUtil.getValue(273020);
		btnEnter.setText(btnLab);
		labTitle.text = LanUtil.getValue(273021);
		labDesc.text = ToolUtil.getItemNameWithColor(VipCar);
	}

	/// <summary>
	/// The icon comes from the DaoBao item id and the title from the tip's own name string.
	/// </summary>
	private void SetObtainDaoBaoData(ObtainDaoBaoPopUpVO ob)
	{
		icon.gameObject.SetActive(true);
		icon.Value = MoreUtil.getVoById(ob.itemID);
		labTitle.text = ob.strName;
		btnLab  = LanUtil.getValue(273022);
		btnEnter.setText(btnLab);
		DeleteOtherIcon();
		labDesc.text = "";
	}

	private void SetHookCardItemData(ToolVO hookCard)
	{
		icon.gameObject.SetActive(true);
		icon.Value = hookCard;
		labTitle.text = LanUtil.getValue(273023);
		btnLab = LanUtil.getValue(273024);
		btnEnter.setText(btnLab);
		DeleteOtherIcon();
		labDesc.text = ToolUtil.getItemNameWithColor(hookCard);
	}

	/// <summary>
	/// One of the four setters that start the auto-confirm countdown; the button first shows
	/// "caption(6)" because time is still 6 from the last reset.
	/// </summary>
	private void SetDataLevelBox(ToolVO levelBox)
	{
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = levelBox;
		btnLab = LanUtil.getValue(273025);
		btnEnter.setText(string.Format(btnLab + "({0})",time));
		SetLimitTime();
		labTitle.text = LanUtil.getValue("273056");
		labDesc.text = ToolUtil.getItemNameWithColor(levelBox);
	}

	/// <summary>
	/// The tip data, as a string, serves both as the lookup key for the title and as the raw
	/// description text.
	/// </summary>
	private void SetDataPackFull()
	{
		icon.Value = null;
		icon.gameObject.SetActive(false);
		string title = curVO.data.ToString();
		btnLab = LanUtil.getValue(273026);
		btnEnter.setText(btnLab);

		DeleteOtherIcon();
		labTitle.text = LanUtil.getValue(title);
		labDesc.text = title;
		iconBG.gameObject.SetActive(true);
		OtherIcon = UICreate.createUISprite(iconBG.gameObject, "town_featuresicon3", 0, 0, null, null);
		OtherIcon.depth = 1;

	}

	/// <summary>
	/// The character at index 10 of the id picks between two titles, so ids must have at least 11
	/// characters; any other character keeps the previous title.
	/// </summary>
	private void SetDataEquip(ToolVO equip)
	{
		icon.gameObject.SetActive(true);
		icon.Value = equip;
		btnLab = LanUtil.getValue(273027);
		btnEnter.setText(btnLab);

		DeleteOtherIcon();
		char sz = equip.id[10];
		if(sz == '1')
		{
			labTitle.text = LanUtil.getValue(273028);
		}
		else if(sz == '2')
		{
			labTitle.text = LanUtil.getValue(273029);
		}
		labDesc.text = ToolUtil.getItemNameWithColor(equip);
	}

	private void SetDataFaQi()
	{
		icon.Value = null;
		icon.gameObject.SetActive(false);

		btnLab = LanUtil.getValue(273030);
		btnEnter.setText(btnLab);

		DeleteOtherIcon();
		labTitle.text = LanUtil.getValue(273031);
		labDesc.text = LanUtil.getValue(273031);
		iconBG.gameObject.SetActive(true);
		OtherIcon = UICreate.createUISprite(iconBG.gameObject, "town_featuresicon4", 0, 0, null, null);
		OtherIcon.depth = 1;
		
	}
		
	private void SetDataVipBuy(ToolVO VipBuy)
	{
		icon.gameObject.SetActive(true);
		icon.Value = VipBuy;
		
		btnLab = LanUtil.getValue(273032);
		btnEnter.setText(btnLab);

		DeleteOtherIcon();
		labTitle.text = LanUtil.getValue(273033);
		labDesc.text = "";
	}

	private void SetDataVipCardGQ(ToolVO VipCard)
	{
		icon.gameObject.SetActive(true);
		icon.Value = VipCard;
		
		btnLab = LanUtil.getValue(273034);
		btnEnter.setText(btnLab);

		DeleteOtherIcon();
		labTitle.text = LanUtil.getValue(273035);
		labDesc.text = ToolUtil.getItemNameWithColor(VipCard);
	}

	private void SetDataHookTime(ToolVO HookCard)
	{
		icon.gameObject.SetActive(true);
		icon.Value = HookCard;
		
		btnLab = LanUtil.getValue(273036);
		btnEnter.setText(btnLab);

		DeleteOtherIcon();
		labTitle.text = LanUtil.getValue(273037);
		// Chooses one of two descriptions depending on whether offline hook time remains.
		if(OffLineHookData.getInstances().remainHookTime>0){
			labDesc.text = LanUtil.getValue(273038);
		}
		else{
			labDesc.text = LanUtil.getValue(273055);
		}
	}
	
	/// <summary>
	/// The icon is looked up from the activity's icon_id, and the activity name is used as the
	/// description.
	/// </summary>
	private void SetDataActivity(DailyLimiteData activity)
	{
		DeleteOtherIcon();
		
		icon.gameObject.SetActive(true);
		ToolVO iconVo = MoreUtil.getVoById(activity.icon_id);
		icon.Value = iconVo;
		
		btnLab = LanUtil.getValue(273039);
		btnEnter.setText(btnLab);

		labTitle.text = LanUtil.getValue(273040);
		labDesc.text = activity.activityName;
	}

	private void SetDataItemBox(ToolVO itemBox)
	{
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = itemBox;
		btnLab = LanUtil.getValue(273041);
		btnEnter.setText(string.Format(btnLab + "({0})",time));
		SetLimitTime();
		labTitle.text = LanUtil.getValue("273056");
		labDesc.text = ToolUtil.getItemNameWithColor(itemBox);
	}

	private void SetDataVIPCard(ToolVO VipCar)
	{
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = VipCar;
		
		btnLab = LanUtil.getValue(273043);
		btnEnter.setText(btnLab);

		labTitle.text = LanUtil.getValue(273044);
		labDesc.text = ToolUtil.getItemNameWithColor(VipCar);
	}

	private void SetDataFaYin(ToolVO item)
	{
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = item;
		btnLab = LanUtil.getValue(273045);
		btnEnter.setText(btnLab);
		labTitle.text = LanUtil.getValue("273056");
		labDesc.text = ToolUtil.getItemNameWithColor(item);
	}

	/// <summary>
	/// Destroys the extra sprite but leaves the field set; Unity's overloaded null check treats the
	/// object as null once destruction takes effect.
	/// </summary>
	private void DeleteOtherIcon()
	{
		if(OtherIcon != null)
		{
			Destroy(OtherIcon.gameObject);
		}
	}

	private void hideBtn(string txt)
	{
	}


	
	private void SetItemData(ToolVO item)
	{
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = item;
		// Same index-10 rule as SetDataEquip, except that any other character falls back to the
		// localized item name as the title.
		char sz = item.id[10];
		if(sz == '1')
		{
			labTitle.text = LanUtil.getValue(273047);
		}
		else if(sz == '2')
		{
			labTitle.text = LanUtil.getValue(273048);
		}
		else
		{
			labTitle.text = LanUtil.getValue(item.name);
		}
		
		btnLab = LanUtil.getValue(273049);

		btnEnter.setText(string.Format(btnLab + "({0})",time));
		SetLimitTime();
		labDesc.text = ToolUtil.getItemNameWithColor(item);
	}
	
	/// <summary>
	/// Starts SetTime at once and then every second; Next and EnterClick stop it with CancelInvoke.
	/// </summary>
	private void SetLimitTime()
	{
		time = 6;
		InvokeRepeating("SetTime",0f,1);

	}

	/// <summary>
	/// Each tick shows the current count and then decrements it, so a start of 6 displays 6, 5,
	/// ..., 0 and presses Enter on the tick that shows 0. While any first-level panel is open the
	/// tick returns early, so the count pauses.
	/// </summary>
	private void SetTime()
	{
		if(MainWinUtil.currentFirstPanelListCount()>0)
		{
			return;
		}
		btnEnter.setText(string.Format(btnLab + "({0})",time));
		if(time == 0)
		{
			EnterClick(btnEnter.gameObject);
		}
		time-- ;
	}
	

	private void SetData(EquipVO equipVO)
	{
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = equipVO;
		labTitle.text = LanUtil.getValue(273050);
		btnLab = LanUtil.getValue(273051);
		btnEnter.setText(string.Format(btnLab + "({0})",time));
		SetLimitTime();
		labDesc.text = ToolUtil.getItemNameWithColor(equipVO);
		
	}
	/// <summary>
	/// 装备详情信息
	/// </summary>
	/// <param name="equipVO">Equip V.</param>
	private void SetEquipDetail(EquipVO equipVO)
	{
		DeleteOtherIcon();
		icon.gameObject.SetActive(true);
		icon.Value = equipVO;
		labTitle.text = LanUtil.getValue(273052);
		btnLab = LanUtil.getValue(273053);
		btnEnter.setText(btnLab);
		labDesc.text = ToolUtil.getItemNameWithColor(equipVO);
	}
	
	/// <summary>
	/// Hides the item icon and shows the boss image from bossImg under iconBG, replacing any
	/// earlier head image.
	/// </summary>
	private void SetBossRelive(object bossData)
	{
		ObtainTreasureData boss = bossData as ObtainTreasureData;
		labTitle.text = LanUtil.getValue(115051);
		btnLab = LanUtil.getValue(115004);
		btnEnter.setText(btnLab);
		labDesc.text = boss.name;
		DeleteOtherIcon();
		
		icon.Value = null;
		icon.gameObject.SetActive(false);
		iconBG.gameObject.SetActive(true);
		
		if(headImg == null)
		{
			headImg = UICreate.createSimpleBg(iconBG.gameObject,boss.bossImg,0,0,0,0,0);
			headImg.depth = 1;
		}
		else
		{
			Destroy(headImg.gameObject);
			headImg = UICreate.createSimpleBg(iconBG.gameObject,boss.bossImg,0,0,0,0,0);
			headImg.depth = 1;
		}
	}
	
	/// <summary>
	/// Empties the queue but leaves curVO, isPlaying and any running countdown as they are; the
	/// next Next call then finds nothing left and hides the panel.
	/// </summary>
	public void Clear()
	{
		tipsList.Clear();
	}

	/// <summary>
	/// Slides the panel back to its stored px, py, pz, or 500 right and 450 down from it to hide,
	/// using MainWinUtil's show and hide durations.
	/// </summary>
	public void showEverything(bool isShow)
	{
		if(isShow)
		{
			iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(px,py,pz),"time",MainWinUtil.flashShowTime,"islocal",true,"oncomplete","SwithOutEnd"));
		}
		else
		{
			iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(px + 500,py - 450,pz),"time",MainWinUtil.flashHideTime,"islocal",true,"oncomplete","SwithOutEnd"));
		}
	}
}
