/*
 * Plays a scripted cutscene: it hides the main UI and map, loads a scene prefab, fills it with an
 * NPC, four monsters and two player avatars on a frame-timer timeline, and restores everything
 * when the cutscene finishes. start begins polling with frame timers. check loads the SHTX bundle
 * once the loading screen is gone, and loadCompleted2 schedules the rest against that prefab,
 * which every later loader parents into. Every exit goes through dispose: the skip button, a load
 * error, and the end of the second drama dialogue. dispose undoes what start and loadCompleted2
 * changed and removes the pending timers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using Proto;
using ProtoBuf;


public class TaiXuFubenEffect
{
    private ModelPlayer model;

    /// <summary>
    /// Holds four monster entries, and its Count locates each monster's slot in loadCompleted3. It
    /// shrinks to one entry, and loadCompleted1 reads list[0] once the NPC chain ends.
    /// </summary>
    private List<string> list = new List<string>() { "500000011", "500000011", "500000011", "500000011" };

    private List<GameObject> monsterList = new List<GameObject>();
    private List<GameObject> roleList = new List<GameObject>();

    private GameObject effect;

    private GameObject ui;
    private GameObject map;
    private Button overBtn;
    private bool isDispose = false;
    

    private string currentName;

    private Dictionary<int, TitleVo> titleList;

    private bool isMusic;

    /// <summary>
    /// Saves the player's titleList first, because loadBodyComplete writes it back after each
    /// avatar loads. Both polls use 0 as the second timer argument and keep running until the
    /// callback removes itself.
    /// </summary>
    public void start()
    {
        ui = DataUtils.getMainUIGo;
        ui.SetActive(false);

        map = DataUtils.getMapGo;
        map.gameObject.SetActive(false);

        titleList = PlayerData.getInstance().data.titleList;

        FrameTimerManager.getInstance().add(2, 0, check, null);
        FrameTimerManager.getInstance().add(10, 0, check2, null);
        
    }

    private void check()
    {
        if (!LoadingScreen.isShow)
        {
            FrameTimerManager.getInstance().remove(check);
            // check removes itself before it requests the load, so the SHTX bundle is requested at
            // most once.
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("SHTX", "effects"), loadCompleted2, null, onError);
        }    
    }

    /// <summary>
    /// Polls until the narration track has started, then drops its volume to 0.2 and stops polling.
    /// </summary>
    private void check2()
    {
        if (AudioManager.isPlaying("yindao_swtx"))
        {
            FrameTimerManager.getInstance().remove(check2);
            AudioManager.GetAudioItem("yindao_swtx").volume = 0.2f;
        }
    }

    /// <summary>
    /// Runs twice as a chain. The first load, 801010010, is placed under chaGRP01 and set to action
    /// 0, and then 502050022 is requested into the same parent. The second completion scales its
    /// object by 100. Each bundle is released right after its object is instantiated.
    /// </summary>
    private void loadCompleted1(LoadParam param)
    {
        GameObject child = UnityEngine.Object.Instantiate(param.assetbundle.Load(currentName, typeof(GameObject))) as GameObject;

        child.transform.parent = effect.transform.Find("camMotionGRP/chaGRP01");
        child.transform.localScale = Vector3.one;
        child.transform.localPosition = Vector3.zero;
        child.transform.localRotation = new Quaternion(0, 0, 0, 0);

        LoadManager.getInstance().removeResource(param.url);

        if (currentName == "801010010")
        {
            child.GetComponent<Animator>().SetInteger("action", 0);
            currentName = "502050022";

            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("502050022", "sceneEffect"), loadCompleted1, null, onError);
        }
        else
        {
            child.transform.localScale = Vector3.one * 100;
            currentName = list[0];
        }
    }

    /// <summary>
    /// Builds the cutscene from the loaded SHTX prefab. Everything else in the class finds its
    /// parent transforms under effect, so no other loader is started before this runs.
    /// </summary>
    private void loadCompleted2(LoadParam param)
    {
        effect = UnityEngine.Object.Instantiate(param.assetbundle.Load("SHTX")) as GameObject;
        effect.name = "dramaEffect";
        effect.transform.parent = null;
        effect.transform.localScale = Vector3.one;
        effect.transform.localPosition = new Vector3(0, 0, 0);

        EffectUtil.resetShader(effect.transform, false, true);
        LoadManager.getInstance().removeResource(param.url);

        // Removes the prefab camera's AudioListener, so the scene's existing listener stays the
        // only one.
        AudioListener al = effect.transform.FindChild("cam/camera1/Main Camera").GetComponent<AudioListener>();
        if (al != null)
        {
            UnityEngine.Object.Destroy(al);
        }

        GameObject anchor = DataUtils.getUIRootCamera.transform.Find("Anchor").gameObject;
        Vector3 pos = MainPanel.topRight.transform.localPosition;
        // Places the skip button 100 units left of and below MainPanel.topRight and wires it to
        // dispose. It stays hidden until delayShow fires at frame 100.
        overBtn = UICreate.createButton(anchor.transform.parent.gameObject, "", (int)pos.x-100, (int)pos.y-100, 154, 56, 28);
        overBtn.name = "over";
        overBtn.setDepth(5);
        overBtn.onClick = dispose;
        overBtn.atlas = MyUISettings.atlas2;
        overBtn.styleName = "skipButton";
        overBtn.setSize(72, 72);

        overBtn.gameObject.SetActive(false);

        currentName = "801010010";
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("801010010", "npc"), loadCompleted1, null, onError);

        // The cutscene timeline in frames: monsters start loading at 105, are set to action 1 at
        // 200, the avatars load at 288 and 300, and their animation starts at 360.
        FrameTimerManager.getInstance().add(105, 1, loadMonster0);
        FrameTimerManager.getInstance().add(200, 1, monsterAction);
        FrameTimerManager.getInstance().add(288, 1, LoadPlayer1);
        FrameTimerManager.getInstance().add(300, 1, LoadPlayer2);
        FrameTimerManager.getInstance().add(360, 1, roleAction);

        // Saves the music setting before turning it off. dispose writes the saved value back and
        // reapplies the settings.
        isMusic = SettingVO.IsMusic;
        SettingVO.IsMusic = false;
        SettingUtil.rSetting();
        AudioManager.playBeginMusic("yindao_swtx", AudioUtil.LEVEL_EVENT);

        DramaPopup.play("10003");
        // This handler is empty, so ending drama 10003 does nothing. LoadPlayer1 later replaces it
        // with dispose.
        DramaPopup.instance.onPlayEnd = onPlayEnd;

        FrameTimerManager.getInstance().add(100, 1, delayShow);
    }

    private void delayShow()
    {
        overBtn.gameObject.SetActive(true);
    }

    /// <summary>
    /// Parents each monster by the current list.Count. With Count 4 the path is chaGRP02/chaIN01,
    /// with 3 it is chaGRP03/chaIN02, then chaGRP04/chaIN03 and chaGRP05/chaIN04. The last entry is
    /// never removed, so Count stays at 1 after the fourth load.
    /// </summary>
    private void loadCompleted3(LoadParam param)
    {
        GameObject child = UnityEngine.Object.Instantiate(param.assetbundle.Load("500000011", typeof(GameObject))) as GameObject;

        child.transform.parent = effect.transform.Find("camMotionGRP/chaGRP0" + (6 - list.Count) + "/chaIN0" + (5 - list.Count));
        child.transform.localScale = Vector3.one;
        child.transform.localPosition = Vector3.zero;
        child.transform.eulerAngles = Vector3.zero;
        child.transform.localRotation = new Quaternion(0, 0, 0, 0);

        child.GetComponent<Animator>().SetInteger("action", 0);

        if (list.Count > 1)
        {
            list.RemoveAt(0);
        }
        monsterList.Add(child);
    }

    private void loadMonster0()
    {
        // Starts loadMonster with 4 as the count argument, one load per monster slot.
        FrameTimerManager.getInstance().add(12, 4, loadMonster);
    }

    private void loadMonster()
    {
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("500000011", "monster"), loadCompleted3, null, onError);
    }

    

    private void roleAction()
    {
        roleList[0].transform.GetChild(0).GetComponent<Animator>().SetInteger("action", 1);
        if(roleList.Count > 1)
            roleList[1].transform.GetChild(0).GetComponent<Animator>().SetInteger("action", 1);
    }

    private void monsterAction()
    {
        for (int i = 0; i < monsterList.Count; i++)
            monsterList[i].GetComponent<Animator>().SetInteger("action", 1);

        // Clears the list after setting action 1. Monsters that finish loading later are not
        // animated by this call.
        monsterList.Clear();
    }

    private void LoadPlayer1()
    {
        UsData data = new UsData();
        data.occCareer = 101;
        data.srcCid = "u1";
        data.category = "roles";
        NewBieUtil.isIngoreName = true;

        // model is a shared field that LoadPlayer2 overwrites twelve frames later. The callback
        // captures m1 and puts it back into model before loadBodyComplete reads model, so each
        // avatar is registered by its own completion.
        model = new ModelPlayer();
        ModelPlayer m1 = model;
        
        if (data.career == 1)
            model.init((effect.transform.Find("camMotionGRP/chaGRP01/character01/chaIN_nan")).gameObject, Vector3.zero, Vector3.zero, data, () => { model = m1; loadBodyComplete(); }, 1.5f);
        else
            model.init((effect.transform.Find("camMotionGRP/chaGRP01/character02/chaIN_nv")).gameObject, Vector3.zero, Vector3.zero, data, () => { model = m1; loadBodyComplete(); }, 1.5f);

        // Starts the second dialogue and makes its end call dispose, which ends the cutscene.
        DramaPopup.play("10004");
        DramaPopup.instance.onPlayEnd = dispose;
    }

    private void onPlayEnd(GameObject g)
    {
    }

    private void LoadPlayer2()
    {
        UsData data = new UsData();
        data.occCareer = 301;
        data.srcCid = "u3";
        data.category = "roles";
        NewBieUtil.isIngoreName = true;

        model = new ModelPlayer();
        ModelPlayer m2 = model;

        data.titleList = new Dictionary<int, TitleVo>();

        if (data.career == 1)
            model.init((effect.transform.Find("camMotionGRP/chaGRP01/character01/chaIN_nan")).gameObject, Vector3.zero, Vector3.zero, data, () => { model = m2; loadBodyComplete(); }, 1.5f);
        else
            model.init((effect.transform.Find("camMotionGRP/chaGRP01/character02/chaIN_nv")).gameObject, Vector3.zero, Vector3.zero, data, () => { model = m2; loadBodyComplete(); }, 1.5f);
    }

    /// <summary>
    /// Resets the freshly loaded avatar and appends it to roleList. roleAction expects at least one
    /// entry and animates at most two. Afterwards the titleList saved in start is written back.
    /// </summary>
    private void loadBodyComplete()
    {
        model.setAction(0);
        model.Avatar.transform.localRotation = new Quaternion(0, 0, 0, 0);
        roleList.Add(model.Avatar);
        PlayerData.getInstance().data.titleList = titleList;
    }

    private void onError(LoadRequest request)
    {
        dispose(null);
    }

    /// <summary>
    /// Guarded by isDispose, so the skip button, a load error and the drama end can each call it
    /// and only the first call runs. It destroys the button and the scene, stops the narration,
    /// shows the UI and map again, and restores the music setting.
    /// </summary>
    public void dispose(GameObject g)
    {
        if (isDispose) return;

        isDispose = true;

        if (overBtn != null) UnityEngine.Object.Destroy(overBtn.gameObject);

        if (effect != null) UnityEngine.Object.Destroy(effect);

        AudioManager.stop("yindao_swtx");

        ui.SetActive(true);
        map.gameObject.SetActive(true);

        NewBieUtil.isIngoreName = false;

        FuBenUtil.dramaEffect = null;

        DramaControl.instance.canMove = true;

        SettingVO.IsMusic = isMusic;
        SettingUtil.rSetting();

        if (NpcTalkPopup.instance != null) NpcTalkPopup.Close();

        // Tells the rest of the game, through the facade, that the fuben can start now that the
        // cutscene is gone.
        AppFacade.getInstance().SendNotification("sStartFuben");

        FrameTimerManager.getInstance().remove(loadMonster0);
        FrameTimerManager.getInstance().remove(monsterAction);
        FrameTimerManager.getInstance().remove(LoadPlayer1);
        FrameTimerManager.getInstance().remove(LoadPlayer2);
        FrameTimerManager.getInstance().remove(roleAction);
        FrameTimerManager.getInstance().remove(delayShow);
        FrameTimerManager.getInstance().remove(loadMonster);
        FrameTimerManager.getInstance().remove(check2);
    }
}
