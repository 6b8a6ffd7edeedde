/*
 * Builds the in-game HUD and then drives it for the rest of the session. The constructor creates a
 * root GameObject with its own UIPanel under the main UI object and registers a mediator with this
 * instance, then initUI builds the permanent sub-panels, placing them relative to the static
 * anchor objects. Many methods forward an update to one of those sub-panels or a singleton
 * manager, or broadcast an AppFacade notification. Transient pieces such as the fighting info
 * view, the countdown labels and the loaded effects are created on demand and torn down again. The
 * countdowns are ticked by callbacks registered with TimeManager, and each callback removes itself
 * once its counter drops below zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Proto;
using AssemblyCSharp;

/// <summary>
/// Not a MonoBehaviour: it reaches the scene only through the root object it creates and through
/// static helpers, so the timer and tween callbacks below are the only things that drive it over
/// time.
/// </summary>
public class MainPanel
{
	/// <summary>
	/// Root of this HUD; it is passed as the parent to the sub-panels, and the loaded effects are
	/// parented to its transform, so the root's UIPanel depth and render queue settings apply to
	/// them.
	/// </summary>
	private GameObject gameObject;

	/// <summary>
	/// The anchors are assigned elsewhere and must be set before the constructor runs: initUI reads
	/// the local positions of topLeft, topRight and bottomRight and uses bottomLeft and bottomRight
	/// as parents, so a null anchor throws a NullReferenceException there.
	/// </summary>
	public static GameObject topLeft;//主界面左上
	public static GameObject topRight;//主界面右上
	public static GameObject topMiddle;
	public static GameObject bottomLeft;
	public static GameObject bottomRight;
	public static GameObject bottomMiddle;
	
	public static bool isShowIconState = true;
	
	private TopRightPanel topRightPanel;
	private PlayerPanel playerPanel;
	private NpcHeadPanel npcPanel;
	private BossHeadPanel bossPanel;
	private SkillIconPanel skillPanel;
	private TaskAndTeamPanel taskAndTeamPanel;
	private MainUIGameCopyPanel mainUiGameCopyPanel;//关卡界面
	private FightingInfoPanel fightingInfoPanel;//战斗信息
	private TowardsWelkinInfoPanel TWInfoPanel;//冲霄战场信息
	private FunctionOpenPanel functionOpen;
	private TabThingIcon tabIcon;
	private	PingTips pingTips;
	private GameObject chatPrefabs;
	private GameObject chatGO;
	
	/// <summary>
	/// Holds -1 until a timed notice arrives; timeLabelCountDown lowers it once per tick and tears
	/// the label down on the tick that takes it below zero.
	/// </summary>
	private int leftTime = -1;//冲霄战争倒计时
	
	/// <summary>
	/// Ticks left before cantOpenLabel is destroyed. CantOpenActivity resets it to 5, and OnTimer1
	/// removes the label on the sixth tick, when the decrement goes from 0 to -1.
	/// </summary>
	private int disappearTime = 5;
	
	private GameObject joystick;
	/// <summary>
	/// These hold the joystick's resting local position, captured on its first hide. joyPx equal to
	/// 0 serves as the "not captured yet" marker.
	/// </summary>
	private float joyPx;
	private float joyPy;
	private float joyPz;
	
	public BuffPanel buffPanel;
	
	private UILabel timeLabel;
	private UILabel voteLabel;
	private UILabel watchLabel;
	
	private FightBeAttackedListPanel attactedPanel;
	
	/// <summary>
	/// Seconds left on the vote countdown; set from the notice value when voteLabel is created and
	/// lowered by VoteTimeCountDown.
	/// </summary>
	private int voteTime;
	
		/// <summary>
		/// The order of steps matters. The mediator is registered first. The root is then parented
		/// and published through DataUtils.getMainPanelGo. mainUIDepth is reset to 0 just before
		/// getMainPanelNextDepth supplies this panel's depth. initUI runs last because the
		/// sub-panels need the finished root. StartAt makes NGUI begin this panel's render queue at
		/// the fixed starting value set here instead of assigning one automatically.
		/// </summary>
		public MainPanel()
	{
		new MainWinUtil();
		AppFacade.getInstance().RegisterMediator(new MainWinMediaor(this));
		GameObject go = DataUtils.getMainUIGo;
		gameObject = new GameObject();
		gameObject.name = "mainPanel";
		// Copying the main UI object's layer keeps the new root on the same layer as the rest of
		// the UI, so the same camera culling applies to it.
		gameObject.layer = go.layer;
		gameObject.transform.parent = go.transform;
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localPosition = new Vector3(0,0,0);
		DataUtils.getMainPanelGo = gameObject;
		MainWinUtil.mainUIDepth = 0;
		UIPanel panel = gameObject.AddComponent<UIPanel>();
		panel.depth = MainWinUtil.getMainPanelNextDepth();
		panel.renderQueue = UIPanel.RenderQueue.StartAt;
		panel.startingRenderQueue = 3390;
		initUI();
	}
	
	public TopRightPanel topRightP
	{
		get{return topRightPanel;}
	}
	

	/// <summary>
	/// Kept so that a repeat load can destroy the previous instance first and so that removeEffect
	/// can destroy it when the timer fires.
	/// </summary>
	GameObject wealthyFromSkyEffect;
	
	/// <summary>
	/// Builds each permanent sub-panel once. Positions are integer-truncated anchor coordinates
	/// plus offsets, and several of the offsets are multiplied by GlobalVar.winScale so that
	/// spacing shrinks with the window scale.
	/// </summary>
	private void initUI()
	{
		PopupUtil.showTransparentBg(0,true);
        PopupUtil.setBgShow(false);
		
		playerPanel = PlayerPanel.getInstance(gameObject);
		int playerPosX = (int)(topLeft.transform.localPosition.x);
		int playerPosY = (int)(topLeft.transform.localPosition.y);
		playerPanel.setLocation(playerPosX - 7, playerPosY+1, -10);
		
		npcPanel = new NpcHeadPanel(gameObject,null);
		int npcPosX = (int)(topLeft.transform.localPosition.x + 440);
		int npcPosY = (int)(topLeft.transform.localPosition.y);
		npcPanel.setLocation(npcPosX,npcPosY,0);
		npcPanel.setVisible(false);
		
		bossPanel = new BossHeadPanel(gameObject);
		// Worked example: with winScale 1 the second term is zero and the boss head sits 560 right
		// of topLeft. With winScale 0.5 it sits 560*0.5 - 0.5*204 = 280 - 102 = 178 right of
		// topLeft.
		int bossPosX = (int)(topLeft.transform.localPosition.x + 560*GlobalVar.winScale - (1-GlobalVar.winScale) * 204);
		int bossPosY = (int)topLeft.transform.localPosition.y-60;
		bossPanel.setLocation(bossPosX,bossPosY,0);
		bossPanel.setVisible(false);
		
		skillPanel = new SkillIconPanel(gameObject);
		// At winScale 1 the skill block sits 92 left of and 100 above the bottom-right anchor;
		// both offsets shrink in proportion to winScale.
		int skillPosX = (int)(bottomRight.transform.localPosition.x - 92 * GlobalVar.winScale);
		int skillPosY = (int)(bottomRight.transform.localPosition.y + 100 * GlobalVar.winScale);
		skillPanel.setLocation(skillPosX,skillPosY,0);
		
		int torx = (int)(topRight.transform.localPosition.x);
		int tory = (int)(topRight.transform.localPosition.y);
		
		DataUtils.getUIRootCamera.GetComponent<Camera>().nearClipPlane =-5f;
		DataUtils.getUIRootCamera.GetComponent<Camera>().farClipPlane = 1;
		
		taskAndTeamPanel = UICreate.create<TaskAndTeamPanel>(gameObject,0,0,0);
		int tatX = (int)(topLeft.transform.localPosition.x);
		// The task and team panel sits 215 scaled units below the truncated anchor y and 105
		// scaled units right of the anchor x. For example, anchor y 300 at winScale 1 gives y 85.
		int tatY = playerPosY - (int)(215 * GlobalVar.winScale);
		taskAndTeamPanel.setLocation(tatX+105*GlobalVar.winScale,tatY,-10);
		
		tabIcon = UICreate.create<TabThingIcon>(bottomRight,0,0,0);
		
		buffPanel = new BuffPanel(gameObject);
		
		Joystick js = UICreate.create<Joystick>(bottomLeft,0,0,0);
		// Every joystick callback goes through onPress, which stops hook collecting and cancels
		// automatic task running.
		js.onClick = onPress;
		joystick = js.gameObject;
		
		UILabel flashLabel = UICreate.createLabelType(bottomLeft, LanUtil.getValue(273003), 115, 0, 23, 200, 21, 18);
		
		// The chat object is kept so that showFihgtingInfo and removeFihgtingInfo can deactivate
		// and restore it.
		chatGO = ChatManager.GetInstance().initChatprefab(gameObject.transform);
		
		functionOpen = UICreate.create<FunctionOpenPanel>(gameObject, 0, 0, 0);
		
		ExpProgress.getInstance().updateData();
		
		PhoneInfoPanel.getInstance().SetActive(true);

       attactedPanel = new FightBeAttackedListPanel(gameObject);
    }


	public void updateBeAttackedListPanel()
	{
		if(attactedPanel != null)
		{
			attactedPanel.updateAttacked();
		}
	}
	
	
	/// <summary>
	/// Creates the fighting info component on the first show and disposes it on hide, so a non-null
	/// field is the test the other fighting methods use to tell whether the view is up. A show
	/// while the component exists, or a hide while it is null, does nothing.
	/// </summary>
	private void showOrHideFightingInfoPanel(bool isShow)
	{
		if(fightingInfoPanel == null && isShow == true)
		{
			fightingInfoPanel = gameObject.AddComponent<FightingInfoPanel>();
			int fightingPosX = (int)(topLeft.transform.localPosition.x) 
				+ (int)(GlobalVar.fullScreenWidth - 960 + 85)/2;
			int fightingPosY = (int)(topLeft.transform.localPosition.y);
			fightingInfoPanel.setLocation(0,fightingPosY,0);
			fightingInfoPanel.setVisible(true);
		}
		if((isShow == false) && (fightingInfoPanel != null))
		{
			fightingInfoPanel.setVisible(false);
			fightingInfoPanel.dispose();
			fightingInfoPanel = null;
		}
	}
	
	public void tabIconClick()
	{
		if(tabIcon != null)
		{
			tabIcon.changClick();
		}
	}
	
	/// <summary>
	/// Runs the same way whatever the bool argument is, so both pressing and releasing the joystick
	/// stop collecting and cancel auto tasks; each step is guarded so it only acts when there is
	/// something to stop.
	/// </summary>
	private void onPress(GameObject g,bool b)
	{
		if (HookControl.Instance != null)
			HookControl.Instance.StopCollect();
		if (TaskManager.GetInstance().IsAutoing())
			TaskManager.GetInstance().CancelAutoDoTask();
	}
	
	/// <summary>
	/// These forwarders assume initUI has already created playerPanel.
	/// </summary>
	public void updateContract(int leftTick)
	{
		playerPanel.updateContract(leftTick);
	}
	
	/// <summary>
	/// After the panel refresh, the cached oneKeyState is compared with a freshly computed value.
	/// Only when they differ is the new value stored and a full task update dispatched, so repeat
	/// calls with no change dispatch nothing.
	/// </summary>
	public void updatePlayerLevel()
	{
		playerPanel.updatePlayerLevel();
		
		playerPanel.updateFightButton();
		int state = TaskManager.GetInstance().oneKeyState;
		int state2 = TaskManager.GetInstance().GetOneKeyState();
		if (state != state2)
		{
			TaskManager.GetInstance().oneKeyState = state2;
			TaskListenerManager . GetInstance (). dispatchEvent (new TaskUpdateVO(TaskUpdateType.UPDATE_ALL));
		}
	}
	
	/// <summary>
	/// Runs the same one-key state comparison as updatePlayerLevel but without refreshing the
	/// player panel.
	/// </summary>
	public void UpdatePlayerVip(int level)
	{
		int state = TaskManager.GetInstance().oneKeyState;
		int state2 = TaskManager.GetInstance().GetOneKeyState();
		if (state != state2)
		{
			TaskManager.GetInstance().oneKeyState = state2;
			TaskListenerManager . GetInstance (). dispatchEvent (new TaskUpdateVO(TaskUpdateType.UPDATE_ALL));
		}
		
	}
	
	public void updatePlayerHp()
	{
		playerPanel.updatePlayerHp();
	}
	
	public void updatePlayerFighting()
	{
		playerPanel.updateFighting();
	}
	
	public void updatePlayerOcc()
	{
		playerPanel.updatePlayerOcc();
	}
	
	public void UpdateFightMode(){
		playerPanel.UpdateFightMode();
	}
	
	public void UpdateGOLDmoneyLabel(){
		playerPanel.updateGOLDmoneyLabel();
	}
	
	public void UpdateCOPPERmoneyLabel(){
		playerPanel.updateCOPPERmoneyLabel();
	}
	
	internal void updatePlayerMp(){
		playerPanel.updatePlayerMp();
	}
	
	public void refreshRoleData()
	{
		playerPanel.refreshData();
		ExpProgress.getInstance().updateData();
	}
	
	/// <summary>
	/// The npc and boss head contents are hidden before the exp panel is asked to show with z.
	/// </summary>
	public void showExpPanel(int z){
		npcPanel.showEverything(false);
		bossPanel.showEverything(false);
		ExpPanel.getInstance().callShow(z);
	}
	
	public void hideExpPanel(){
		ExpPanel.getInstance().hide();
	}
	
	public void hideOrShowPhotoInfoPanel(bool isShow)
	{
		PhoneInfoPanel.getInstance().SetActive(isShow);
	}
	
	public void hideOrShowPlayerPanel(bool isShow)
	{
		playerPanel.showEverything(isShow);
	}
	
	public void hideOrShowPlayerPanelNow(bool isShow)
	{
		playerPanel.showEverythingNow(isShow);
	}
	
	/// <summary>
	/// Every target is driven to the opposite of isShow. The tab icon and chat are set directly,
	/// TaskAndTeamVisible and playerPanel are sent the negated flag, and hookIconState is sent 0
	/// when showing and 1 when hiding.
	/// </summary>
	public void updateExpPanelState(bool isShow){
		AppFacade.getInstance ().SendNotification ("TaskAndTeamVisible",isShow == false);
		AppFacade.getInstance().SendNotification("playerPanel",(isShow == false));
		AppFacade.getInstance().SendNotification("hookIconState",(isShow == true) ? 0 : 1);
		tabIcon.showEverything(!isShow);
		
		ChatManager.GetInstance().showEvertying(!isShow);
	}
	
	/// <summary>
	/// The checks run in order. Nothing happens inside an area map. A body with non-zero boss goes
	/// to the boss head. Otherwise the call is dropped while the fighting info view is up, the boss
	/// head is hidden, and the npc head shows only for a selectable USER-kind body. body must be an
	/// AnData: the as-cast gives null for any other type, and reading boss from it throws.
	/// </summary>
	public void showNpcHead(ThingData body)
	{
		if(FuBenUtil.isInArea == true)
		{
			return;
		}
		if((body as AnData).boss != 0)
		{
			showBossHead(body);
		}
		else
		{
			if(isShowFightinfo == true)
			{
				return;
			}
			
			hideBossHead();
			if((MainWinUtil.canSelected(body) == true) && body.kind == AnKind.USER){
				npcPanel.refreshData(body);
				npcPanel.setVisible(true);
			}
			else
			{
				npcPanel.setVisible(false,0);
			}
		}
	}
	public void showBossHead(ThingData body)
	{
		npcPanel.setVisible(false);
		bossPanel.setVisible(true);
		bossPanel.refreshData(body);

			if(FuBenUtil.isGongBoss()){
			}
	}
	/// <summary>
	/// The boss head is hidden only when its content is active. The killer marker is then cleared
	/// by passing boss id 0, whether or not a boss head was showing.
	/// </summary>
	public void hideBossHead()
	{
		if(bossPanel != null)
		{
			if(bossPanel.content.gameObject.activeSelf)
			{
				bossPanel.setVisible(false);
			}
		}

		if(BossInfoPanel.instance != null)
		{
			
		}
		
		//离开boss场景后移除boss场景杀手列表瞄点
		if(ShuShanInfoPanel.instance != null)
			ShuShanInfoPanel.instance.updateBossKillerInfoByBossID(0);
	}
	public void hideNpcHead()
	{
		npcPanel.setVisible(false);
	}
	public void showTopMenu(bool b)
	{
	}
	
	public void showVip(bool show)
	{
		playerPanel.showVip(show);
	}
	
	
	public void hideTaskAndTeam(bool isHide = false){
		
	}
	
	
	//	隐藏任务与组队
	public void SetVisibleTaskAndTeam(bool isShow)
	{
		taskAndTeamPanel.showEverything(isShow);
	}
	
	//稀有图的显示与隐藏
	public void rIconsShow(bool isShow){
	}

	public void SetTaskViewByIndex(int index)
	{
		taskAndTeamPanel.changeViewByIndex(index); 
	}
	
	public void refuBossData(){
		taskAndTeamPanel.rekingdata();		
	}
	
	/// <summary>
	/// Splits on data.boss the same way showNpcHead does. For a boss, only the boss hp bar is
	/// updated and the npc head is hidden. Otherwise the boss head is hidden, and the npc head
	/// shows hp only outside area maps and fighting copies and only for USER kind. Unlike
	/// showNpcHead, this does not check isShowFightinfo.
	/// </summary>
	public void updateNpcHp(AnData data)
	{
		if(data.boss != 0)
		{
			npcPanel.setVisible(false);
			bossPanel.setHpData(data.hp);
		}
		else
		{
			bossPanel.setVisible(false);
			if(FuBenUtil.isInArea == false && FuBenUtil.isFightingFuBen() == false && data.kind == AnKind.USER)
			{
				npcPanel.setVisible(true);
				npcPanel.setHpData(data);
			}
			else
			{
				npcPanel.setVisible(false);
			}
		}
	}
	
	
	public void showBossSkillBar(Proto80400213 s)
	{
		bossPanel.showSkillBar(s);
	}
	public void updateActListIcon(object data)
	{	
	}
	
    /// <summary>
    /// These award calls forward only when an AwardPanel instance exists; otherwise the data is
    /// dropped.
    /// </summary>
    public void updateWelfareIcon(object data)
    {
        if (AwardPanel.instance != null)
            AwardPanel.instance.updateWelfareIcon(data);
    }

    public void onlineAwardNoti(object data)
    {
		if (AwardPanel.instance != null)
			AwardPanel.instance.onlineAwardNoti (data);
    }

	public void updateLoginGiftIcon(object data)
	{
	}

	public void welfareNoti(object data)
	{
		if (AwardPanel.instance != null)
			AwardPanel.instance.welfareNoti (data);
	}

	public void hideTaskTishi(bool b)
	{
	}
	
	public void hideDownIcon(){
	}
	
	public void onNoTask(int data)
	{
	}
	
	/// <summary>
	/// Copies the faction fighting leftTime into the fighting info countdown, but only when that
	/// panel exists, is showing, and fighting data has arrived.
	/// </summary>
	public void rAreaBegin()
	{
		if(fightingInfoPanel != null && fightingInfoPanel._show && FactionFightingUtil.fightingData != null)
		{
			fightingInfoPanel.setCountDown(FactionFightingUtil.fightingData.leftTime);	
		}
	}
	
	public void updateMapLabel(int sceneId)
	{
		if (topRightPanel == null)
		{
			return;
		}
	}
	
	/// <summary>
	/// Only showFuBenPanelIndex 2 shows the faction war panel; every other value hides it.
	/// </summary>
	public void showFactionWarInfo (FubenTypeVo s)
	{
		if (s.showFuBenPanelIndex == 2)
		{
			FubenRankUtil.showFactionWarPanel(true);
		}
		else 
		{
			FubenRankUtil.showFactionWarPanel(false);
		}
	}
	
	/// <summary>
	/// Uses the same index-2 rule as showFactionWarInfo, applied to FubenRankUtil.showPanel.
	/// </summary>
	public void showFubenInfo (FubenTypeVo s)
	{
		if (s.showFuBenPanelIndex == 2)
		{
			FubenRankUtil.showPanel(true);
		}
		else 
		{
			FubenRankUtil.showPanel(false);
		}
	}
	
	public void fubenExitState(FubenTypeVo s)
	{
	}
	
	//战斗信息面板现实与隐藏 v1.0
	public void showFihgtingInfo()
	{
		// The fighting info component is created after the other parts are hidden, and setData
		// runs only outside area maps. isShowFightinfo is set last; from then until
		// removeFihgtingInfo, showNpcHead ignores non-boss bodies.
		playerPanel.setVisible(false);
		npcPanel.setVisible(false);
		//一键任务面板和组队面板被隐藏
		//聊天面板关闭
		taskAndTeamPanel.Hide(true);
		chatGO.gameObject.SetActive(false);
		showOrHideFightingInfoPanel(true);
		if(FuBenUtil.isArea() == false)
			fightingInfoPanel.setData();
		isShowFightinfo = true;
	}
	
	/// <summary>
	/// Reverses showFihgtingInfo step by step and also restores the npc head contents. Disposing
	/// the component means the next show builds a new one.
	/// </summary>
	public void removeFihgtingInfo()
	{
		playerPanel.setVisible(true);
		npcPanel.setVisible(true);
		npcPanel.showEverything(true);
		
		taskAndTeamPanel.Hide(false);
		chatGO.gameObject.SetActive(true);
		showOrHideFightingInfoPanel(false);
		isShowFightinfo = false;
	}
	
	/// <summary>
	/// Both do nothing while the fighting info view is closed, because the field is null then.
	/// </summary>
	public void updateFightingData()
	{
		if(fightingInfoPanel != null)
			fightingInfoPanel.updateData();
	}
	public void setFightingData()
	{
		if(fightingInfoPanel != null)
			fightingInfoPanel.setData();
	}
	
	/**********************************
	 * 地狱入口使用
	 * 更新地狱入口进度 
	 * **********************************/
	public void UpdateHellProgress()
	{

	}

	public void UpdateHellEffectState(bool isShow)
	{

	}


	public void UpDateStrongBtton()
	{
		List<string> list = StrongManager.GetInstance().ReturnFunction();
		bool  isShow = list.Count > 0;
	}
	
	public void SetBubbleStateStrong( bool isShow)
	{
	}
	
	//	隐藏与显示任务与队伍
	
	public void hideTaskTeam(bool hide){
		taskAndTeamPanel.Hide(hide);
	}
	
	public void hideTopRightPanel(bool hide)
	{
	}
	
	public void hideHookIcon(int hide)
	{
	}
	
	public void setMapName()
	{
	}
	
	public void playWinMainIconEffects(object body){
	}
	
	public void showMap(bool isShow)
	{
	}
	
	public void showAnnounce(bool isShow)
	{
	}
	
	public void changeHookStates(object body)
	{
	}
	
	public void returnClickActivityIcon(string body)
	{
	}
	
	public void updateSingleTipIcon(int moduleType)
	{
	}
	
	
	public void hideSettingIcon()
	{
		AppFacade.getInstance().SendNotification("ignoreTipsItem");
	}
	
	
	//显示红点
	private void SetTipsData(int moduleType)
	{
		// Looks up the entry keyed "singleTip." plus moduleType, so moduleType 7 reads
		// "singleTip.7". A missing entry returns at once, and the player panel tip is not touched
		// either.
		Dictionary<string,object> jsonObject = JsonUtil.getMiniObject(TipsConfig.getConfig(),"singleTip." + moduleType) as Dictionary<string,object>;
		if(jsonObject == null)
			return;
		
		string module = JsonUtil.getString(jsonObject,"module");
		// type picks the target. Type 1 does nothing in this method. Type 2 routes through the exp
		// tip and a few named modules. Any other value sets single-module markers, where a
		// non-zero TipsIconVo.tipsStatue entry means the marker is on.
		int type = JsonUtil.getInt(jsonObject,"type");
		if(type == 1)//顶部图标红点
		{
		}
		else if(type == 2)//多界面界面红点
		{
			//新的经验提示放置在ExpPanel.cs
			string exp = JsonUtil.getString(jsonObject,"exp");
			if(!string.IsNullOrEmpty(exp))
				ExpPanel.getInstance().SetTipsData(exp);
			
			if(module == "Sworn") 
				AppFacade.getInstance().SendNotification("sSwornShowTips");
			
			// The pet point needs both exp equal to ExpPet and a non-null tab. Unlike the other
			// branches, it receives the raw status value rather than a bool.
			if(exp == "ExpPet" && JsonUtil.getString(jsonObject,"tab") != null)
			{
				PetsPanel.SetPointState(JsonUtil.getString(jsonObject,"tab"),TipsIconVo.tipsStatue[moduleType]);
			}

		}
		else//单独模块红点
		{
			if(module == "treasure")
				TreasureWindow.showNewMark(TipsIconVo.tipsStatue[moduleType] != 0);
			if(module == "vip")
			{
				if(playerPanel != null)
					playerPanel.ShowVIPTips(TipsIconVo.tipsStatue[moduleType] != 0);
			}
			if(module == "BossInfoPanel")
			{
				if(BossInfoPanel.instance != null)
					BossInfoPanel.instance.ShowTips(TipsIconVo.tipsStatue[moduleType] != 0);
			}
			// This runs whether or not a BossInfoPanel instance exists, so the static isTip flag
			// follows the status either way.
			if(module == "BossInfoPanel")
			{
				BossInfoPanel.isTip = TipsIconVo.tipsStatue[moduleType] != 0;	//	刷新一下isTip状态
			}
		}
		// Runs for every entry that was found, whatever its type, so the player panel tip always
		// reflects ExpPanel.isHasTips after a change.
		if(playerPanel != null)
			playerPanel.ShowTips(ExpPanel.getInstance().isHasTips());
	}
	
	//隐藏所有界面
	public void hideEveryThing(int type){
		// Type 1 is a restore path and acts only while the exp panel is not showing. If
		// isCallBackShow is set, it is cleared and the exp panel is reopened with 10 while the
		// bottom, the task and team panel, chat and the broadcasts stay hidden; otherwise all of
		// those are shown again. Any other type hides the exp panel if it is open, along with
		// every HUD part including the joystick.
		if(type == 1)
		{
			if(!ExpPanel.isShow)
			{
				if(ExpPanel.isCallBackShow)
				{
					ExpPanel.isCallBackShow = false;
					AppFacade.getInstance().SendNotification("showExpPanel",10);
					AppFacade.getInstance().SendNotification("hideOrShowBottom",false);
					AppFacade.getInstance().SendNotification("TaskAndTeamVisible",false);
					ChatManager.GetInstance().showEvertying(false);
					FloatTextControl.showBottomBroadcase(false);
					FloatTextControl.showTopBroadcase(false);
				}
				else
				{
					AppFacade.getInstance().SendNotification("playerPanel",true);
					AppFacade.getInstance().SendNotification("hideOrShowBottom",true);
					AppFacade.getInstance().SendNotification("TaskAndTeamVisible",true);
					ChatManager.GetInstance().showEvertying(true);
					FloatTextControl.showBottomBroadcase(true);
					FloatTextControl.showTopBroadcase(true);
				}
			}
		}
		else
		{
			if(ExpPanel.isShow)ExpPanel.getInstance().hide();
			playerPanel.showEverything(false);
			npcPanel.showEverything(false);
			bossPanel.showEverything(false);
			AppFacade.getInstance().SendNotification("TaskAndTeamVisible",false);
			skillPanel.showEverything(false);
			showJoystick(false);
			FloatTextControl.showBottomBroadcase(false);
			FloatTextControl.showTopBroadcase(false);
			AppFacade.getInstance().SendNotification("hideFightModeWindow");
			ChatManager.GetInstance().showEvertying(false);
			AppFacade.getInstance().SendNotification("hideOrShowBottom",false);
		}
	}

	public void SetActiveHellProgress( bool isShow)
	{
		if(taskAndTeamPanel == null)
			return;
		taskAndTeamPanel.SetActiveHellProgress(isShow);
	}
	
	public void ShowHellProgressEffect()
	{
		if(taskAndTeamPanel == null)
			return;
		taskAndTeamPanel.ShowHellProgressEffect();
	}
	
	public void FunctionOpenState( bool isPause){
		FunctionManager.GetInstance().SetOpenEffectState(isPause);
	}
	
	/// <summary>
	/// Stores the flag in isShowBottom and applies it to each bottom element. The joystick is moved
	/// by a tween rather than deactivated.
	/// </summary>
	public void hideOrShowBottom(bool isShow)
	{
		isShowBottom = isShow;
		skillPanel.showEverything(isShow);
		tabIcon.gameObject.SetActive(isShow);
		showJoystick(isShow);
		hideOrShowPhotoInfoPanel(isShow);
		ExpProgress.getInstance().showEverything(isShow);
	}
	
	public void updateSettingNotice()
	{
	}
	
	private bool isShowBottom = false;
	/// <summary>
	/// True from showFihgtingInfo until removeFihgtingInfo; showNpcHead reads it.
	/// </summary>
	private bool isShowFightinfo = false;
	
	/// <summary>
	/// Show tweens the joystick to local (100,100,0). Hide tweens it 200 left and 200 down from its
	/// captured resting position: a rest of (100,100,0) gives (-100,-100,0). The durations come
	/// from MainWinUtil's flash times.
	/// </summary>
	public void showJoystick(bool isShow)
	{
		if(isShow)
		{
			iTween.MoveTo(joystick,iTween.Hash("position",new Vector3(100,100,0), "time",MainWinUtil.flashShowTime, "islocal", true ,"oncomplete","SwithOutEnd"));
		}
		else
		{
			// The position is captured only on the first hide, while joyPx is still 0, so later
			// hides reuse the same target.
			if(joyPx == 0) {
				joyPx = joystick.transform.localPosition.x;
				joyPy = joystick.transform.localPosition.y;
				joyPz = joystick.transform.localPosition.z;
			}
			iTween.MoveTo(joystick,iTween.Hash("position",new Vector3(joyPx-200,joyPy-200,joyPz), "time",MainWinUtil.flashHideTime, "islocal", true ,"oncomplete","SwithOutEnd"));
		}
	}
	
	/// <summary>
	/// The pool's current and max hp are written into the shared PlayerData before the same data is
	/// handed to the player panel.
	/// </summary>
	public void GetBloodInfo(BloodPoolData data)
	{
		PlayerData.getInstance().data.currentHp = data.currentHp;
		PlayerData.getInstance().data.MaxBloodCap = data.MaxHp;
		playerPanel.GetBloodInfo(data);
	}
	
	public void UseMedicine()
	{
		playerPanel.UseMedicine();
	}
	
	internal void UpdateSAIcon(object body)
	{
	}
	
	/// <summary>
	/// show is called again only when the buff panel is already showing; a closed buff panel stays
	/// closed.
	/// </summary>
	public void UpdateBuffIcon()
	{
		playerPanel.updateBuffIcon();
		if(buffPanel.isShow)
		{
			buffPanel.show();
		}
	}
	
	public void showBuffPanel(bool b)
	{
		if(b)
			buffPanel.show();
		else
			buffPanel.hide();
	}
	
	internal void UpdateFirstCharge(int body)
	{
	}
	
	internal void UpdateRechargeState(int body)
	{
	}
	
	internal void ShowFirstChargeEffect()
	{
	}
	
	public void showXianzhongEffect()
	{
	}
	
	public void UpdateDayRechargeIcon()
	{
		if(!DayRechargeUtil.GetInstance().showIcon)
		{
			return;
		}
		
		if(DayRechargeUtil.GetInstance().CheckSeletedIndexNeedToJump(1) == -1)
		{
			return;
		}
	}	
	
	public void UpdateDailyTaskIcon()
	{
		if(DailyTaskUtil.GetInstance().isHasReward(-1))
		{
		}
	}
	
	public void UpdateAreaIcon(bool show)
	{
		if(MainWinUtil.IsOpenedFunction("area", false))
		{
		}
	}
	
	public void UpdateSacrificeIconEffect(bool show)
	{
	}
	
	public void UpdataFundIconEffect(bool show)
	{
	}
	
	public void UpdataWonderActivityIcon(object data)
	{
	}
	
	internal void CreateReward()
	{
	}
	
	internal void ShowLvAwardIcon(int num)
	{
        if (AwardPanel.instance != null)
            AwardPanel.instance.ShowLvAwardIcon(num);
	}
	
	internal void IsShowWealthyIcon()
	{
	}
	
	/// <summary>
	/// Skipped while a CornucopiaWindow instance exists. Otherwise the effect bundle is loaded with
	/// LoadWealthyFromSkyEffect as the completion callback.
	/// </summary>
	internal void PlayWealthyFromSkyEffect()
	{
		if(CornucopiaWindow.instance == null)
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_JYZB","effects"),LoadWealthyFromSkyEffect,null,null,null,2);
	}
	
	/// <summary>
	/// Destroys any earlier instance so only one copy exists. It then instantiates the prefab from
	/// the bundle, places it at the root's origin at unit scale, releases the loaded resource by
	/// url, and schedules removeEffect with FrameTimerManager.
	/// </summary>
	private void LoadWealthyFromSkyEffect(LoadParam param)
	{
		if(wealthyFromSkyEffect != null)
		{
			UnityEngine.Object.Destroy(wealthyFromSkyEffect);
		}
		wealthyFromSkyEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_JYZB",typeof(GameObject))) as GameObject;
		EffectUtil.resetShader(wealthyFromSkyEffect.transform,false,true);
		wealthyFromSkyEffect.name = "wealthyFromSkyEffect";
		wealthyFromSkyEffect.transform.parent = gameObject.transform;
		wealthyFromSkyEffect.transform.localScale = Vector3.one;
		wealthyFromSkyEffect.transform.localPosition = Vector3.zero;
		LoadManager.getInstance().removeResource(param.url);
		FrameTimerManager.getInstance().add(500,0,removeEffect);
	}
	
	private void removeEffect()
	{
		if(wealthyFromSkyEffect != null)
		{
			UnityEngine.Object.Destroy(wealthyFromSkyEffect);
		}
		// removeEffect unregisters itself, so each schedule fires once. The field still holds the
		// destroyed object, which Unity's overloaded null check reports as null once destruction
		// has happened.
		FrameTimerManager.getInstance().remove(removeEffect);
	}
	
	public Image GetPlayerHeadImg()
	{
		return playerPanel.headImage;
	}
	
	/// <summary>
	/// p true enters the watch state: the bottom controls are deactivated and a centred label is
	/// created under bottomMiddle, and the null guard keeps repeat calls from stacking labels. p
	/// false reactivates the controls and destroys the label.
	/// </summary>
	internal void TowardsWelkinWatchingStatue(bool p)
	{
		if(p)
		{
			if(tabIcon != null)
				tabIcon.gameObject.SetActive(false);
			if(skillPanel != null)
				skillPanel.setVisible(false);
			if(joystick != null)
				joystick.gameObject.SetActive(false);
			if(watchLabel == null)
			{
				watchLabel = UICreate.createLabel(bottomMiddle,"",0,0,100,30,20);
				watchLabel.name = "watchLabel";
				watchLabel.pivot = UIWidget.Pivot.Center;
				watchLabel.effectStyle = UILabel.Effect.Outline;
				watchLabel.fontSize = 30;
				watchLabel.depth = 2;
				// The label gets its own UIPanel at depth 200, so NGUI sorts it above panels of
				// lower depth.
				watchLabel.gameObject.AddComponent<UIPanel>().depth = 200;
				watchLabel.effectColor = new Color(1f,0.5f,0);
				watchLabel.transform.localPosition = new Vector3(0,100,-250);
				watchLabel.text = LanUtil.getValue(110337); 
			}
		}
		else
		{
			if(tabIcon != null)
				tabIcon.gameObject.SetActive(true);
			if(skillPanel != null)
				skillPanel.setVisible(true);
			if(joystick != null)
				joystick.gameObject.SetActive(true);
			if(watchLabel != null)
			{
				watchLabel.text = "";
				UnityEngine.Object.Destroy(watchLabel.gameObject);
				watchLabel = null;
			}
		}
	}
	
	public void AIFubenShowHide(bool p)
	{
	}

	internal void IsHideSettingIcon(bool p)
	{
	}
	
	private int totalNum = 0;
	
	/// <summary>
	/// obj_id selects the notice. Ids 1 and 2 replace the time label and start a countdown from
	/// obj_value: 1 is orange and higher on screen, 2 is red and lower. Id 3 starts voting. For ids
	/// 1 and 2 with a value of 0 or less, the freshly created label stays empty and no countdown is
	/// added.
	/// </summary>
	internal void TWTimeNotice()
	{
		if(TowardsWelkinVO.timeNotices != null)
		{
			if(TowardsWelkinVO.timeNotices.obj_id == 1 || TowardsWelkinVO.timeNotices.obj_id == 2)
			{
				DestroyTimeLabel();
				if(timeLabel == null)
				{
					timeLabel = UICreate.createLabel(bottomMiddle,"",0,0,100,30,20);
					timeLabel.name = "timeLabel";
					timeLabel.pivot = UIWidget.Pivot.Center;
					timeLabel.effectStyle = UILabel.Effect.Outline;
					timeLabel.fontSize = 35;
					timeLabel.depth = 2;
					timeLabel.gameObject.AddComponent<UIPanel>().depth = 200;
				}
			}
			if(TowardsWelkinVO.timeNotices.obj_id == 1 && TowardsWelkinVO.timeNotices.obj_value>0)

			{
				timeLabel.effectColor = new Color(1f,0.5f,0);
                timeLabel.text = string.Format(LanUtil.getValue(106900), TowardsWelkinVO.timeNotices.obj_value);
				leftTime = TowardsWelkinVO.timeNotices.obj_value;
				
				timeLabel.transform.localPosition = new Vector3(0,325,-350);
				TimeManager.add(timeLabelCountDown);
			}
			else if(TowardsWelkinVO.timeNotices.obj_id == 2 && TowardsWelkinVO.timeNotices.obj_value>0)
			{
				// 255.0f/255 evaluates to 1, so this is pure red.
				timeLabel.effectColor = new Color(255.0f/255,0,0);
                timeLabel.text = string.Format(LanUtil.getValue(106901), TowardsWelkinVO.timeNotices.obj_value);
				leftTime = TowardsWelkinVO.timeNotices.obj_value;
				
				timeLabel.transform.localPosition = new Vector3(0,130,-350);
				
				TimeManager.add(timeLabelCountDown);
			}
			else if(TowardsWelkinVO.timeNotices.obj_id == 3)
			{
				// Any earlier vote label is torn down and isCanVote is set true, even outside a
				// TowardsWelkin map. Inside one, the countdown callback is always added, but the
				// label is created only for a positive value.
				if(voteLabel != null)
				{
					voteLabel.text = "";
					UnityEngine.Object.Destroy(voteLabel.gameObject);
					voteLabel = null;
				}
				TowardsWelkinVO.isCanVote = true;
				if(FuBenUtil.isTowardsWelkin())
				{
					if(voteLabel == null && TowardsWelkinVO.timeNotices.obj_value > 0)
					{
						voteLabel = UICreate.createLabel(bottomMiddle,"",0,0,100,30,20);
						voteLabel.name = "voteLabel";
						voteLabel.pivot = UIWidget.Pivot.Center;
						voteLabel.effectStyle = UILabel.Effect.Outline;
						voteLabel.fontSize = 30;
						voteLabel.depth = 2;
						voteLabel.gameObject.AddComponent<UIPanel>().depth = 200;
						voteLabel.effectColor = new Color(1f,0.5f,0);
                        voteLabel.text = string.Format(LanUtil.getValue(106902), TowardsWelkinVO.timeNotices.obj_value);
						voteLabel.transform.localPosition = new Vector3(0,150,-350);
						voteTime = TowardsWelkinVO.timeNotices.obj_value;
					}
					TimeManager.add(VoteTimeCountDown);
				}
				if(ThingUtil.isWatchStatue == true && TowardsWelkinVO.timeNotices.obj_value > 0)
				{
					//冲霄显示主界面
					AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("TowardsWelkinWindow",0,1));
				}
			}
		}
	}
	
	//冲霄战争倒计时
	private void timeLabelCountDown()
	{
		// Called once per TimeManager tick and reads the current notice, which must still be
		// non-null. The text shows leftTime before the decrement. From 3, the ticks display 3, 2
		// and 1, and the fourth tick, with leftTime at 0, removes the label.
		if(TowardsWelkinVO.timeNotices.obj_id == 1 && timeLabel != null && leftTime > 0)
		{
            timeLabel.text = string.Format(LanUtil.getValue(106900), leftTime);
		}
		else if(TowardsWelkinVO.timeNotices.obj_id == 2 && timeLabel != null && leftTime > 0)
		{
            timeLabel.text = string.Format(LanUtil.getValue(106901), leftTime);
		}
		// If a vote notice has replaced timeNotices meanwhile, the text stops updating but the
		// count continues. The final DestroyTimeLabel then also removes the vote label.
		if((leftTime-=1) < 0)
		{
			DestroyTimeLabel();
			TimeManager.remove(timeLabelCountDown);
		}
	}
	
	/// <summary>
	/// Writes the text before decrementing, including at 0. From 2, the ticks display 2, 1 and 0,
	/// and the third tick takes voteTime to -1, destroys the label and clears isCanVote.
	/// </summary>
	private void VoteTimeCountDown()
	{
		if(voteLabel != null)
			voteLabel.text = string.Format(LanUtil.getValue(106902), voteTime);
		if((voteTime-=1) < 0)
		{

			if(voteLabel != null)
			{
				voteLabel.text = "";
				UnityEngine.Object.Destroy(voteLabel.gameObject);
				voteLabel = null;
			}
			
			TowardsWelkinVO.isCanVote = false;
			TimeManager.remove(VoteTimeCountDown);
		}
	}
	
	/// <summary>
	/// The time label is cleared whenever it exists. The vote label is removed only when the
	/// current notice is a vote notice (obj_id 3).
	/// </summary>
	public void DestroyTimeLabel()
	{
		if(timeLabel != null)
		{
			timeLabel.text = "";
			UnityEngine.Object.Destroy(timeLabel.gameObject);
			timeLabel = null;
		}
		if(voteLabel != null && TowardsWelkinVO.timeNotices != null && TowardsWelkinVO.timeNotices.obj_id == 3)
		{
			voteLabel.text = "";
			UnityEngine.Object.Destroy(voteLabel.gameObject);
			voteLabel = null;
		}
	}
	
	private UILabel cantOpenLabel = null;
	/// <summary>
	/// The label is created once. A repeat call reuses it and resets disappearTime, so the message
	/// lasts six more ticks from the latest call.
	/// </summary>
	internal void CantOpenActivity()
	{
		if(cantOpenLabel == null)
		{
			cantOpenLabel = UICreate.createLabel(bottomMiddle,"",0,0,100,30,20);
			cantOpenLabel.name = "cantOpenLabel";
			cantOpenLabel.pivot = UIWidget.Pivot.Center;
			cantOpenLabel.effectStyle = UILabel.Effect.Outline;
			cantOpenLabel.fontSize = 35;
			cantOpenLabel.depth = 2;
			cantOpenLabel.gameObject.AddComponent<UIPanel>().depth = 200;
			cantOpenLabel.effectColor = new Color(1f,0.5f,0);
            cantOpenLabel.text = LanUtil.getValue(106904);
			cantOpenLabel.transform.localPosition = new Vector3(0,325,-250);
		}
		disappearTime = 5;
		TimeManager.add(OnTimer1);
	}
	
	private void OnTimer1()
	{
		if((disappearTime-=1) < 0)
		{
			TimeManager.remove(OnTimer1);
			if(cantOpenLabel != null)
			{
				cantOpenLabel.text = "";
				UnityEngine.Object.Destroy(cantOpenLabel.gameObject);
				cantOpenLabel = null;
			}
		}
	}
	
	/// <summary>
	/// Kept separately from wealthyFromSkyEffect, with its own removal callback, so the two timed
	/// effects never destroy each other's instance.
	/// </summary>
	GameObject deliveryEndEffect;
	internal void PlayDeliveryEndEffect()
	{
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_yunBiaoComplete","effects"),LoadDeliveryEndEffect,null,null,null,2);
	}
	
	/// <summary>
	/// Follows the same load, place, release and timed-removal steps as LoadWealthyFromSkyEffect.
	/// </summary>
	private void LoadDeliveryEndEffect(LoadParam param)
	{
		if(deliveryEndEffect != null)
		{
			UnityEngine.Object.Destroy(deliveryEndEffect);
		}
		deliveryEndEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_yunBiaoComplete",typeof(GameObject))) as GameObject;
		EffectUtil.resetShader(deliveryEndEffect.transform,false,true);
		deliveryEndEffect.name = "deliveryEndEffect";
		deliveryEndEffect.transform.parent = gameObject.transform;
		deliveryEndEffect.transform.localScale = Vector3.one;
		deliveryEndEffect.transform.localPosition = Vector3.zero;
		LoadManager.getInstance().removeResource(param.url);
		FrameTimerManager.getInstance().add(500,0,removeDeliveryEndEffectEffect);
	}
	
	private void removeDeliveryEndEffectEffect()
	{
		if(deliveryEndEffect != null)
		{
			UnityEngine.Object.Destroy(deliveryEndEffect);
		}
		FrameTimerManager.getInstance().remove(removeDeliveryEndEffectEffect);
	}
	
	/// <summary>
	/// Creates the info panel at (-340,115) under the root on first show and destroys it on hide; a
	/// second show or a second hide does nothing.
	/// </summary>
	internal void showTWInfoPanel(bool p)
	{
		if(p == false)
		{
			if(TWInfoPanel != null)
			{
				UnityEngine.Object.Destroy(TWInfoPanel.gameObject);
				TWInfoPanel = null;
			}
		}
		else
		{
			if(TWInfoPanel == null)
			{
				TWInfoPanel = UICreate.create<TowardsWelkinInfoPanel>(gameObject,-340,115,0);
				TWInfoPanel.gameObject.name = "TWInfoPanel";
			}
		}
	}
	
	internal void UpdatePlayerExp()
	{
		ExpProgress.getInstance().updateData();
	}
	
    /// <summary>
    /// In a game copy, the task and team panel is hidden and, except on sky stair maps, the copy
    /// panel is built once, initialised on each call, and all popup windows are closed. Outside a
    /// copy, the task and team panel returns and the copy panel is removed, with the instance kept
    /// for reuse.
    /// </summary>
    internal void showGameCopyUI()
    {
        if (GameCopyUtil.getIsGc())
        {
            taskAndTeamPanel.Hide(true);
            if (FuBenUtil.isSkyStair() == false)
            {
		        if (mainUiGameCopyPanel == null)
		        {
			        mainUiGameCopyPanel = new MainUIGameCopyPanel(gameObject);
		        }
		        mainUiGameCopyPanel.InitGameCopyUI();
                PopupUtil.closeAllWin();
            }
        }
        else
        {
            taskAndTeamPanel.Hide(false);
		    if (mainUiGameCopyPanel != null)
		    {
                mainUiGameCopyPanel.removePanel();
		    }
        }

    }
	internal void changeTaskPanel(object data)
	{
		// data must be a boxed bool: unboxing null throws NullReferenceException, and any other
		// type throws InvalidCastException.
		bool isBig = (bool)data;
		taskAndTeamPanel.changeTaskPanel(isBig);
		PopupUtil.closeAllWin();
	}

	internal void PlayerExpAdd(ExpAddVO expAddVO)
	{
		ExpProgress.getInstance().ShowAddExpEffect(expAddVO);
	}
	
	internal void UpdateSkillScheme()
	{
		skillPanel.setSkillData(SkillDataCenter.skillIDList);
	}
	
	internal void FunctionOpen(FunctionAddVO functionAddVO)
	{
		FunctionManager.GetInstance().AddFunction(functionAddVO);
		FunctionManager.GetInstance().TryPlayOpenEffect();
	}
	
	internal void UpdateItems(UpdateVO updateVO)
	{
	}
	
	public void SetHumanInfo( object data )
	{
		// Data that is not a HumanInfoVO, including null, is ignored because the as-cast yields
		// null.
		var hVO = data as HumanInfoVO;
		if ( hVO != null )
		{
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("otherPlayerInfo",0,0,null,hVO));
		}
	}

	internal void refreshOTinfo(object body) {
		taskAndTeamPanel.refreshOTinfo (body);
	}

	internal void refreshTaskAndTeamPanel ()
	{
		taskAndTeamPanel.refreshInfoPanel ();
	}
	
	internal void updateSkillAngerState(bool isShow)
	{
		if(skillPanel == null)
			return;
		skillPanel.ShowAngerIcon(isShow);
	}

	internal void SetFingerState(bool isShow){
		taskAndTeamPanel.SetFingerState(isShow);
	}

	internal void ForceSetFinerState(bool isShow)
	{
		taskAndTeamPanel.ForceSetFinerState (isShow);
	}
	internal void rUpdateBossHurt(){
		taskAndTeamPanel.rUpdateBossHurt();
	}
	
	internal void rUpdateBossBeAttack(int id)
	{
		taskAndTeamPanel.rUpdateBossBeAttack(id);
    }


    public void SetChangeTopRightState( bool isShowFight )
    {

   }

	public void SetFayinCJState( object data )
    {
        // data must be a msg.FayinCJInfo, since info is read without a null check. Red point 24 is
        // turned on only when freeRemainTm is 0 or less and FayinTreasure is opened; every other
        // case turns it off.
        msg.FayinCJInfo info = data as msg.FayinCJInfo;
        if (info.freeRemainTm <= 0 && FunctionManager.GetInstance().IsOpenedFunction("FayinTreasure"))
        {
            RedPointManager.GetInstance().SetState(24, true);
        }
        else
        {
            RedPointManager.GetInstance().SetState(24, false);
        }
    }

	private bool isStartFlyItem;
	
	/// <summary>
	/// Attached to the VIP sprite at most once by SetVipState and reused afterwards.
	/// </summary>
	VipLimitTimeCalcPanel calcPanel;
	
	internal void SetVipState()
	{

		// The three cases are exclusive. Type 1 with time left and no vipExp attaches the time
		// panel once. Type 1 with zero time and no vipExp opens VipGuoQiMsgWindow. Type 0 with
		// zero time and positive vipExp queues a VIP_XUFEI quick tip. Any other combination, such
		// as type 1 with positive vipExp, does nothing.
		VipInfoVO vip = VipInfoVO.getInstance();
		if(vip.type == 1 && vip.remainTime > 0 && vip.vipExp <= 0)
		{
			if(calcPanel == null)
			{
				calcPanel = UICreate.createGameObject(VIPSprite.vipSprite.gameObject,0, 0, 0)
					.AddComponent<VipLimitTimeCalcPanel>();
			}
		}
		else if(vip.type == 1 && vip.remainTime == 0 && VipInfoVO.getInstance().vipExp <= 0)
		{
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("VipGuoQiMsgWindow",0,0));
		}
		else if(vip.type == 0 && vip.remainTime == 0 && VipInfoVO.getInstance().vipExp > 0)
		{
			QuilkTipsPanel . GetInstance () . Add(new QuilkTipsVO(QuilkTipsType.VIP_XUFEI,MoreUtil.getVoById("3110050010004")));
		}
	}
    
	/// <summary>
	/// If the view is already showing, the body is passed to it to continue; otherwise menuOpen
	/// opens the view with body as its parameter. The shen hun and beast box methods below follow
	/// the same pattern.
	/// </summary>
	internal void OpenUseBoxWindow(object body)
	{
		if (TreasureGiveOpenBox.isShow)
			TreasureGiveOpenBox.ContinueUseBox (body);
		else
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("TreasureGiveBoxOpen",0,0,null,body));
	}
	
	internal void OpenUseReSourceLoad(object body)
	{
	}
	
	internal void HideReSource()
	{
		if(taskAndTeamPanel!=null)
		{
			taskAndTeamPanel.HideLoadIcon();
		}
	}
	
	internal void UpdataLoadInfo()
	{
		if(taskAndTeamPanel!=null)
		{
			taskAndTeamPanel.UpdataLoadInfo();
		}
	}

	internal void OpenUseShenHunBoxWindow(object body) {
		if (TreasureGodSoulView.isShow)
			TreasureGodSoulView.ContinueUseBox (body);
        else
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TreasureGodSoulView", 0, 0, null, body));
	}
	internal void OpenUseBeastBoxWindow(object body) {
		if (TreasureBeastView.isShow)
			TreasureBeastView.ContinueUseBox (body);
		else
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("TreasureBeastView",0,0,null,body));
	}

	internal void UpdateSpanTaskPanel(bool isshow) {
		if(taskAndTeamPanel!=null) {
			taskAndTeamPanel.updateSpanTaskPanel(isshow);
		}
	}

	internal void ClacOnLineTime(object body)
	{
    }

    private void ChectEndTime()
    {
    }
}
