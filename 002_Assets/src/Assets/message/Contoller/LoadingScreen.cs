/*
 * A singleton full-screen loading overlay, created on first use under the object named "Anchor".
 * getInstance builds the GameObject, and Unity later runs Start, which builds the panels, the two
 * background images, the progress bar, the tip label and an input-blocking collider. show picks
 * the background, depth and scale, and starts rotating tips. It schedules canHideFunc after one
 * second and, for types other than 0 and 2, an automatic hide after 13 seconds. hide only fades
 * out once canHideFunc has run; an earlier request is remembered and replayed. While the overlay
 * is shown, the main UI is moved off screen.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class LoadingScreen : MonoBehaviour
{
	/// <summary>
	/// The tip texts are taken from Lang.msgArr when the component is created; onFrame picks from
	/// this array.
	/// </summary>
	private string[] msgArr = Lang.msgArr;

	public const int BEGIN_LOAD = 0;
	public const int ENTER_LOAD = 1;
	public const int CODE_UPDATE = 2;
	public const int LOGIN = 3;
	/// <summary>
	/// Seconds until show's scheduled automatic hide.
	/// </summary>
	private const float MAXDELAY_TIME = 13;
	private const float MINDELAY_TIME = 1f;
	private const int BG_TOTAL = 3;
	private const int BG_TOTAL_M = 1;

	private int msgIndex = 0;
	private static LoadingScreen instance;
	private UILabel tipsLabel;
	private BoxCollider panelCollider;
	private UIPanel txtContain;
	private UIPanel effectContain;
	private int uiPanelDepth = 0;
	public static Color bgColor = new Color(0, 0, 0, 1.0f);
	private UISprite transparentBg;
	private LoadProgressBar loadBar;
	private string barStr = "";
	public int barValue = 0;
	private bool isBarVisible = false;
	private GameObject go;
	private int _type;
	private bool canHide = false;
	private bool isForBidden = false;
	private bool hasBg = false;
	private int bgWidth = 1136;
	private int bgHeight = 640;
	private int index1 = 1;
	private int index2 = 1;
	private float currentAlpla = 1;

	/// <summary>
	/// Static, so it is shared by every instance. show's early-out guard and hide's fade both
	/// depend on it.
	/// </summary>
	public static bool isShow;
	public static bool isChangeScene = false;
	private SimpleBg bgs;
	private SimpleBg bgs2;
	public static LoadParam runParam;
	public static LoadParam winParam;
	private UITexture bgLoading;
	private GameObject runEffect = null;
	private UIEffect loadEffect;
	private static GameObject login_bgPanel;
	private static GameObject login_cam;
	private static GameObject login_model;
	private static GameObject login_Root;
	/// <summary>
	/// Maps the background picked into imageIndex to an effect name. Cases 3 and 5 share a name,
	/// and any unlisted index falls back to the same name as index 1.
	/// </summary>
	private string EffectUrl
	{
		get
		{
			switch (imageIndex)
			{
				case 1:
					return "GUI_DLJM_04";
				case 2:
					return "GUI_DLJM_01";
				case 3:
				case 5:
					return "GUI_DLJM_02";
				case 4:
					return "GUI_DLJM_03";
				default:
					return "GUI_DLJM_04";
			}
		}

	}
	private int imageIndex = 0;

	/// <summary>
	/// Start reads _type, so the background chosen here follows the type of any show call made
	/// before Start runs. Bar text, value and visibility stored earlier by setPrgress are also
	/// applied here.
	/// </summary>
	void Start()
	{
		txtContain = NGUITools.AddChild<UIPanel>(gameObject);
		txtContain.name = "mcContain";
		txtContain.transform.localPosition = new Vector3(0, 0, 0);
		txtContain.transform.localScale = Vector3.one;
		txtContain.depth = uiPanelDepth;
		txtContain.renderQueue = UIPanel.RenderQueue.StartAt;
		txtContain.startingRenderQueue = 3590;
		txtContain.transform.localPosition = new Vector3(0, 0, 0);

		tipsLabel = UICreate.createLabel(txtContain.gameObject, "", 0, -Screen.height / 2, 100, 30, 20);
		tipsLabel.pivot = UIWidget.Pivot.Center;
		tipsLabel.alignment = NGUIText.Alignment.Center;
		tipsLabel.effectStyle = UILabel.Effect.None;
		tipsLabel.color = Color.green;
		tipsLabel.depth = 2;
		tipsLabel.fontSize = 20;
		if (tipsLabel.bitmapFont == null)
		{
			tipsLabel.fontSize = 20;
			tipsLabel.bitmapFont = MyUISettings.assetFont;
		}


		bgs2 = UICreate.createSimpleBg(txtContain.gameObject, "", 0, 0, Screen.width, Screen.height, 0);
		bgs2.loadOverFun = loadBgComplete;
		bgs2.depth = 0;
		bgs2.transform.localPosition = Vector3.zero;
		bgs2.name = "bgs2";
		// bgs2 only gets an image for type 1. Its index of 2 or 3 is kept in index2 so randomBgPic
		// and show can restore the matching imageIndex.
		index2 = NGUITools.RandomRange(2, 3);
		if (_type == 1)
		{
			bgs2.Url = UrlManager.GetImagesPath("loading/loading" + index2 + ".jpg");
			imageIndex = index2;
		}
		bgs2.gameObject.SetActive(false);

		bgs = UICreate.createSimpleBg(txtContain.gameObject, "", 0, 0, Screen.width, Screen.height, 0);
		bgs.loadOverFun = loadBgComplete;
		bgs.depth = 0;
		bgs.transform.localPosition = Vector3.zero;
		bgs.name = "bgs";
		// Types 0 and 2 load loading.jpg. Every other type loads "loading" + index1 + ".jpg",
		// whose loaded resource loadBgComplete later releases.
		if (_type == 0)
		{
			index1 = 1;
			bgs.Url = UrlManager.GetImagesPath("loading/loading.jpg");
		}
		else if (_type == 2)
		{
			index1 = 1;
			bgs.Url = UrlManager.GetImagesPath("loading/loading.jpg");
		}
		else
		{
			index1 = NGUITools.RandomRange(1, 1);
			bgs.Url = UrlManager.GetImagesPath("loading/loading" + index1 + ".jpg");
		}
		if (_type != 1)
		{
			bgs.gameObject.SetActive(true);
			imageIndex = index1;
		}

		randomBgPic();

		float bgScale = 1;
		if (Screen.width / ((float)Screen.height) <= 1.5f)
		{
			bgScale = 640f / Screen.height;
		}
		else
		{
			bgScale = 960f / Screen.width;
		}

		effectContain = NGUITools.AddChild<UIPanel>(gameObject);
		effectContain.name = "effectContain";
		effectContain.transform.localPosition = new Vector3(0, 0, 0);
		effectContain.transform.localScale = Vector3.one;
		effectContain.depth = uiPanelDepth + 1;

		if (MyUISettings.atlas != null)
		{
			// The sprite is sized 10 px larger than the screen, and its top-left corner sits 5 px
			// beyond the screen corner so it overhangs every edge. At 1136x640 it is 1146x650 and
			// placed at (-573, 325).
			transparentBg = UICreate.createUISprite(txtContain.gameObject, "black_bg", 480f, -320f, null, null);
			transparentBg.name = "transparentBg";
			transparentBg.atlas = MyUISettings.atlas;
			transparentBg.type = UISprite.Type.Sliced;
			transparentBg.spriteName = "black_bg";
			transparentBg.pivot = UIWidget.Pivot.TopLeft;
			transparentBg.color = bgColor;
			transparentBg.depth = 0;
			transparentBg.SetDimensions(Screen.width + 10, Screen.height + 10);
			transparentBg.transform.localPosition = new Vector3(-(5 + Screen.width / 2), (5 + Screen.height / 2), 0);
		}


		float scale = MainWinUtil.calWinScale(1136, 640, true, Screen.width, Screen.height);

		float locationY = -Screen.height / 2 + 65 * scale;
		// The bar's x offset is half of 682 times the scale, with the scale never below 1. At a
		// scale of 1.5 the offset is -511.5. The tip label is placed 30 scaled units below the
		// bar.
		loadBar = UICreate.create<LoadProgressBar>(txtContain.gameObject, -682 * (scale < 1 ? 1 : scale) / 2, locationY, -80);
		loadBar.name = "loadBar";
		loadBar.setDepth(uiPanelDepth + 3);
		loadBar.setText(barStr);
		loadBar.setValue(barValue);
		loadBar.gameObject.SetActive(isBarVisible);

		panelCollider = NGUITools.AddWidgetCollider(gameObject);
		panelCollider.center = new Vector3(0, 0, 0);
		panelCollider.size = new Vector3(Screen.width, Screen.height, 0);
		tipsLabel.transform.localPosition = new Vector3(0, locationY - 30 * scale, -80);
		if (scale < 1f)
		{
			scale = 1f;
		}
		tipsLabel.transform.localScale = Vector3.one * scale;
		tipsLabel.gameObject.SetActive(false);
		onFrame();
	}

	/// <summary>
	/// The instantiated effect stays inactive until show turns it on, and hide turns it off again.
	/// </summary>
	void LoadEffectComplete(LoadParam param)
	{
		runEffect = Instantiate(param.assetbundle.Load("GUI_loading_rabbitRun", typeof(GameObject))) as GameObject;
		runEffect.SetActive(false);
		loadBar.AddProgressEffect(runEffect.transform);
	}

	/// <summary>
	/// Only used for type 1, where it chooses between the two preloaded backgrounds.
	/// Random.Range(0, 10) yields 0 to 9: 6 to 9 (4 in 10) shows bgs, and 0 to 5 (6 in 10) shows
	/// bgs2.
	/// </summary>
	private void randomBgPic()
	{
		if (bgs2 == null || bgs == null)
			return;

		if (_type != 1)
			return;
		int i = UnityEngine.Random.Range(0, 10);
		if (i > 5)
		{
			bgs2.gameObject.SetActive(false);
			bgs.gameObject.SetActive(true);
			imageIndex = index1;
		}
		else
		{
			bgs2.gameObject.SetActive(true);
			bgs.gameObject.SetActive(false);
			imageIndex = index2;
		}
	}

	/// <summary>
	/// Runs once directly and then on the FrameTimerManager timer that show adds and hide removes;
	/// each run sets a random tip from msgArr.
	/// </summary>
	private void onFrame()
	{
		if (msgIndex == msgArr.Length)
		{
			msgIndex = 0;
		}

		if (tipsLabel != null)
		{
			System.Random rd = new System.Random();
			int randomNumber = rd.Next(0, msgArr.Length - 1);
			tipsLabel.text = msgArr[randomNumber].ToString();
		}

		msgIndex++;
	}

	/// <summary>
	/// Only paths containing "loading1.jpg" are released from LoadManager after display.
	/// </summary>
	private void loadBgComplete(string path)
	{
		if (path.IndexOf("loading1.jpg") >= 0)
		{
			AssemblyCSharp.LoadManager.getInstance().removeResource(path);
		}
	}

	/// <summary>
	/// Requires a GameObject named "Anchor" to exist on first call, since its layer and transform
	/// are read without a null check. The overlay sits at z = -500 under it.
	/// </summary>
	public static LoadingScreen getInstance()
	{
		if (instance == null)
		{
			GameObject obj = new GameObject();
			instance = obj.AddComponent<LoadingScreen>();
			obj.name = "LoadingScreen";
			obj.transform.localScale = new Vector3(1f, 1f, 1f);
			instance.go = obj;
			instance.go.transform.localScale = Vector3.one;
			GameObject anchor = GameObject.Find("Anchor");
			instance.go.layer = anchor.layer;
			instance.go.transform.parent = anchor.transform;
			obj.transform.localPosition = new Vector3(0, 0, -500);
		}
		return instance;
	}

	/// <summary>
	/// Values above 100 are clamped to 100; nothing clamps below 0. Before Start creates loadBar,
	/// the values are only stored for Start to apply. With sp true the text appears on the bar and
	/// the tip label is hidden; with sp false the bar text is blank and the tip label is shown. A
	/// nonzero ServerConfig.rvtype hides the bar entirely.
	/// </summary>
	public void setPrgress(string str, int value, bool sp = false)
	{
		isBarVisible = true;
		barStr = str;
		if (value > 100)
		{
			value = 100;
		}
		barValue = value;
		if (loadBar)
		{
			loadBar.gameObject.SetActive(true);
			if (ServerConfig.rvtype != 0)
			{
				str = "";
				loadBar.gameObject.SetActive(false);
			}
			loadBar.setText(sp ? str : "");
			tipsLabel.gameObject.SetActive(!sp);
			loadBar.setValue(value);
		}
	}

	public void show(int type = 1, int pro = 100)
	{
		// While already shown, only type 0 passes, so a type-0 show can refresh the overlay but
		// other types are ignored.
		if (isShow && type != 0) return;

		FrameTimerManager.getInstance().add(150, -1, onFrame);
		onFrame();
		if (type == 1)
		{
			randomBgPic();
		}
		else if (type == 0 || type == 2)
		{
			if (bgs2 != null)
				bgs2.gameObject.SetActive(false);
			if (bgs != null)
				bgs.gameObject.SetActive(true);
			imageIndex = index1;
		}
		else
		{
			if (bgs2 != null)
				bgs2.gameObject.SetActive(false);
			if (bgs != null)
				bgs.gameObject.SetActive(false);
			imageIndex = index1;
		}

		SetIsHideMainUI(true);

		gameObject.SetActive(true);

		if (runEffect != null)
			runEffect.SetActive(true);

		isShow = true;

		currentAlpla = 1f;
		_type = type;
		float bgScale = 1f;
		// The overlay is scaled down by the screen's ratio to a 640-high or 960-wide design. At
		// 1920x1080 (ratio 1.78) bgScale is 1080/640 = 1.6875, giving a local scale of about
		// 0.593.
		if (Screen.width / ((float)Screen.height) >= 1.5f)
		{
			bgScale = Screen.height / 640f;
		}
		else
		{
			bgScale = Screen.width / 960f;
		}
		// Type 0 sits at depth 0. Other types go 150 above the newest popup depth so they cover
		// open windows.
		if (type == 0)
		{
			uiPanelDepth = 0;
			setPrgress(Lang.getValue("107501"), pro, true);
		}
		else
		{
			uiPanelDepth = PopupUtil.getNewDepth() + 150;
			setPrgress(Lang.getValue("107490"), pro, true);
		}

		instance.go.transform.localScale = new Vector3(1f / bgScale, 1f / bgScale, 1f / bgScale);

		if (txtContain != null)
		{
			txtContain.alpha = currentAlpla;
			txtContain.depth = uiPanelDepth;
			effectContain.depth = uiPanelDepth + 1;
			if (loadBar != null)
			{
				loadBar.setDepth(uiPanelDepth + 3);
			}
		}

		MainWinUtil.isWaitTalk = false;
		canHide = false;
		isForBidden = false;

		// Both timers are cancelled before rescheduling so that a timer left from an earlier show
		// cannot hide this one early.
		CancelInvoke("canHideFunc");
		CancelInvoke("hide");

		if (type != 0 && type != 2)
		{
			Invoke("hide", MAXDELAY_TIME);
		}
		Invoke("canHideFunc", 1.0f);

		//特殊界面修整
		specialCheck();
	}

	private void specialCheck()
	{
		if(PlayerData.getInstance().data != null && (PlayerData.getInstance().data.sceneId == 30102 || PlayerData.getInstance().data.sceneId == 50001))
		{
			if (GlobalVar.player != null)
			{
				GlobalVar.player.cancelAutoPath();
			}
		}
	}

	/// <summary>
	/// oldType chooses the transition. From 2, the overlay moves under the auto-update camera,
	/// shows as type 0 and removes the code-update objects. From 0, it moves under the 2D UI root,
	/// hides and removes the auto-update objects. From 3, it moves under the 2D UI root, shows as
	/// type 1 at 0% and destroys the login objects. Reparenting resets the position to z = -500 and
	/// the scale to one.
	/// </summary>
	public void changeScene(int oldType, int newType)
	{
		GameObject go;
		if (oldType == 2)
		{
			go = GameObject.Find("AutoUpdate/Camera/Anchor");
			if (go != null && instance != null)
			{
				instance.go.layer = go.layer;
				instance.go.transform.parent = go.transform;
				instance.go.transform.localScale = Vector3.one;
				instance.go.transform.localPosition = new Vector3(0f, 0f, -500f);
			}
			LoadingScreen.getInstance().show(0, 100);
			GameObject codeUpdate = GameObject.Find("codeUpdate");
			GameObject CodeUpdate = GameObject.Find("CodeUpdate");
			if (codeUpdate != null)
			{
				GameObject.Destroy(codeUpdate);
			}
			if (CodeUpdate != null)
			{
				GameObject.Destroy(CodeUpdate);
			}
		}
		if (oldType == 0)
		{
			go = GameObject.Find("UI Root (2D)/Camera/Anchor");
			if (go != null && instance != null)
			{
				instance.go.layer = go.layer;
				instance.go.transform.parent = go.transform;
				instance.go.transform.localScale = Vector3.one;
				instance.go.transform.localPosition = new Vector3(0f, 0f, -500f);
			}
			LoadingScreen.getInstance().hide();
			GameObject autoUpdate = GameObject.Find("autoUpdate");
			GameObject AutoUpdate = GameObject.Find("AutoUpdate");
			if (autoUpdate != null)
			{
				GameObject.Destroy(autoUpdate);
			}
			if (AutoUpdate != null)
			{
				GameObject.Destroy(AutoUpdate);
			}
		}
		if (oldType == 3)
		{
			go = GameObject.Find("UI Root (2D)/Camera/Anchor");
			if (go != null && instance != null)
			{
				instance.go.layer = go.layer;
				instance.go.transform.parent = go.transform;
				instance.go.transform.localScale = Vector3.one;
				instance.go.transform.localPosition = new Vector3(0f, 0f, -500f);
			}
			LoadingScreen.getInstance().show(1, 0);
			if (login_bgPanel != null)
			{
				GameObject.Destroy(login_bgPanel);
			}
			if (login_cam != null)
			{
				GameObject.Destroy(login_cam);
			}
			if (login_model != null)
			{
				GameObject.Destroy(login_model);
			}
			if (login_Root != null)
			{
				GameObject.Destroy(login_Root);
			}
		}
	}

	/// <summary>
	/// If hide was requested during the first second (isForBidden), it is replayed here now that
	/// fading is allowed.
	/// </summary>
	private void canHideFunc()
	{
		CancelInvoke("canHideFunc");
		canHide = true;
		if (isForBidden)
			hide();
	}

	/// <summary>
	/// The tip timer, main UI position and effect are always restored. The fade starts only once
	/// canHide is set and the overlay is shown. For example, after show at t = 0, a hide at t = 0.4
	/// returns early, and canHideFunc fades the overlay at t = 1.0.
	/// </summary>
	public void hide()
	{
		FrameTimerManager.getInstance().remove(onFrame);
		SetIsHideMainUI(false);
		if (runEffect != null)
			runEffect.SetActive(false);
		isForBidden = true;
		isBarVisible = false;

		if (!canHide || !isShow)
			return;
		isShow = false;
		CancelInvoke("hide");

		CancelInvoke("downAlpla");
		InvokeRepeating("downAlpla", 0.1f, 0.1f);
	}

	/// <summary>
	/// Alpha drops by 0.2 every 0.1 s, so the fade takes roughly half a second. Once it reaches
	/// zero the object is deactivated and the repeat is cancelled.
	/// </summary>
	private void downAlpla()
	{
		currentAlpla -= 0.2f;
		if (currentAlpla <= 0f)
		{
			gameObject.SetActive(false);
			currentAlpla = 0;
			CancelInvoke("downAlpla");
			checkNewBie();
		}
		txtContain.alpha = currentAlpla;
	}

	private void checkNewBie()
	{

	}

	private GameObject mainUI;
	private Vector3 pos;
	/// <summary>
	/// The main UI and its original position are cached on the first successful lookup. Hiding
	/// moves it to x = 1500, and showing restores the cached position. If the lookup fails, it is
	/// retried on the next call.
	/// </summary>
	private void SetIsHideMainUI(bool isHide)
	{
		if (mainUI == null)
		{
			mainUI = DataUtils.getMainUIGo;
			if (mainUI != null)
				pos = mainUI.transform.localPosition;
		}
		if (mainUI != null)
		{
			if (isHide)
				mainUI.transform.localPosition = new Vector3(1500, 0, 0);
			else
				mainUI.transform.localPosition = pos;
		}
	}

	/// <summary>
	/// hide can return before fading, so isShow and the timers are cleared here as well. Setting
	/// instance to null makes the next getInstance build a new overlay.
	/// </summary>
	public void dispose()
	{
		hide();
		isShow = false;
		CancelInvoke("hide");
		CancelInvoke("downAlpla");
		if (transparentBg != null)
		{
			Destroy(transparentBg);
			transparentBg = null;
		}
		if (loadBar != null)
		{
			Destroy(loadBar);
			loadBar = null;
		}
		if (bgs != null)
		{
			bgs.Unload();
			Destroy(bgs);
			bgs = null;
		}
		if (bgLoading != null)
		{
			Destroy(bgLoading);
			bgLoading = null;
		}
		if (runEffect != null)
		{
			Destroy(runEffect);
			runEffect = null;
		}
		instance = null;
		Destroy(gameObject);
	}
}
