/*
 * Plays a scripted intro scene for an instance. start hides the map and main UI, moves the "Thing"
 * object away, and then check waits for the loading screen to close before it loads the effect
 * bundle. loadCompleted sets the scene camera, a delayed skip button and the music, then loads a
 * monster model whose animations loadCompleted2 times on the frame timer. dispose restores
 * everything once and sends "sStartFuben"; a 330-frame timer, the skip button or a load error can
 * reach it.
 */
using UnityEngine;
using System;
 
using AssemblyCSharp;

public class ZhuXianFubenEffect
{
    private GameObject model;
    private GameObject effect;
    private GameObject thing;
    private GameObject map;
    private GameObject ui;
    private Button overBtn;
    private bool isMusic;
    public void start()
    {

        map = GameObject.Find("map");
        map.gameObject.SetActive(false);
        thing = GameObject.Find("Thing");
        // The object is moved 2000 units along x while loading; loadCompleted and dispose put it
        // back at the origin.
        thing.transform.localPosition = new Vector3(2000, 0, 0);
        ui = GameObject.Find("mainUI");
        ui.SetActive(false);
        // check is registered with an interval of 2 and a count of 0, and it removes itself once
        // the loading screen is gone.
        FrameTimerManager.getInstance().add(2, 0, check);
        HookControl.Instance.Stop();

    }
    private void check()
    {
        if (LoadingScreen.isShow == false)
        {
            FrameTimerManager.getInstance().remove(check);
            // Sends "menuOpen" with an "activity" ModuleParam, then starts loading the effect
            // scene.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", -1, 2));

            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("zxJianzhen", "effects"), loadCompleted, null, onError);
        }
    }
    private void loadCompleted(LoadParam param)
    {

        effect = UnityEngine.Object.Instantiate(param.assetbundle.Load("zxJianzhen")) as GameObject;

        effect.name = "dramaEffect";
        effect.transform.parent = null;
        effect.transform.localScale = Vector3.one;
        effect.transform.localPosition = new Vector3(0, 0, 0);
        EffectUtil.resetShader(effect.transform);
	// Depth -1 makes the effect camera render before cameras with a higher depth.
	effect.transform.FindChild("camera/Camera").GetComponent<Camera>().depth = -1;
	// The effect's AudioListener is destroyed so that the scene keeps a single listener.
	AudioListener l = effect.transform.FindChild("camera/Camera").GetComponent<AudioListener>();
	if(l != null){
    		UnityEngine.Object.Destroy(l);
    	}
        GameObject go = GameObject.Find("UI Root (2D)/Camera/Anchor");
        Vector3 pos = MainPanel.topRight.transform.localPosition;

        // The skip button sits 100 units left of and below the main panel's top-right anchor,
        // under the Anchor's parent, and stays hidden until delayShow.
        overBtn = UICreate.createButton(go.transform.parent.gameObject, "", (int)pos.x - 100, (int)pos.y - 100, 154, 56);
        overBtn.name = "over";
        overBtn.setDepth(5);
        overBtn.onClick = onSkip;
        overBtn.atlas = MyUISettings.atlas2;
        overBtn.styleName = "skipButton";
        overBtn.setSize(72, 72);
        overBtn.gameObject.SetActive(false);

        // The player's music setting is saved for dispose to restore; music is switched off and
        // applied before the intro track starts.
        isMusic = SettingVO.IsMusic;
        SettingVO.IsMusic = false;
        SettingUtil.rSetting();
        AudioManager.playBeginMusic("yindao_zhuxian", AudioUtil.LEVEL_WINDOW);
        thing.transform.localPosition = Vector3.zero;
        // The effect bundle is released after instantiation, and then the model load begins.
        LoadManager.getInstance().removeResource(param.url);
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("500000011", "monster"), loadCompleted2, null, onError);
        // Frame timeline: the skip button appears at 100 and the scene ends on its own at 330.
        FrameTimerManager.getInstance().add(330, 1, dispose);
        FrameTimerManager.getInstance().add(100, 1, delayShow);
    }
    private void delayShow()
    {
        overBtn.gameObject.SetActive(true);
    }
    private void loadCompleted2(LoadParam param)
    {
        // If the scene has already ended, the late bundle is released and no model is created.
        if (isDispose) { LoadManager.getInstance().removeResource(param.url); return; }

        model = UnityEngine.Object.Instantiate(param.assetbundle.Load("500000011", typeof(GameObject))) as GameObject;
        model.transform.parent = null;
        model.transform.localScale = Vector3.one;
        model.transform.localPosition = Vector3.zero;
        model.transform.eulerAngles = Vector3.zero;
        model.transform.localRotation = new Quaternion(0, 0, 0, 0);
        model.transform.animation.Play("wait");
        LoadManager.getInstance().removeResource(param.url);
        // The model plays "attack" 45 frames after loading and returns to "wait" at 75.
        FrameTimerManager.getInstance().add(45, 1, setAction);
        FrameTimerManager.getInstance().add(75, 1, setAction2);



    }
    private void setAction()
    {
        model.animation.Play("attack");
    }
    private void setAction2()
    {
        model.animation.Play("wait");
    }
    private void onSkip(GameObject g)
    {
        // Pending timers are removed first, so none of them fires on a destroyed model after
        // dispose.
        FrameTimerManager.getInstance().remove(setAction);
        FrameTimerManager.getInstance().remove(setAction2);
        FrameTimerManager.getInstance().remove(dispose);
        dispose();

    }
    private void onError(LoadRequest request)
    {
        dispose();
    }
    private bool isDispose = false;

    public void dispose()
    {
        // The flag makes the cleanup run once; later calls from a timer, the skip button or an
        // error return here.
        if (isDispose) return;
        isDispose = true;
        if (overBtn != null)
            UnityEngine.Object.Destroy(overBtn.gameObject);
        if (effect != null)
            UnityEngine.Object.Destroy(effect);
        if (model != null)
            UnityEngine.Object.Destroy(model);
        AudioManager.stop("yindao_zhuxian");
        map.gameObject.SetActive(true);
        thing.transform.localPosition = Vector3.zero;
        ui.SetActive(true);
        // Clears FuBenUtil.dramaEffect and puts back the saved music setting before sending
        // "sStartFuben".
        FuBenUtil.dramaEffect = null;
        SettingVO.IsMusic = isMusic;
        SettingUtil.rSetting();
        AppFacade.getInstance().SendNotification("sStartFuben");



    }


}
