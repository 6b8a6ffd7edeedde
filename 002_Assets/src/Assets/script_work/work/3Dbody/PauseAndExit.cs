/*
 * Builds and drives a small dungeon control strip: start, pause and exit buttons, a ranking
 * button, two watch buttons and a translucent full-screen blocker behind them. initUI creates
 * every sprite at Start and hides most of them. It then applies the stored state through setState
 * and starts an asynchronous load of a hint effect that sits over the start button. setState
 * decides which buttons show, where the exit button sits and whether the info panels' timers run.
 * The click handlers do not call setState; they send named notifications through AppFacade, and
 * onExit asks for confirmation before onConfirm picks which exit notification to send.
 */
using System;
using System.Collections;
using UnityEngine;
using AssemblyCSharp;

namespace AssemblyCSharp
{
/// <summary>
/// 暂停和退出
/// </summary>
public class PauseAndExit : MonoBehaviour
{
	/// <summary>
	/// Assigned in the constructor, so it refers to the most recently constructed component.
	/// </summary>
	public static PauseAndExit instance = null;
	/// <summary>
	/// Signature of the one-shot callback held in onclick.
	/// </summary>
	public delegate void Click ();
	public PauseAndExit() {
		instance = this;
	}
	
	/// <summary>
	/// Created only when the effect bundle finishes loading, so it stays null until then and
	/// setState checks it before use.
	/// </summary>
	private GameObject tipEffect;
	
	/// <summary>
	/// Kept even while the UI does not exist yet, so a setState call made before Start is applied
	/// by initUI.
	/// </summary>
	private int state=2;
	private UISprite btnStart;
	private UISprite btnPause;
	private UISprite btnExit;
	
	private UISprite btnExitWatching;
	private UISprite btnRanking;
	private UISprite btnWatch;
	private UISprite bg;
	
	/// <summary>
	/// Run by onConfirm only in scenes 21101 to 21107, where it replaces the normal exit
	/// notifications and is then cleared.
	/// </summary>
	public Click onclick;
	
	void Start ()
	{
		initUI ();
	}
       
	
	
	private void initUI ()
	{
		// The blocker is the panel's corner-to-corner size plus 1500 wide and 1000 high, so it
		// overflows the screen. For example, corners 960 apart give a width of 2460. Its matching
		// BoxCollider swallows clicks while it is shown.
		bg = UICreate.createUISprite(this.gameObject, "black_bg",0,0);
		bg.alpha=0.5f;
		bg.depth=100;
		bg.name="bg";
		bg.SetDimensions(MainPanel.topRight.transform.localPosition.x - MainPanel.topLeft.transform.localPosition.x+1500, MainPanel.topLeft.transform.localPosition.y - MainPanel.bottomLeft.transform.localPosition.y+1000, 0);
		bg.gameObject.AddComponent<BoxCollider>().size = new Vector3(bg.width, bg.height, 0);
		bg.gameObject.SetActive(false);
		
		
		// Start and pause share position (-70, -26), so setState shows at most one of them there;
		// the hint effect is later placed on the same spot.
		btnExit = UICreate.createUISprite (this.gameObject, "btn_exit", 0, -26, onExit);
		btnExit.name="btnExit";
		
		btnStart = UICreate.createUISprite (this.gameObject, "btn_start", -70, -26, onStart);
		btnStart.name="btnStart";
		btnStart.gameObject.SetActive (false);


		btnPause = UICreate.createUISprite (this.gameObject, "btn_pause", -70, -26, onPause);
		btnPause.name="btnPause";
	
		// The exit-watching button reuses the exit sprite at a smaller 56 by 35 size, higher up at
		// y 65.
		btnExitWatching = UICreate.createUISprite (this.gameObject, "btn_exit", 0, 65, OnExitWatching);
		btnExitWatching.SetDimensions(56, 35);
		btnExitWatching.name="btnExitWatching";
		btnExitWatching.gameObject.SetActive (false);


		btnRanking = UICreate.createUISprite (this.gameObject, "ranking", 0, 0, OnRanking);
		btnRanking.name="btnRanking";
		btnRanking.gameObject.SetActive (false);
		btnWatch = UICreate.createUISprite (this.gameObject, "watching", 0, -70, OnWatching);
		btnWatch.name="btnWatch";
		btnWatch.gameObject.SetActive (false);
		// Must come after every sprite exists, because setState returns early while btnStart is
		// null and dereferences the other buttons afterwards.
		setState(state);
		
		// Completes later in loadTipsIconBodyComplete, which copies btnStart's visibility at that
		// moment.
		LoadManager.getInstance ().LoadSceneUnity3d (UrlManager.ModelPath ("yinDaoTiShi", "effects"), loadTipsIconBodyComplete);
		
	}

	private void OnWatching(GameObject go)
	{
		AudioUtil.playClickBtnSound();
		// Watching is refused with an alert unless a TowardsWelkin fight is in progress.
		if (!TowardsWelkinVO.isFighting)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("102362"));
			return;
		}

		// The id is boxed as Int64, so a reader of this Hashtable must unbox it as long; type 1
		// here versus type 2 in OnExitWatching is the only difference between the two requests.
		Hashtable fp = new Hashtable();
		fp["id"] = (Int64)0;
		fp["type"] = 1;
		AppFacade.getInstance().SendNotification("s_AskWatch", fp);
    }
	private void OnRanking(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TowardsWelkinRankWin"));
	}

	private void OnExitWatching(GameObject go)
	{
		AudioUtil.playClickBtnSound();
		Hashtable fp = new Hashtable();
		fp["id"] = (Int64)0;
		fp["type"] = 2;
		AppFacade.getInstance().SendNotification("s_AskWatch", fp);
	}
	
	private void onExit (GameObject g)
	{	
		// Exit is refused with an alert while the player is jumping, and is silently ignored while
		// a FubenCountDownPanel2 exists.
		if(GlobalVar.player.isJumping)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("102363"));
			return;
		}
		if (FubenCountDownPanel2.instance != null) return;

        // Only in TowardsWelkin mode does the prompt text depend on IsAttackFail; elsewhere the
        // same text as the failure case is used. Every branch confirms through onConfirm.
        if (FuBenUtil.isTowardsWelkin())
        {
			if(IsAttackFail())
				MyAlert.getInstance().showWindow(LanUtil.getValue("102364"), onConfirm, LanUtil.getValue("102365"), null, 0, false, 24, 450, 250, 480, true);
			else
				MyAlert.getInstance().showWindow(LanUtil.getValue("102366"), onConfirm, LanUtil.getValue("102365"), null, 0, false, 24, 450, 250, 480, true);
        }
		else
        MyAlert.getInstance().showWindow(LanUtil.getValue("102364"), onConfirm, LanUtil.getValue("102365"), null, 0, false, 24, 450, 250, 480, true);
	}

	/// <summary>
	/// Scans attackInfoList for entries with the player's roleId; the result is whether the last
	/// such entry has state 4. A null list, an empty list or no match gives false.
	/// </summary>
	public bool IsAttackFail()
	{
		bool isFail = false;
		if (TowardsWelkinVO.attackInfoList != null)
		{
			int Size = TowardsWelkinVO.attackInfoList.Count;
			for (int i = 0; i < Size; i++)
			{

				AttackInfo info = TowardsWelkinVO.attackInfoList[i];
				if (info.id == PlayerData.getInstance().data.roleId)
				{
					isFail = (info.state == 4);
				}
			}

		}

		return isFail;
	}

	/// <summary>
	/// Does nothing if this strip has been deactivated between the prompt and the confirmation.
	/// </summary>
	void onConfirm () {
		if (!gameObject.activeSelf)
			return;
		AppFacade.getInstance().SendNotification("showMiniMap", true);
		if(PlayerData.getInstance().data.sceneId ==30101|| PlayerData.getInstance().data.sceneId ==30001
			|| PlayerData.getInstance().data.sceneId ==30201||PlayerData.getInstance().data.sceneId ==40003
			|| PlayerData.getInstance().data.sceneId ==30301
			){
			
			TaskAndTeamPanel.instance.Hide(false);
		}
        if (onclick != null)
        {
            // When a callback is set in scenes 21101 to 21107, it runs instead of every exit
            // notification below and is cleared so it fires once.
            if (PlayerData.getInstance().data.sceneId >= 21101 && PlayerData.getInstance().data.sceneId <= 21107)
            {
                onclick();
                onclick = null;
                return;
            }
        }
		// In world boss scenes the player's jump check is taken off the frame timer before
		// leaving.
		if (FuBenUtil.isWorldBoss)
		{
			FrameTimerManager.getInstance().remove(GlobalVar.player.checkJump);
		}
	    // Records whether a scene-specific exit was sent: sExitFactionWar for scene 40003,
	    // otherwise sExitTopWar when in top war. Only if neither was sent does the generic
	    // sFubenExit go out.
	    bool sceneExit = false;
        //跨服决战
        if (PlayerData.getInstance().data.sceneId == 40003)
        {
            AppFacade.getInstance().SendNotification("sExitFactionWar");
            sceneExit = true;
        }
		//跨服武斗场
		else if(FuBenUtil.isInTopWar)
		{
			AppFacade.getInstance().SendNotification("sExitTopWar");
			sceneExit = true;
		}
		if (!sceneExit)
		{
			if (FuBenUtil.isTaiXu || PlayerData.getInstance().data.sceneId == 30102 || PlayerData.getInstance().data.sceneId == 30101)
			{
				AppFacade.getInstance().SendNotification("showMiniMap", true);
			}
			AppFacade.getInstance().SendNotification("sFubenExit");
		}
        // Sent in addition to whichever exit notification went out above.
        if(FuBenUtil.isTowardsWelkin())
            AppFacade.getInstance().SendNotification("ExitFubenTw");
	
	}
	
	/// <summary>
	/// Only requests the start; the visible layout changes when something later calls setState.
	/// </summary>
	void onStart (GameObject g)
	{
		AudioUtil.playClickBtnSound();
		AppFacade.getInstance().SendNotification ("sFubenStart");
	}
	
	void onPause (GameObject g)
	{
		AppFacade.getInstance().SendNotification ("sFubenPause");
		
	}
	
	
	/// <summary>
	/// Ignored when the GameObject is gone; z defaults to 0.
	/// </summary>
	public void setLocation (float x, float y, float z = 0)
	{
		if (gameObject != null) {
			gameObject.transform.localPosition = new Vector3 (x, y, z);
		}
	}
	
	/// <summary>
	/// The state is stored first, so a call before initUI is applied later. States 1 and 2 set
	/// BatterPanel.IsPause (true only for 1), and other values leave it unchanged. While a
	/// FubenCountDownPanel2 exists, nothing visible changes.
	/// </summary>
	public void setState(int state)
	{
		this.state=state;
		if (btnStart == null) return;
		if (state == 1 || state == 2) BatterPanel.Instance.IsPause = state == 1;
		
		if (FubenCountDownPanel2.instance != null) return;
		
		
		// Pause is hidden afterwards in AI and ZhenMo dungeons whatever the state.
		btnStart.gameObject.SetActive (state == 1);
		btnPause.gameObject.SetActive (state == 2);
		if(AIFuBenUtil.isAiFuBen(MapConfig.currSceneId))
		{
			btnPause.gameObject.SetActive (false);
		}
		if(FuBenUtil.isZhenMoFuben(0))
		{
			btnPause.gameObject.SetActive (false);
		}

        if (tipEffect != null) tipEffect.gameObject.SetActive(state == 1);
        
        // These three lines reset the layout on every call: watch shows only in state 5, ranking
        // is hidden and exit returns to (0, -26). The branches below then adjust them.
        btnWatch.gameObject.SetActive(state == 5);
        btnRanking.gameObject.SetActive(false);
        btnExit.transform.localPosition = new Vector3(0, -26);
        // State 1 stops every present info panel's timer. It then offsets the blocker by minus
        // this object's and its parent's local positions, e.g. self (100, 50) and parent (200,
        // -30) give (-300, -20). Start goes to depth 101, above the blocker's 100.
        if (state == 1)
        {
            if (ZhuXianInfoPanel.instance != null) ZhuXianInfoPanel.instance.stopTimer();
            if (TaiXuInfoPanel.instance != null) TaiXuInfoPanel.instance.stopTimer();
            if (BeiJiInfoPanel.instance != null) BeiJiInfoPanel.instance.stopTimer();
			if (ExpInfoPanel.instance != null) ExpInfoPanel.instance.stopTimer();
            if (FubenStarPanel.instance != null) FubenStarPanel.instance.stop();
			if (AIFubenInfoPanel.instance != null) AIFubenInfoPanel.instance.stopTimer();
			if (FourXiangInfoPanel.instance!=null) FourXiangInfoPanel.instance.stopTimer();
			if (CoupleInfoPanel.instance!=null) CoupleInfoPanel.instance.stopTimer ();
            if (SpiritBeastInfoPanel.instance != null) SpiritBeastInfoPanel.instance.stopTimer();

            bg.transform.localPosition = new Vector3(-this.transform.localPosition.x - this.transform.parent.localPosition.x, -this.transform.localPosition.y - this.transform.parent.localPosition.y, 0);
            bg.gameObject.SetActive(true);
			btnStart.depth = 101;
        }
        else if (state == 4)
        {
            btnRanking.gameObject.SetActive(true);
            btnExit.gameObject.SetActive(false);
            btnExitWatching.gameObject.SetActive(true);
        }
        else if (state == 5)
        {
            btnRanking.gameObject.SetActive(true);
            btnExit.gameObject.SetActive(true);
            btnExit.transform.localPosition = new Vector3(0, 65);
            btnExitWatching.gameObject.SetActive(false);
        }
        else if (state == 6)
        {
            btnExit.gameObject.SetActive(false);
            btnExit.transform.localPosition = new Vector3(0, 65);
            btnExitWatching.gameObject.SetActive(false);
        }
        else if (state == 7)
        {
            btnExit.transform.localPosition = new Vector3(67, 36);
        }
        else {
            if (ZhuXianInfoPanel.instance != null) ZhuXianInfoPanel.instance.startTimer();
            if (TaiXuInfoPanel.instance != null) TaiXuInfoPanel.instance.startTimer();
            if (BeiJiInfoPanel.instance != null) BeiJiInfoPanel.instance.startTimer();
			if (ExpInfoPanel.instance != null) ExpInfoPanel.instance.startTimer();
            if (FubenStarPanel.instance != null) FubenStarPanel.instance.start();
			if (AIFubenInfoPanel.instance != null) AIFubenInfoPanel.instance.startTimer();
			if (FourXiangInfoPanel.instance!=null) FourXiangInfoPanel.instance.startTimer();
			if (CoupleInfoPanel.instance!=null) CoupleInfoPanel.instance.startTimer ();
            if (SpiritBeastInfoPanel.instance != null) SpiritBeastInfoPanel.instance.startTimer();

			bg.gameObject.SetActive(false);
            btnStart.depth = 0;
        }
	}
	
	/// <summary>
	/// Instantiates the hint prefab under this strip at the start button's spot, shows it only if
	/// start is currently visible, releases the loaded resource, then shrinks the start size of
	/// each direct child's particle system to 0.25.
	/// </summary>
	public  void loadTipsIconBodyComplete (LoadParam param)
	{
		tipEffect = Instantiate (param.assetbundle.Load ("yinDaoTiShi", typeof(GameObject))) as GameObject;
		tipEffect.transform.parent = this.transform;
		tipEffect.transform.localPosition = new Vector3 (-70, -26, 0);
		tipEffect.transform.localScale = new Vector3 (1, 1, 1);
		tipEffect.SetActive (true);
		tipEffect.gameObject.SetActive (btnStart.gameObject.activeSelf);
		EffectUtil.resetShader (tipEffect.transform, false, true);
		LoadManager.getInstance ().removeResource (param.url);
		for (int i=0; i<tipEffect.transform.childCount; i++) {
			GameObject child=tipEffect.transform.GetChild(i).gameObject;
			if(child!=null)
			{
				ParticleSystem ps=child.GetComponent<ParticleSystem>();
				if(ps!=null)
				{
					ps.startSize=0.25f;
				}
			}
			
			
		}
		
	}

    /// <summary>
    /// Closes all popups and keeps the exit button's x and y while setting its z to -10.
    /// </summary>
    public void ShowNewbie()
    {
        PopupUtil.closeAllWin();
        UnityEngine.Vector3 v = btnExit.transform.localPosition;
        v.z = -10;
        btnExit.transform.localPosition = v;
    }
}
}
