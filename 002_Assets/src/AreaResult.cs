/*
 * Shows the arena battle result popup: a win or lose background, then either a rank panel and an
 * exp/anima award row, or, for scene id 30102, a single text line in their place. Callers take the
 * singleton from getInstance and call showWindow, while Start builds the widgets. updateUI
 * reapplies the stored fields whenever either of those runs, so their order does not matter.
 * showWindow starts a one-second repeating timer that closes the window by itself, and the rank
 * panel's button closes it early after opening the settings window. destroy tears down the child
 * panels, notifies the area window if it is loaded and restores the shared UI state.
 */
using AssemblyCSharp;
using UnityEngine;

public class AreaResult : Popup
{
	private static AreaResult instance = null;
	private UIAtlasSimpleBg bgSprite;
	private AreaResultRank rankPanel;
	private AreaResultAward awardPanel;
	private UILabel desclabel;
	/// <summary>
	/// Seconds left before the popup closes itself; count lowers it from 3, so the third tick,
	/// about three seconds after showWindow, closes the window.
	/// </summary>
	private int currentCount = 3;
	private bool _isSuccess = false;
	private int _anima = 0;
	private int _exp = 0;
	private int _rank = 0;
	private int _rankDiff = 0;
	private int _rankChange = 0;
	private int _sceneId;
	void Start ()
	{
		w = 450;
		h = 270;
		initUI ();
		OnLaterStart ();
	}
	
	private void initUI ()
	{
		this.gameObject.name = "AreaResult";
		this.gameObject.transform.localScale = Vector3.one;
		this.bgSprite = UICreate.createUIAtlasSimpleBg (this.gameObject, UrlManager.ModuleAtlasPath("area", "bg_win"), 219, -147, 1, 1, 0);
		this.bgSprite.name = "BgSprite";
		this.bgSprite.depth = 0;
		this.rankPanel = UICreate.create<AreaResultRank> (this.gameObject, 223, -155, 0);
		this.rankPanel.name = "AreaResultRank";
		this.rankPanel.baseDepth = 3;
		this.rankPanel.CreateSubviews ();
		this.rankPanel.OnButtonClick = new OnAreaResultRankBeStrongButtonClickEventHandle (this.OnBeStrongButtonDidClick);
		this.awardPanel = UICreate.create<AreaResultAward> (this.gameObject, 223, -207, 0);
		this.awardPanel.name = "AreaResultAward";
		this.awardPanel.baseDepth = 3;
		this.awardPanel.CreateSubviews ();
		// The updateUI call at the end of initUI replaces these values at once with the stored
		// _exp and _anima.
		this.awardPanel.SetData (1000, 5000);

		this.desclabel = UICreate.createLabel (this.gameObject, "", 25, 33, 100, 30, 20);
		this.desclabel.name = "desclabel";
		this.desclabel.text = "";
		this.desclabel.pivot = UIWidget.Pivot.Center;
		this.desclabel.overflowMethod = UILabel.Overflow.ClampContent;
		this.desclabel.fontSize = 28;
		this.desclabel.depth = 2;
		this.desclabel.SetDimensions (326, 100);
		this.desclabel.transform.localPosition = new Vector3 (231, -170, 0);
		this.desclabel.effectStyle = UILabel.Effect.None;
		this.desclabel.color = HtmlUtil.fontBule;

		// Applies values stored by a showWindow call that ran before Start built the widgets.
		this.updateUI ();
	}
	protected override void OnLaterStart(){
		base.OnLaterStart ();
		// Moves the popup left by half its width and up by half its height, so 450 by 270 gives
		// (-225, 135), with z set to -250.
		this.gameObject.transform.localPosition = new Vector3((-this.w)/2,this.h/2,-250);
	}

	/// <summary>
	/// rankDiff is shown only when rank_change is nonzero; sceneId defaults to 50001, and only
	/// 30102 switches to the text layout.
	/// </summary>
	public void showWindow (bool isSu, int anima, int exp, int rank, int rank_change,int rankDiff = 0 ,int sceneId = 50001)
	{
		this.show ();
		
		this._isSuccess = isSu;
		this._anima = anima;
		this._exp = exp;
		this._rank = rank;
		this._rankChange = rank_change;
		this._rankDiff = rankDiff;
		this._sceneId = sceneId;
		this.updateUI();
		this.InvokeRepeating ("count", 1, 1);
	}
	
	private void updateUI ()
	{
		// Each widget is null-checked because showWindow can run before initUI has created them.
		if (this.bgSprite != null)
		{
			if(this._isSuccess){
				this.bgSprite.Url = UrlManager.ModuleAtlasPath("area", "bg_win");
			}else{
				this.bgSprite.Url = UrlManager.ModuleAtlasPath("area", "bg_lose");
			}
		}
		if(this.awardPanel != null){
			this.awardPanel.SetData(this._exp,this._anima);
		}
		// Scene 30102 uses text keys 101630 and 101631 for win and loss and leaves the rank
		// panel's data untouched.
		if(this._sceneId == 30102){
			if(this.desclabel != null){
				if(this._isSuccess){
					desclabel.text = LanUtil.getValue("101630");
				}else{
					desclabel.text = LanUtil.getValue("101631");
				}
			}
		}else{
			if(this.rankPanel != null){
				this.rankPanel.SetData(this._rankChange,this._isSuccess,this._rank,this._rankDiff);
			}
		}
		// All three widgets are toggled together, so each layout shows only its own parts.
		if(this.awardPanel != null && this.rankPanel != null){
			this.awardPanel.gameObject.SetActive(this._sceneId != 30102);
			this.rankPanel.gameObject.SetActive(this._sceneId != 30102);
			this.desclabel.gameObject.SetActive(this._sceneId == 30102);
		}
	}

	private void OnBeStrongButtonDidClick ()
	{
		// These flags are set before the menuOpen notification is sent, so they are already in
		// place when the settings window opens.
		AreaUtil.haveClickBeStrongButton = true;
		SettingWindow.tabIndex = 1;
		VIPPanel.initIndex = 0;
		AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam("SettingWindow"));
		this.CancelInvoke ("count");
		this.destroy ();
	}

	void count ()
	{
		currentCount -= 1;
		if (currentCount <= 0) {
			currentCount = 0;
			this.CancelInvoke("count");
			
			this.OnCloseButtonDidClick(null);
		}
	}

	void OnCloseButtonDidClick (GameObject gameObject)
	{
		this.destroy();
	}
	public override void destroy ()
	{
		this.CancelInvoke ("count");
		this.rankPanel.DestroySubviews ();
		this.awardPanel.DestroySubviews ();
		if (this.bgSprite != null)
		{
			this.bgSprite.Clean();
			this.bgSprite = null;
		}
		this.desclabel = null;
		// If the area module window exists, a sGetAreaInfo notification is sent so it can update
		// after the result closes.
		AreaWindow w = ModuleConfig.getInstance().getModule("area", false) as AreaWindow;
		if(w != null)
		{
			AppFacade.getInstance ().SendNotification ("sGetAreaInfo");
		}
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("area","uiatlas"));
		if (DataUtils.getUIRootGo != null && ! DataUtils.getUIRootGo.activeSelf) {
			DataUtils.getUIRootGo.SetActive (true);
		}
		// In the area scene, the task and team panel's Hide is called with false once the popup
		// closes.
		if(PlayerData.getInstance().data.sceneId == (int)SCENCE_ID.AREA_SCENE)
			TaskAndTeamPanel.instance.Hide(false);
		base.destroy ();
	}
	public static AreaResult getInstance ()
	{
		// The object is created here, but Start, and so the widgets, only come later under Unity's
		// normal order.
		if (instance == null) {
			GameObject go = new GameObject ();
			instance = go.AddComponent<AreaResult>();
			go.name = "AreaResult";
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = Vector3.zero;
		}
		return instance;
	}
}
