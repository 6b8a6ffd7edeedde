/*
 * Builds the result window shown when an instance ends. After the module atlas loads, initUI picks
 * a result panel by instance kind: sweep results when FuBenManager names a sweep window, otherwise
 * the current scene's. It attaches that panel under a holder object and keeps the panel's continue
 * and close handlers in onContinue and onClose. It then adds one exit button, or a continue button
 * beside it when towBtn is set, and starts a countdown that leaves through onExit. onExit and
 * onNext run the panel's handlers first, with fallback exit signals, and destroy tears down the
 * holder and the mediator registered in show().
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class GameCopyOverPopup : Popup {
    private GameCopyOverMediator mediator;
    private Dictionary<string, object> config;
    private UIAtlas atlas;
    private UILabel BtnLabel;
    /// <summary>
    /// Set by the sweep path or by some normal-copy branches. initUI reads it only after the branch
    /// has run, to choose between one and two buttons.
    /// </summary>
    private bool towBtn = false;
    /// <summary>
    /// Seconds before the popup leaves on its own through onExit.
    /// </summary>
    private int overCountDown = 5;
    private string content;
    private UILabel carryOnBtnLabel;
	private GameObject overParent;
	private MonoBehaviour curOverPanel;
//	监听事件加入
	private UIEventListener.VoidDelegate onContinue;
	private UIEventListener.VoidDelegate onClose;
    private Dictionary<string, object> data;
    /// <summary>
    /// Result record from SetOpenData. Most normal-copy branches read its fields, so it must be set
    /// before the atlas callback reaches handleNormalCopy.
    /// </summary>
    private msg.CopyWinResult openData;

    private void Start() {
        PopupUtil.SetTransparentBgAlpha(0.725490196078f);
        config = ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>;
		// The UI is built in initUI when this asynchronous load calls back.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy","").Replace("?",""),initUI,null,null,null, 2);
        base.gameObject.transform.localScale = Vector3.one;
        w = 1136;
        h = 640;
        OnLaterStart();
        BoxCollider f = transform.parent.GetComponent<BoxCollider>();
        if (f != null) {
            f.size = new Vector3 (MainWinUtil.fullScreenWidth,MainWinUtil.fullScreenHeight);
        }
    }
    
    private void initUI(LoadParam param){
        atlas = param.uiatlas;
		AppFacade.getInstance().SendNotification("rOnCopyFinish");
        GameObject BGParent = UICreate.createGameObject(this.gameObject,0,0,0);

        // Created once, this holder parents the result panel, and destroy() uses it as its sign
        // that the UI was built.
        if (overParent == null)
        {
            overParent = new GameObject();
            overParent.transform.parent = BGParent.transform;
            overParent.transform.localPosition = Vector3.zero;
            overParent.transform.localPosition = Vector3.one;
        }
		
        if (curOverPanel != null)
        {
            Destroy(curOverPanel.gameObject);
        }
        
        // A non-empty sweepCopyWindow means the result comes from a sweep, which always shows two
        // buttons.
        if (string.IsNullOrEmpty(FuBenManager.getInstance().sweepCopyWindow))
        {
            handleNormalCopy(BGParent);
        }
        else
        {
            towBtn = true;
            handleSweepCopy(BGParent);    
        }
        
        // towBtn is read after the branch because handleNormalCopy may set it, for arena and Fayin
        // tower results.
        if (towBtn)
        {
            Button carryOnBtn = UICreate.createButton(this.gameObject, "", 0, 0, 165, 58);
            carryOnBtn.styleName = "ButtonOrange";
			carryOnBtn.transform.localPosition = new Vector3(-150f, - 230f,-250);
			carryOnBtn.onClick = onNext;
            carryOnBtn.setDepth(1);

            // The continue label is fixed text; only the exit label at +150 counts down.
            this.carryOnBtnLabel = UICreate.createLabelType(this.gameObject, LanUtil.getValue(181137), 125, 0, 0, 1);
            this.carryOnBtnLabel.fontSize = 26;
            this.carryOnBtnLabel.transform.localPosition = new Vector3(-150f, -230f,-250);


            Button downBtn = UICreate.createButton(this.gameObject, "", 0, 0, 165, 58);
            downBtn.styleName = "ButtonOrange";
			downBtn.transform.localPosition = new Vector3(150f, -230f ,-250);
            downBtn.onClick = onExit;
            downBtn.setDepth(1);
            content = LanUtil.getValue(104001);
            this.BtnLabel = UICreate.createLabelType(this.gameObject, string.Format(content, overCountDown), 125, 0, 0, 1);
            this.BtnLabel.fontSize = 26;
            this.BtnLabel.transform.localPosition = new Vector3(150f, -230f, -250);
        }
        else
        {
            Button downBtn = UICreate.createButton(this.gameObject, "", 0, 0, 165, 58);
            downBtn.styleName = "ButtonOrange";
			downBtn.transform.localPosition = new Vector3(0f, -230f ,-250);
            downBtn.onClick = onExit;
            downBtn.setDepth(1);

            content = LanUtil.getValue(104001);
            this.BtnLabel = UICreate.createLabelType(this.gameObject, string.Format(content, overCountDown), 125, 0, 0, 1);
            this.BtnLabel.fontSize = 26;
            this.BtnLabel.transform.localPosition = new Vector3(0f, -230f ,-250);

		}

        // Started only after BtnLabel exists, because CountDown writes to it every tick.
        StartCoroutine("CountDown");
    }

    /// <summary>
    /// True only when the temporary sweep window is "GameCopy" and FuBenManager's openData prints
    /// as the fixed id string compared here.
    /// </summary>
    private bool isGodSoul()
    {
        return (FuBenManager.getInstance().strTempSweepWindow == "GameCopy"
            && FuBenManager.getInstance().openData != null
            && FuBenManager.getInstance().openData.ToString() == "3025000");
    }

    private void handleSweepCopy(GameObject BGParent)
    {
        // Sweep results read the scene config of sweepMapID, not of the current scene.
        data = MapUtil.getSceneConfig(FuBenManager.getInstance().sweepMapID);
        if (isGodSoul())
        {
            curOverPanel = overParent.AddComponent<GodSoulCopyOver>();
			onContinue = (curOverPanel as GodSoulCopyOver).onNext;
			(curOverPanel as GodSoulCopyOver).init(BGParent, data, atlas, null, this.getParentDepth());
            (curOverPanel as GodSoulCopyOver).setSweep();
            onClose = (curOverPanel as GodSoulCopyOver).onExit;
        }
        else
        {
            curOverPanel = overParent.AddComponent<CopySweepOverPanel>();
			onContinue = (curOverPanel as CopySweepOverPanel).onNext;
			(curOverPanel as CopySweepOverPanel).sweepInit(BGParent, atlas);
            onClose = (curOverPanel as CopySweepOverPanel).onExit;
        }
    }

    private void handleNormalCopy(GameObject BGParent)
    {
        // The first matching instance kind in this chain wins; if none matches, no panel is added
        // and only the buttons show. Most branches dereference openData, so they throw if it is
        // null.
        data = MapUtil.getSceneConfig(MapConfig.currSceneId);
		if (FuBenUtil.isFaqiMap ()) {
			curOverPanel = overParent.AddComponent<faqiOverPanel>();
			(curOverPanel as faqiOverPanel).faqiInit (BGParent, data, atlas,openData.passTime);
		}
		else if (FuBenUtil.isHellFuBen()) {
			curOverPanel = overParent.AddComponent<jingjieOverPanel>();
			(curOverPanel as jingjieOverPanel).jingjieInit (BGParent, data, atlas, openData.passTime);
		} else if (FuBenUtil.isPKMap ()) {
			curOverPanel = overParent.AddComponent<ArenaPKOverPanel>();
			(curOverPanel as ArenaPKOverPanel).expInit(BGParent, data, atlas, openData.passTime, openData.kill, openData.exp, openData.expAddPer);
		} else if (FuBenUtil.isExpMap ()) {
			curOverPanel = overParent.AddComponent<expOverPanel>();
			(curOverPanel as expOverPanel).expInit(BGParent, data, atlas, openData.passTime, openData.kill, openData.exp, openData.expAddPer);
		} else if (FuBenUtil.isQinYun ()) {
			curOverPanel = overParent.AddComponent<PeakednessTopOverPanel>();
			(curOverPanel as PeakednessTopOverPanel).expInit(BGParent, data, atlas, openData.passTime, openData.kill, openData.exp, openData.expAddPer);
		} else if (FuBenUtil.isfactionGuard ()) {
			curOverPanel = overParent.AddComponent<GuardCityOverPanel>();
			(curOverPanel as GuardCityOverPanel).expInit(BGParent, data, atlas, openData.passTime, openData.itemList, openData.kill, openData.exp, openData.expAddPer, openData.result);
		} else if (FuBenUtil.isArenaMap ()) {
			// Two buttons only while copyTimes is under 10: 9 gives continue plus exit, 10 gives
			// exit alone. isNextClose makes onNext close the popup after the panel's continue
			// handler.
			towBtn = openData.copyTimes < 10;
			curOverPanel = overParent.AddComponent<ArenaOverPanel>();
			onContinue = (curOverPanel as ArenaOverPanel).onNext;
			(curOverPanel as ArenaOverPanel).expInit(BGParent, data, atlas, openData);
			FuBenManager.getInstance ().isNextClose = true;
		} else if (FuBenUtil.isPKMap ()) {
			curOverPanel = overParent.AddComponent<ArenaOverPanel>();
            onClose = (curOverPanel as ArenaOverPanel).onExit;
			(curOverPanel as ArenaOverPanel).expInit (BGParent, data, atlas, openData);
		} else if (FuBenUtil.isXlLian ()) {
			curOverPanel = overParent.AddComponent<xilianOverPanel>();
			(curOverPanel as xilianOverPanel).xilianInit(BGParent, data, atlas, openData.passTime);
		} else if(FuBenUtil.isFayinTower()){
			// Fayin tower results always offer continue and, like arena, set isNextClose, so
			// continuing also closes this popup.
			towBtn = true;
			curOverPanel = overParent.AddComponent<FayinTowerOverPanel>();
			(curOverPanel as FayinTowerOverPanel).init (BGParent,data, atlas, openData.fayinReward, openData.exp, openData.extParam);
            onClose = (curOverPanel as FayinTowerOverPanel).onExit;
            onContinue = (curOverPanel as FayinTowerOverPanel).onNext;
            FuBenManager.getInstance().isNextClose = true;
        }
		else if(FuBenUtil.isLimitTreasure()){
			curOverPanel = overParent.AddComponent<LimitTreasureOverPanel>();
			(curOverPanel as LimitTreasureOverPanel).init(BGParent, data, atlas, openData);
		}
        else if (FuBenUtil.isSingleTreasure())
        {
            curOverPanel = overParent.AddComponent<SingleTreasureOverPanel>();
            (curOverPanel as SingleTreasureOverPanel).init(BGParent, data, atlas, openData);
            onClose = (curOverPanel as SingleTreasureOverPanel).onExit;
        }
        else if (FuBenUtil.isMeleeMap())
        {
            curOverPanel = overParent.AddComponent<MeleeOverPanel>();
            (curOverPanel as MeleeOverPanel).init(BGParent, data, atlas, openData);
            onClose = (curOverPanel as MeleeOverPanel).onExit;
        }
        else if (FuBenUtil.isGodSoul())
        {
            curOverPanel = overParent.AddComponent<GodSoulCopyOver>();
            (curOverPanel as GodSoulCopyOver).init(BGParent, data, atlas, openData, this.getParentDepth());
        }
        else if (FuBenUtil.isSkyStair())
        {
            curOverPanel = overParent.AddComponent<SkyStairCopyOverPanel>();
            (curOverPanel as SkyStairCopyOverPanel).init(BGParent, data, atlas, openData);
        }
		else if (FuBenUtil.isBountyCopy())
		{
			curOverPanel = overParent.AddComponent<bountyOverPanel> ();
			(curOverPanel as bountyOverPanel).expInit(BGParent.gameObject, data, atlas, openData.passTime, openData.copper);
			onClose = (curOverPanel as bountyOverPanel).onExit; 
		}
		else if( FuBenUtil.isCouplesCopy())
		{
			curOverPanel = overParent.AddComponent<coupleoverpanel> ();
			(curOverPanel as coupleoverpanel).expInit(BGParent.gameObject,data,atlas,openData);
			onClose = (curOverPanel as coupleoverpanel).onExit;
		}
    }

    public override void SetOpenData(object data){
		base.SetOpenData(data);
		// The as-cast leaves openData null for null data or any other type.
		openData = data as msg.CopyWinResult;
    }

    private void onExit(GameObject go){
		// A panel's own close handler replaces the default exit signals. The sweep reset and
		// destroy below run in both cases.
		if (onClose != null) {
			onClose (go);
		} else {
			// With isshangxianbang set, the arena PK window is reopened before exiting, and the
			// flag is cleared so the next exit is plain.
			if (FuBenManager.getInstance ().isshangxianbang) {
				AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("ArenaPKWindow", 0, 1, null, null));
				AppFacade.getInstance ().SendNotification ("sFubenExit");
				FuBenManager.getInstance ().isshangxianbang = false;
			} else {
				AppFacade.getInstance ().SendNotification ("sFubenExit");
			}
		}
		// Resets sweep data with empty arguments on every exit path.
		FuBenManager.getInstance ().makeSweepData ("", "", null, null);
        destroy();
    }

    private void onNext(GameObject go){
		if (onContinue != null) {
			onContinue (go);
		}
		// isNextClose is only read here, not cleared.
		if (FuBenManager.getInstance ().isNextClose) {
			destroy ();
		}
    }

    public override void show(){
		base.show();
		if(mediator==null)
            mediator = new GameCopyOverMediator("GameCopyOverMediator", this);
        AppFacade.getInstance().RegisterMediator(mediator);
    }

    /// <summary>
    /// Ticks once per second: with 5, the label reads 4, 3, 2, 1, 0 and the sixth pass calls
    /// onExit. A pending isQuickQuit is cleared and exits at once, and isSweepPopUpStop pauses
    /// without counting. Each counting pass lowers deltaTime by about one, keeping the loop
    /// condition true.
    /// </summary>
    private IEnumerator CountDown(){
        float dcountDown = overCountDown;
        float deltaTime = 0f;
        while (deltaTime <= 1)
        {
            if (FuBenManager.getInstance().isQuickQuit)
            {
                FuBenManager.getInstance().isQuickQuit = false;
                onExit(null);
                yield return null;
            }
            else if (FuBenManager.getInstance().isSweepPopUpStop)
            {
                yield return new WaitForSeconds(1.0f);
            }
            else if (dcountDown > 0)
            {
                deltaTime--;
                dcountDown--;
                // Skips the update when the language lookup gave an empty string.
                if(!string.IsNullOrEmpty(content))
                    this.BtnLabel.text = string.Format(content, dcountDown);
                yield return new WaitForSeconds(1.0f);
            }
            else
            {
                onExit(null);
                yield return null;
            }
            deltaTime += Time.deltaTime;
        }
    }

    public override void destroy(){
        // overParent exists only after initUI, so closing before the atlas loads does nothing.
        // After Unity destroys the holder, its null check is true, so later calls do nothing.
        if(overParent != null)
        {
            StopAllCoroutines();
            AppFacade.getInstance().RemoveMediator("GameCopyOverMediator");
            Destroy(overParent.gameObject);
            // Clears the sweep pause flag so the next popup's countdown is not held.
            FuBenManager.getInstance().isSweepPopUpStop = false;
            base.destroy();
        }
    }
}
