/*
 * Shows a 3D model popup for a function-open event, built from a FunctionOpen3DVO that SetData
 * must supply before Start. Start creates the model, a name label, an enter button and a screen
 * effect, and starts the same ten-second countdown used by the 2D panel. The layers are fixed by
 * render queue: model 3402, panel effect 3403, mounted effects 3404, and UI panels from 3600 up.
 * When the model finishes loading, LoadModelFinish reads per-model config, requests each mounted
 * effect asynchronously, and may set an animator state. loadMountEffect attaches each loaded
 * effect to the model stored in ModelGo.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class FunctionOpen3DPanel : MonoBehaviour
{

    UISprite btnClose;
    private FunctionOpen3DVO open3DVO;
    private RotationModel model;

    private UILabel imgName;
    private UIAtlasImage imgDesc;
    private Button btnEnter;
    private int remainTime;
    private UIEffect effModel;

    //关闭软引导面板委托
    public UIEventListener.VoidDelegate OnClose;
    /// <summary>
    /// Set only when the model has loaded. loadMountEffect depends on it to find parent transforms.
    /// </summary>
    public GameObject ModelGo = null;

    public void Start()
    {

        btnClose = UICreate.createUISprite(gameObject, "btn_close", 350, 250, OnClickBtn, null);
        BoxCollider closeSel = btnClose.gameObject.GetComponent<BoxCollider>();
        closeSel.center = new Vector3(-350, -250);
        closeSel.size = new Vector3(1500, 1500, 0);
        btnClose.autoResizeBoxCollider = false;
        btnClose.name = "BtnClose";
        // The close sprite is hidden, so its oversized collider takes no clicks. The panel closes
        // only through the enter button or the countdown.
        btnClose.gameObject.SetActive(false);

        string path = UrlManager.ModelPath(open3DVO.modelName, open3DVO.modelDir);
        model = UICreate.createRotationModel(gameObject, path);
        model.SetLocation(open3DVO.modelPos.x, open3DVO.modelPos.y, open3DVO.modelPos.z);
        model.rotationY = (int)open3DVO.rotationY;
        model.scale = open3DVO.scale;
        // LoadModelFinish runs when the model asset is ready. Mounted effects and the model's
        // render queue are applied there, not here.
        model.loadFinishCallback = LoadModelFinish;

        //右侧区域
        GameObject panelgo = UICreate.createGameObject(gameObject, 230, 150, 0);
        GameObject panel = UICreate.createGameObject(gameObject, 0, -180, 300);

        var imgDesc = UICreate.createUIAtlasImage(panel, UrlManager.ModuleAtlasPath("functionOpen", "bg_gnkq1"), -290, 300,
                                                42, 265);
        imgDesc.setDepth(6);
        imgDesc.enable = false;
        // The name label is parented under the description image so that it shares that image's
        // UIPanel added below.
        imgName = UICreate.createLabelType(imgDesc.gameObject, open3DVO.name, 101024, -12, 0, 24, 197, 20);
        imgName.pivot = UIWidget.Pivot.Center;
        // Giving the image its own UIPanel pushes its render queue to 3600+, drawing it over the
        // model and effects.
        updatepanel(imgDesc.gameObject);


        //按钮区域
        btnEnter = UICreate.createButton(panel, LanUtil.getValue(310108), 0, -80, 154, 56, 28);
        btnEnter.name = "BtnEnter";
        btnEnter.onClick = this.OnClickBtn;
        btnEnter.setDepth(1000);
        btnEnter.styleName = "ButtonOrange";
        // The button gets a separate UIPanel for the same reason, so it also draws above the 3D
        // content.
        updatepanel(btnEnter.gameObject);


        UIEffect uieffectGo = UICreate.createEffect(gameObject, url: UrlManager.ModelPath("GUI_ZQkaiqi", "effects/mainUI"), loadFinish: LoadEffectFinish);
        uieffectGo.transform.localScale = Vector3.one;
        uieffectGo.transform.localEulerAngles = new Vector3(0, 0, -1);
        uieffectGo.enabled = false;

        isCtreated = true;
        remainTime = 10;
        InvokeRepeating("UpdateRemainTime", 0, 1);
    }

    /// <summary>
    /// Adds a UIPanel whose render queue starts at 3600 with a very high depth. Widgets under it
    /// therefore render after the model (3402) and all effects (3403–3404).
    /// </summary>
    private void updatepanel(GameObject go)
    {
        UIPanel panel = go.AddComponent<UIPanel>();
        panel.renderQueue = UIPanel.RenderQueue.StartAt;
        panel.startingRenderQueue = 3600;
        panel.depth = 100000;
    }

    /// <summary>
    /// 3403 places the screen effect just above the model (3402) but below mounted effects (3404).
    /// </summary>
    private void LoadEffectFinish(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3403);
    }

    void UpdateRemainTime()
    {
        remainTime--;
        string enterstr = string.Format(@"{0}({1})", LanUtil.getValue(LanUtil.getValue(310108)), remainTime);
        btnEnter.setText(enterstr);
        if (!this.gameObject.activeSelf)
        {
            Destroy(gameObject);
            return;
        }
        if (remainTime <= 0) DoClose();
    }
    void LoadModelFinish(GameObject go)
    {
        ModelGo = go;
        // The config at "<modelName>.effect_point" is a list of entries. In each entry, [0] is the
        // mount point, [2] is the effect name, the optional [3] is a rotation x,y,z and the
        // optional [4] is a position x,y,z. Index 1 is not read here.
        List<object> mountConfigArr = JsonUtil.getMiniObject(FunctionManager.GetInstance().functionmodeleffectList, open3DVO.modelName + ".effect_point") as List<object>;
        if (mountConfigArr != null)
        {
            int configLen = mountConfigArr.Count;
            for (int i = 0; i < configLen; i++)
            {

                List<object> mountConfig = mountConfigArr[i] as List<object>;
                string effectName = mountConfig[2].ToString();
                // An entry with an empty effect name is skipped and loads nothing.
                if (effectName == "") continue;
                Dictionary<string, object> customParam = new Dictionary<string, object>();
                customParam["effectName"] = effectName;
                customParam["effectPoint"] = mountConfig[0].ToString();
                // Rotation is read only when an entry has at least four items. For example,
                // ["root", 0, "fx", [0,90,0]] gives rotation (0,90,0) and leaves the position at
                // zero.
                if (mountConfig.Count >= 4)
                {
                    List<object> rotatearr = mountConfig[3] as List<object>;
                    customParam["rotation"] = new Vector3(float.Parse(rotatearr[0].ToString()), float.Parse(rotatearr[1].ToString()), float.Parse(rotatearr[2].ToString()));
                }
                if (mountConfig.Count >= 5)
                {
                    List<object> positionarr = mountConfig[4] as List<object>;
                    customParam["Position"] = new Vector3(float.Parse(positionarr[0].ToString()), float.Parse(positionarr[1].ToString()), float.Parse(positionarr[2].ToString()));
                }
                 
                string url = UrlManager.ModelPath(customParam["effectName"].ToString(), "effects/mainUI");
                // customParam travels with the load request and comes back as param.customParam in
                // loadMountEffect.
                LoadManager.getInstance().LoadSceneUnity3d(url, loadMountEffect, customParam);
            }
        }


        // A nonzero "animationtype" is written to the Animator integer "action". Zero leaves the
        // model in its default state.
        int statetype=JsonUtil.getInt(FunctionManager.GetInstance().functionmodeleffectList, open3DVO.modelName + ".animationtype");

        if (statetype != 0){
            var animator=ModelGo.GetComponent<Animator>();
            if(animator!=null) animator.SetInteger("action",statetype);
        }
        EffectUtil.SetRenderQueue(go.transform, 3402);
 
    }
    /// <summary>
    /// Attaches one loaded effect to the model. The point "root" means the model's own transform,
    /// and any other value is looked up with Transform.Find under the model.
    /// </summary>
    public void loadMountEffect(LoadParam param)
    {
        Dictionary<string, object> customParam = (param.customParam) as Dictionary<string, object>;
        string effectPoint = customParam["effectPoint"].ToString();
        string effectname = customParam["effectName"].ToString();
        Transform parent;
        if (effectPoint == "root")
        {
            parent = ModelGo.transform;
        }
        else
        {
            parent = ModelGo.transform.Find(effectPoint);
        }

        GameObject mountEffet = GameObject.Instantiate(param.assetbundle.Load(effectname, typeof(GameObject))) as GameObject;
        // Resetting the name drops Unity's "(Clone)" suffix from the instantiated object.
        mountEffet.name = effectname;
        mountEffet.transform.parent = parent;
        mountEffet.transform.localScale = new Vector3(1, 1, 1);

        // The keys "Position" and "rotation" must match the exact spelling written in
        // LoadModelFinish. A missing key falls back to zero.
        mountEffet.transform.localPosition = customParam.ContainsKey("Position") ? (Vector3)customParam["Position"] : Vector3.zero;
        mountEffet.transform.localEulerAngles = customParam.ContainsKey("rotation") ? (Vector3)customParam["rotation"] : Vector3.zero;

        EffectUtil.resetShader(mountEffet.transform, false, true);
        // 3404 draws mounted effects above both the model (3402) and the panel effect (3403).
        EffectUtil.SetRenderQueue(mountEffet.transform, 3404);
 
    }
    private void OnClickBtn(UnityEngine.GameObject go)
    {
        string name = go.name;
        switch (name)
        {
            case "BtnClose":
            case "BtnEnter":
                DoClose();
                break;
        }
    }

    /// <summary>
    /// OnClose is raised before deactivation, so the listener still sees an active object.
    /// </summary>
    private void DoClose()
    {
        if (OnClose != null) OnClose(gameObject);
        this.gameObject.SetActive(false);
    }


    /**
     *设置数据
     * */
    public void SetData(FunctionOpen3DVO vo)
    {
        this.open3DVO = vo;
    }




    /**
     * 更新数据面板
     * 
     * */
    public void UpdateData()
    {
        if (open3DVO == null || !isCtreated) return;





    }

    private bool isCtreated = false;
}
