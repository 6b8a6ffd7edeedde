/*
 * Shows a small preview of the next function to open, together with its open condition. OnStart
 * loads the module atlas asynchronously, and initUI then builds the widgets and a click area that
 * opens the FunctionPreview module. UpdateData does nothing until initUI has set isCreated. After
 * that it reads the current preview config and hides the whole widget when there is none. It shows
 * either an atlas icon (resType 0) or a rotating model (resType 1). By openType it also shows a
 * task-number row (1), a level row (2) or an occupation sprite pair (3). Each row is built lazily
 * once and then reused.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class FunctionPreview : BasePanel {
    private UIAtlas uiAtlas;

    /// <summary>
    /// 功能预览配置表
    /// </summary>
    private List<object> config;

    private UISprite sprPreview;
    private UILabel labName;

    private GameObject levelGo;
    private List<UISprite> levelNumberList;
    private UITable tabLevel;

    private UISprite sprBg3d;
    private UISprite sprTxtRW;
    private UISprite sprTxtRWZKQ;
    private GameObject taskGo;
    private UITable tabTask;
    private List<UISprite> taskNumberList;

    private GameObject occGo;
    private UISprite sprOcc1;
    private UISprite sprOcc2;
    private RotationModel modelRotation;

    //冒开启界面发光框
    private UnityEngine.BoxCollider bgCollider;

    protected override void OnStart() {
        transform.name = "FunctionPreview";
        base.OnStart();
        levelNumberList = new List<UISprite>();
        taskNumberList = new List<UISprite>();

        // The "?" characters are stripped from the atlas path before loading. initUI runs when the
        // load completes.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("functionPreview", "").Replace("?", ""), initUI);
    }

    /// <summary>
    /// Clearing isCreated makes any later UpdateData call return early.
    /// </summary>
    void OnDestroy() {
        LoadManager.getInstance().removeResource(UrlManager.ModuleAtlasPath("functionPreview", ""));
        levelNumberList.Clear();
        taskNumberList.Clear();
        isCreated = false;

        this.taskGo = null;
        this.occGo = null;
        this.levelGo = null;
    }




    /// <summary>
    /// 创建ui
    /// </summary>
    /// <param name="param"></param>
    void initUI(LoadParam param) {
        uiAtlas = param.uiatlas;

        sprPreview = UICreate.createUISprite(gameObject, "icon_dabao", 0, 65);

        labName = UICreate.createLabelType(gameObject, "", 101, 0, 13, 1, 1, 18);

        sprBg3d = UICreate.createUISprite(gameObject, "icon_gnyg_taizi", 0, 15, null, uiAtlas);
        // Setting z to 300 pushes the pedestal sprite back in depth behind the model, which sits
        // at z 150.
        sprBg3d.transform.localPosition = new Vector3(0, 15, 300);

        var jianbian = UICreate.createUISprite(gameObject, "icon_gnyg_jianbian", 0, -12, null, uiAtlas);
        jianbian.SetDimensions(154, 30);
        jianbian.depth = -1;

        // The trigger collider provides the clickable area, 170 by 130 around (-10, 40), that
        // UIEventListener needs to receive clicks on this object.
        bgCollider = this.gameObject.AddComponent<BoxCollider>();
        bgCollider.isTrigger = true;
        bgCollider.center = new Vector3(-10, 40, 0);
        bgCollider.size = new Vector3(170, 130, 0);

        UIEventListener list = UIEventListener.Get(gameObject);
        list.onClick = onClick;
        // Both handlers fire on a click: the module opens first, then the click sound plays.
        list.onClick += onPlayerSoundClick;

        isCreated = true;
        // Data is applied immediately only when TaskManager's isFirstGetList is false.
        if (!TaskManager.GetInstance().isFirstGetList)
            UpdateData();
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="go"></param>
    void onClick(GameObject go) {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FunctionPreview", 0, 0, null, null));;
    }

    void onPlayerSoundClick(GameObject go) {
        AudioUtil.playClickBtnSound();
    }
    /// <summary>
    /// 更新数据
    /// </summary>
    public void UpdateData() {
        if (!isCreated) return;
        FunctionPreviewVO previewVO = FunctionManager.GetInstance().GetCurPreviewConfig();

        if (previewVO == null){
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
        }

        labName.text = previewVO.name;

        // Exactly one of the icon or the model is visible, chosen by resType. Any other value
        // hides both.
        sprPreview.gameObject.SetActive(previewVO.resType == 0);
        sprBg3d.gameObject.SetActive(previewVO.resType == 1);
        if (modelRotation != null) modelRotation.gameObject.SetActive(previewVO.resType == 1);

        if (previewVO.resType == 0)
        {
            sprPreview.atlas = UIUtil.GetAtlas(previewVO.resName);
            sprPreview.spriteName = previewVO.resName;
        }
        else if (previewVO.resType == 1)
        {

            string path = UrlManager.ModelPath(previewVO.modelName, previewVO.modelFolder);
            // Only the x of the scale and the y of the rotation are used. The model is scaled
            // uniformly and turned about y.
            float scale = previewVO.modelScale.x;
            float rotate = previewVO.modelRote.y;

            // The model is created once. Later previews swap the asset with ChangeModel and keep
            // the original load callback.
            if (modelRotation == null)
            {
                modelRotation = UICreate.createRotationModel(gameObject, path);
                modelRotation.setColliderSize(0, 0, 0);
                modelRotation.scale = scale;
                modelRotation.rotationY = (int)rotate;
                modelRotation.loadFinishCallback = LoadFinishCallback;
            }
            else
            {
                modelRotation.rotationY = (int)rotate;
                modelRotation.scale = scale;
                modelRotation.ChangeModel(path);
            }
            // The z position is always 150, whatever the config says.
            modelRotation.SetLocation(previewVO.modelPos.x, previewVO.modelPos.y, 150);
        }
        // Rows not yet built are skipped here. The Set call below creates the needed row, and it
        // starts active.
        if (taskGo) taskGo.SetActive(previewVO.openType == 1);
        if (levelGo) levelGo.SetActive(previewVO.openType == 2);
        if (occGo) occGo.SetActive(previewVO.openType == 3);

        if (previewVO.openType == 1)
        {
            SetOpenTask(previewVO.openCondition);
        }
        else if (previewVO.openType == 2)
        {
            SetOpenLevel(previewVO.openCondition);
        }
        else if (previewVO.openType == 3)
        {
            SetOpenOcc(previewVO.openCondition);
        }

    }

    private void LoadFinishCallback(GameObject go)
    {
        // Render queue 2999 draws the preview model before the standard transparent queue.
        EffectUtil.SetRenderQueue(go.transform, 2999);
    }

    /// <summary>
    /// Builds the row "Txt_rw", then three digit sprites, then "Txt_jkq", laid out by a UITable.
    /// Only one digit sprite per character of level is shown, so level must have at most three
    /// digits (0–999). For example, 45 shows "gd4" and "gd5", hides the third sprite, and moves the
    /// row to x -60.
    /// </summary>
    private void SetOpenLevel(int level) {
        int y = 0;
        if (levelGo == null)
        {
            levelGo = UICreate.createGameObject(gameObject, -105, y);
            levelGo.transform.localScale = Vector3.one * 0.8f;

            tabLevel = levelGo.AddComponent<UITable>();
            UICreate.createUISprite(levelGo, "Txt_rw", 0, 0, null, uiAtlas);

            var sp1 = UICreate.createUISprite(levelGo, "f_9", 0, 0, null, MyUISettings.number);
            var sp2 = UICreate.createUISprite(levelGo, "f_9", 0, 0, null, MyUISettings.number);
            var sp3 = UICreate.createUISprite(levelGo, "f_9", 0, 0, null, MyUISettings.number);

            levelNumberList.Add(sp1);
            levelNumberList.Add(sp2);
            levelNumberList.Add(sp3);

            UICreate.createUISprite(levelGo, "Txt_jkq", 0, 0, null, uiAtlas);
            tabLevel.padding = new Vector2(-2, 0);
        }

        // Hiding every digit first stops a previous, longer number from leaving stale digits
        // behind.
        levelNumberList.ForEach((UISprite s) => s.gameObject.SetActive(false));

        string strNum = level.ToString();
        for (int i = 0; i < strNum.Length; i++) {
            levelNumberList[i].gameObject.SetActive(true);
            levelNumberList[i].spriteName = "gd" + strNum[i];
            levelNumberList[i].SetDimensions(18, 22);
        }
        // Reposition runs after toggling, so the UITable closes the gaps left by hidden digits.
        tabLevel.Reposition();

        // The row shifts further left as digits are added (-55, -60, -66), which keeps it roughly
        // centred.
        if (strNum.Length == 1)
            levelGo.transform.localPosition = new Vector3(-55, y);

        if (strNum.Length == 2)
            levelGo.transform.localPosition = new Vector3(-60, y);

        if (strNum.Length == 3)
            levelGo.transform.localPosition = new Vector3(-66, y);
    }

    /// <summary>
    /// Same digit row as SetOpenLevel, but with no leading text sprite and a trailing "Txt_zxkq".
    /// The value also has at most three digits. The offsets are -55, -60 and -65.
    /// </summary>
    private void SetOpenTask(int level) {
        int y = 0;

        if (taskGo == null)
        {
            taskGo = UICreate.createGameObject(gameObject, -105, y);
            taskGo.transform.localScale = Vector3.one * 0.8f;
            tabTask = taskGo.AddComponent<UITable>();
            var sp1 = UICreate.createUISprite(taskGo, "f_0", 0, 0, null, MyUISettings.number);
            var sp2 = UICreate.createUISprite(taskGo, "f_0", 0, 0, null, MyUISettings.number);
            var sp3 = UICreate.createUISprite(taskGo, "f_0", 0, 0, null, MyUISettings.number);

            taskNumberList.Add(sp1);
            taskNumberList.Add(sp2);
            taskNumberList.Add(sp3);

            UICreate.createUISprite(taskGo, "Txt_zxkq", 0, 0, null, uiAtlas);
            tabTask.padding = new Vector2(-2, 0);
        }

        taskNumberList.ForEach((UISprite s) => s.gameObject.SetActive(false));

        string strNum = level.ToString();
        for (int i = 0; i < strNum.Length; i++) {
            taskNumberList[i].gameObject.SetActive(true);
            taskNumberList[i].spriteName = "gd" + strNum[i];
            taskNumberList[i].SetDimensions(18, 22);
        }

        tabTask.Reposition();

        if (strNum.Length == 1)
            taskGo.transform.localPosition = new Vector3(-55, y);

        if (strNum.Length == 2)
            taskGo.transform.localPosition = new Vector3(-60, y);

        if (strNum.Length == 3)
            taskGo.transform.localPosition = new Vector3(-65, y);
    }

    /// <summary>
    /// Picks two sprite indices, c and d, from level. For 7, c is 7 and the second sprite is
    /// hidden. For 10, c is 10. For 15, c is 10 and d is 5. For 20, c is 2 and d is 10. For 23, c
    /// is 2 and d is 3.
    /// </summary>
    private void SetOpenOcc(int level) {
        int y = -12;
        if (occGo == null)
        {
            occGo = UICreate.createGameObject(gameObject, -45, y);
            occGo.transform.localScale = Vector3.one * 0.7f;
            sprTxtRW = UICreate.createUISprite(occGo, "Txt_rw", 0, 0, null, uiAtlas);
            sprTxtRWZKQ = UICreate.createUISprite(occGo, "Txt_rwzkq", 117, 0, null, uiAtlas);
            sprOcc1 = UICreate.createUISprite(occGo, "Txt_rwzkq_1", 40, 0, null, uiAtlas);
            sprOcc2 = UICreate.createUISprite(occGo, "Txt_rwzkq_1", 65, 0, null, uiAtlas);
        }

        int c;
        int d = 0;
        if (level > 10)
        {
            c = level / 10;
            if (c == 1) c = 10;

            d = level % 10;
            if (d == 0) d = 10;
        }
        else if (level == 10)
        {
            c = 10;
        }
        else 
        {
            c = level % 10;
        }

        sprOcc1.spriteName = "Txt_rwzkq_" + c;
        sprOcc2.spriteName = "Txt_rwzkq_" + d;

        // The second sprite appears only above 10. The row and its trailing text then move right
        // to make room, and otherwise they are pulled in.
        sprOcc2.gameObject.SetActive(level > 10);
        if (sprOcc2.gameObject.activeSelf)
        {
            occGo.transform.localPosition = new Vector3(-45, y);
            sprTxtRWZKQ.transform.localPosition = new Vector3(117, 0, 0);
        }
        else
        {
            occGo.transform.localPosition = new Vector3(-37, y);
            sprTxtRWZKQ.transform.localPosition = new Vector3(92, 0, 0);
        }
    }

    /// <summary>
    /// Set by initUI and cleared in OnDestroy, it gates UpdateData.
    /// </summary>
    private bool isCreated=false; 
}
