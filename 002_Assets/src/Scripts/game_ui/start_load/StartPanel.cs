/*
 * Builds the start screen: on Start it adds a resource loader, sets GlobalVar.scaleRatio, creates
 * a full-screen background and an effect, and waits for MyUISettings.atlas3 before init wires the
 * buttons and labels. init starts the loadAtlas coroutine, which fills the shared atlas field.
 * Once the atlas is loaded, SetSprite skins the buttons and the coroutine either replays a pending
 * user-switch message or calls OnLoginClick itself. Login goes either to the in-game login panel
 * (ToLoginPanel, which borrows the background) or to the platform SDK. OnEnable takes the
 * background back.
 */
using System;
using System.Collections;
using AssemblyCSharp;
using UnityEngine;

public class StartPanel : MonoBehaviour
{
    private UIAtlas atlas;

    public UILabel lblVersion;

    public UISprite btnStart;

    public UISprite qqLogin;

    public UISprite wxLogin;

    private SimpleBg bg;

    private Button qqBtn;

    private Button wxBtn;
    

    public static GameObject bgEff;

	void Start()
	{
        transform.parent.gameObject.AddComponent<LoadResource>();

        // init returns early until atlas3 exists, so it is polled every 0.01 s and cancels its own
        // polling. When atlas3 already exists, init runs at once, before the background below is
        // created.
        if (MyUISettings.atlas3 == null)
        {
            InvokeRepeating("init", 0.01f, 0.01f);
        }
        else { init(); }

	    // Width 1136 by height 640 gives an aspect of 1.775, so scaleRatio is 640/640 = 1. Width
	    // 1024 by height 768 gives an aspect of 1.33, so scaleRatio is 1024/960 ≈ 1.067.
	    if ((float) Screen.width/Screen.height >= 1.5f)
	        GlobalVar.scaleRatio = Screen.height/640.0f;
	    else
	        GlobalVar.scaleRatio = Screen.width / 960.0f;
        float scaleX = Screen.height/GlobalVar.scaleRatio/640.0f;
        // Dividing by scaleRatio sizes the background in UI units so that it covers the whole
        // screen.
        bg = UICreate.createSimpleBg(gameObject, "", 0, 0, (int)(Screen.width / GlobalVar.scaleRatio), (int)(Screen.height / GlobalVar.scaleRatio), 0);
        bg.Url = UrlManager.GetImagesPath("loading/login_bg.jpg");
		bg.depth = -1;

        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("CJ_all", "roles"), loadBody);
        UIEffect effect = UICreate.createEffect(gameObject, UrlManager.ModelPath("denglujiemian", "effects/mainUI"), 0, 0, -30);
        // Each axis is scaled to 1 + |scaleRatio − 1|, so the effect grows whichever way the ratio
        // differs from 1. A ratio of 0.8 gives 1.2, and a ratio of 1.067 gives about 1.067.
        effect.transform.localScale = new Vector3(1 + Math.Abs(GlobalVar.scaleRatio - 1), 1 + Math.Abs(GlobalVar.scaleRatio - 1),
				1 + Math.Abs(GlobalVar.scaleRatio - 1));
	}

    private void loadBody(LoadParam param)
    {
		
    }

    private void loadBgComplete(LoadParam param)
    {
        bgEff = Instantiate(param.assetbundle.Load("login_bg", typeof(GameObject))) as GameObject;
        var camera = bgEff.transform.Find("Main Camera_40dgrs_1136_(640*1.558125*1.0625)").GetComponent<Camera>();
        camera.depth = -1;
        bgEff.transform.localScale = Vector3.one;
        bgEff.transform.Rotate(Vector3.zero);
        bgEff.transform.localPosition = new Vector3(0, 0, -1000);
        EffectUtil.resetShader(bgEff.transform, false, true);
        if (RoleUtil.isChargeRole)
        {
            bgEff.gameObject.SetActive(false);
        }
    }

	private void init()
	{
        if (MyUISettings.atlas3 == null) return;
		// With no arguments, CancelInvoke stops the repeating init scheduled in Start.
		CancelInvoke();

        GameStartPanelDll panelDll = GetComponent<GameStartPanelDll>();
	    lblVersion = panelDll.lblVersion;
	    btnStart = panelDll.btnStart;
       
        Screen.sleepTimeout = -1;
		Application.runInBackground = true;

	    if (SDKPlatform.CUR_PLATFORM == SDKPlatformType.yingyongbao 
            || SDKPlatform.CUR_PLATFORM == SDKPlatformType.miaolead4 
            || SDKPlatform.CUR_PLATFORM == SDKPlatformType.miaolead5 )
	    {
            btnStart.gameObject.SetActive(false);
            // The sprite names set below are passed on to SDKInterface.Loginyyb when a button is
            // clicked, so they decide which login that click starts.
            qqLogin = UICreate.createUISprite(gameObject, "qqLogin", -75, -130, OnYYBClick);
	        // atlas is only assigned when loadAtlas finishes. SetSprite assigns it to these
	        // sprites again at that point.
	        qqLogin.atlas = atlas;
	        qqLogin.spriteName = "qqLogin";
	        qqLogin.name = "qqLogin";
            qqLogin.depth = 30;
            qqLogin.transform.localScale = new Vector3(1.88f, 0.68f, 0);

	        wxLogin = UICreate.createUISprite(gameObject, "wxLogin", 125, -130, OnYYBClick);
	        wxLogin.atlas = atlas;
	        wxLogin.spriteName = "wxLogin";
	        wxLogin.name = "wxLogin";
            wxLogin.depth = 30;
            wxLogin.transform.localScale = new Vector3(1.88f, 0.70f, 0);
	    }
		else
		{
			UIImageButton buttonScript = btnStart.gameObject.AddComponent<UIImageButton>();
			buttonScript.normalSprite = "serverStart";
			buttonScript.hoverSprite = "serverStart";
			UIEventListener lsn = UIEventListener.Get (btnStart.gameObject);
			lsn.onClick = OnLoginClick;
		}

        lblVersion.text = Lang.getValue("107415") + AssemblyCSharp.Version.SHOW_VERSION;
	    lblVersion.effectStyle = UILabel.Effect.Outline;
	    lblVersion.effectColor = Color.black;
        // Each label gets its own panel with a render queue starting at 4200 and a z of -40, so it
        // draws above the background and the effects.
        UIPanel panel = lblVersion.gameObject.AddComponent<UIPanel>();
        panel.depth = 2;
        panel.renderQueue = UIPanel.RenderQueue.StartAt;
        panel.startingRenderQueue = 4200;
        lblVersion.transform.localPosition = new Vector3(lblVersion.transform.localPosition.x, lblVersion.transform.localPosition.y, -40f);
        lblVersion.gameObject.SetActive(!RoleUtil.isChargeRole);

	    UILabel lblTip = transform.Find("lblTip").GetComponent<UILabel>();
        lblTip.transform.localPosition = new Vector3(lblTip.transform.localPosition.x, lblTip.transform.localPosition.y, -40f);
	    panel = lblTip.gameObject.AddComponent<UIPanel>();
	    panel.depth = 2;
	    panel.renderQueue = UIPanel.RenderQueue.StartAt;
        panel.startingRenderQueue = 4200;
	    lblTip.font = MyUISettings.font;
	    lblTip.spacingY = 5;
	    lblTip.gameObject.SetActive(!RoleUtil.isChargeRole);
        lblVersion.font = MyUISettings.font;

        // The atlas loads asynchronously. Until it arrives, both click handlers do nothing,
        // because they check that atlas is not null.
        StartCoroutine(loadAtlas());

        Style.init();
	}




    private void OnYYBClick(GameObject go)
    {
        // Clicks are ignored until loadAtlas has set the atlas.
        if (atlas != null)
        {
            AudioUtil.playBeginClickBtnSound("btn_1");

            ServerConfig.userID = "";

            SDKInterface.Loginyyb(go.name);

            //发送stat到中心服，用于统计登陆人数
            string url = "http://" + ServerConfig.center_server + "/hhsy/center/api.php?r=regstat&mac="
            + SDKInfo.MACAddress + "&type=1&channel="
            + ServerConfig.channel + "&package=" + ServerConfig.market;
            // The statistics request is sent and never awaited. Its response is not read.
            WWW w = new WWW(url);
            w.threadPriority = ThreadPriority.Normal;

        }
    }

    private float time;

    public void OnLoginClick(GameObject go)
    {
        if (atlas != null)
        {
            // Platforms whose enum value is at or below mecury, and the normal platform, use the
            // in-game login panel. All others go through the SDK.
            if ((int)SDKPlatform.CUR_PLATFORM <= (int)SDKPlatformType.mecury || SDKPlatform.CUR_PLATFORM == SDKPlatformType.normal)
            {
                this.ToLoginPanel();
            }
            else
            {
                // SDK login is throttled to one call every 5 seconds of real time, so repeated
                // clicks or the automatic call from loadAtlas cannot start overlapping logins.
                if (Time.realtimeSinceStartup - time > 5.0f)
                {
                    time = Time.realtimeSinceStartup;

                    ServerConfig.userID = "";

                    SDKInterface.Login(null);
                }
            }
        }

        // The sound plays only for real clicks. The automatic call from loadAtlas passes null and
        // stays silent.
        if (go != null) AudioUtil.playBeginClickBtnSound("btn_1");
    }

    IEnumerator loadAtlas()
    {
        WWW www = new WWW(UrlManager.ModuleAtlasPath("loginAntlas").Replace("?",""));
        yield return www;
        var atlasMain = www.assetBundle.Load("loginAntlas", typeof(GameObject)) as GameObject;
        atlas = atlasMain.GetComponent<UIAtlas>();
        // Unload(false) releases the bundle but keeps the atlas object already loaded from it.
        www.assetBundle.Unload(false);
        SetSprite();
        // A stored user-switch message takes the place of the automatic login. The message is
        // cleared after it is handled, so it is handled only once.
        if (ServerConfig.switchingUserInfo != null)
        {
            SDKMessageHandle.HandleMessage(ServerConfig.switchingUserInfo);
            ServerConfig.switchingUserInfo = null;
        }
        else
        {
            OnLoginClick(null);
        }
    }

    void OnEnable()
    {
        if (bg != null)
        {
            // ToLoginPanel moves bg under LoginPanel, so when this panel is shown again it takes
            // the background back and resets the background's position and scale.
            bg.transform.parent = transform;
            bg.transform.localPosition = Vector3.zero;
            bg.transform.localScale = Vector3.one;
        }
    }

    void OnDestroy()
    {
        LoadManager.getInstance().RemoveResourceNow(UrlManager.ModelPath("CJ_all", "roles"));
        LoadManager.getInstance().RemoveResourceNow(UrlManager.ModelPath("zhucejiemian", "sceneEffect"));
    }
    void SetSprite()
    {
        btnStart.atlas = atlas;
        btnStart.spriteName = "serverStart";
        
        if (SDKPlatform.CUR_PLATFORM == SDKPlatformType.yingyongbao 
            || SDKPlatform.CUR_PLATFORM == SDKPlatformType.miaolead4 
            || SDKPlatform.CUR_PLATFORM == SDKPlatformType.miaolead5)
        {
            btnStart.gameObject.SetActive(false);

            Debug.Log("加载按钮图标");

            qqLogin.atlas = atlas;
            qqLogin.spriteName = "qqLogin";
            qqLogin.gameObject.SetActive(true);

            wxLogin.atlas = atlas;
            wxLogin.spriteName = "wxLogin";
            wxLogin.gameObject.SetActive(true);
        }
        // The login panel created by ToLoginPanel reads its atlas from Loginregister.atlas, so
        // this must run before that panel is created.
        Loginregister.atlas = atlas;
    }

    private void ToLoginPanel()
    {
        gameObject.SetActive(false);

        Loginregister.CreateLoginPanel();
        // The background is moved under the new LoginPanel so it stays visible while this object
        // is inactive. OnEnable moves it back.
        bg.transform.parent = GameObject.Find("LoginPanel").transform;
        bg.transform.localPosition = Vector3.zero;
        bg.transform.localScale = Vector3.one;
    }

}
