/*
 * Shows a loaded character model under its own container and lets the user spin it by dragging
 * with touch or the mouse. The constructor creates the container, a trigger collider used for hit
 * tests and a ground effect, and it registers Update with the frame timer. destroy must be called
 * to unregister Update and free the objects. updateModel loads a bundle asynchronously;
 * completeModelFun then recolors the current model if the name matches, or replaces it.
 * SetModelColor applies the per-part rules from HellModelVO, with shaderDic remembering original
 * shaders so grayed parts can be restored.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class HellModel 
{
    /// <summary>
    /// Container position. The constructor reads it before SetLocation can change it, so the
    /// container starts at the origin.
    /// </summary>
    private Vector3 pos = Vector3.zero;
    /// <summary>
    /// Local position given to each newly loaded model and kept when models are replaced.
    /// </summary>
    private Vector3 modelPos = Vector3.zero;

    public GameObject content;
    private GameObject parent;
    private GameObject modelGO;
    protected BoxCollider boxCollider;
    private Dictionary<int, Shader> shaderDic;
    private Touch tTouch;
    /// <summary>
    /// Model yaw in degrees. It moves in steps of 5 and wraps between 0 and 360.
    /// </summary>
    private int rotationY = 170;
    private UIEffect effDiPan;
    
    public HellModel(GameObject parent, HellModelVO modelVO = null)
    {
        this.parent = parent;
        if (content == null)
        {
            content = UICreate.createGameObject(parent, pos.x, pos.y, pos.z);
            content.name = "HellModel";
        }
        if (modelVO != null) updateModel(modelVO);
        // Trigger collider on the container. RayControl's raycast hits it to decide whether a drag
        // started on the model.
        boxCollider = NGUITools.AddWidgetCollider(content);
        boxCollider.center = new Vector3(0, 250, 0);
        boxCollider.isTrigger = true;
        boxCollider.size = new Vector3(460, 500, 300);
		// Registers Update with the frame timer; only destroy removes it.
		FrameTimerManager.getInstance().add (0, 0,Update); 
        effDiPan = UICreate.createEffect(content, UrlManager.ModelPath("GUI_Hell_DiPan", "effects/mainUI"));
        effDiPan.transform.localEulerAngles = new Vector3(-30, 0, 0);

        shaderDic = new Dictionary<int, Shader>();
    }

    /// <summary>
    /// A touch start or mouse press raycasts to set hitPlayer, and while that flag holds, each drag
    /// frame turns the model by 5 degrees. Dragging left raises the angle, and dragging right
    /// lowers it. The angle wraps: 360 + 5 gives 365, which becomes 0, and 0 - 5 gives -5, which
    /// becomes 360.
    /// </summary>
    private void Update()
    {
        if (Input.touchCount > 0)
        {
            tTouch = Input.GetTouch(0);
            if (tTouch.phase == TouchPhase.Began)
            {
                RayControl();
            }
            else if (hitPlayer && tTouch.phase == TouchPhase.Moved)
            {
                // Only the sign of the horizontal delta is used, so the turn rate is the same at
                // any drag speed.
                newx = tTouch.deltaPosition.x;

                if (newx < 0)
                {
                    rotationY += 5;
                    if (rotationY > 360)
                    {
                        rotationY = 0;
                    }
                }
                else if (newx > 0)
                {
                    rotationY -= 5;
                    if (rotationY < 0)
                    {
                        rotationY = 360;
                    }
                }
                // rotationY is written to the model only during a drag, so the model keeps the 180
                // set at load until the first move.
                if (modelGO != null) modelGO.transform.localEulerAngles = new Vector3(0, rotationY, 0);
            }
            else if (hitPlayer && tTouch.phase == TouchPhase.Ended)
            {
                hitPlayer = false;
            }
        }

        // The mouse path runs every frame, independently of the touch branch above.
        if (Input.GetMouseButtonDown(0)) RayControl();

        if (hitPlayer && Input.GetMouseButton(0))
        {
            float s = Input.GetAxis("Mouse X");
            if (s > 0)
            {
                rotationY -= 5;
                if (rotationY < 0) rotationY = 360;
            }
            else if (s < 0)
            {
                rotationY += 5;
                if (rotationY > 360) rotationY = 0;
            }
            if (modelGO != null) modelGO.transform.localEulerAngles = new Vector3(0, rotationY, 0);
        }
    }

    private RaycastHit hit;
    private bool hitPlayer; 
    private float newx;
    /// <summary>
    /// Casts from the mouse position through the NGUI main camera, up to 100 units. A hit counts as
    /// the model if the hit object's parent has the same name as parent, or if the collider belongs
    /// to content. A cast that hits nothing leaves hitPlayer unchanged.
    /// </summary>
    private void RayControl()
    {
        if (UICamera.mainCamera != null)
        {
            Ray mRay = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(mRay, out hit, 100))
            {
                //如果碰撞到模型，设置旋转的标志位  
                if (hit.collider != null && ((parent != null && hit.transform != null && hit.transform.parent != null && hit.transform.parent.name == parent.name) || hit.collider.gameObject == content.gameObject))
                {
                    hitPlayer = true;
                }
                else
                {
                    hitPlayer = false;
                }
            }
        }
    }

    /// <summary>
    /// Passes the VO as the load's custom parameter, so the callback knows which model and part
    /// lists to apply.
    /// </summary>
    public void updateModel(HellModelVO modelVO)
    {
        string url = UrlManager.ModelPath(modelVO.modelName, "roles");
        LoadManager.getInstance().LoadSceneUnity3d(url, completeModelFun, modelVO, null, null, (int)LoadMgrType.FREE);
    }

    void completeModelFun(LoadParam param)
    {
        HellModelVO modelVO = (HellModelVO)param.customParam;
        string name = modelVO.modelName;
        // Same model name: only the part colors are reapplied, and nothing is instantiated.
        if (modelGO != null && modelGO.transform.name == name)
        {
            SetModelColor(modelVO);
        }
        else
        {
            if (modelGO != null)
            {
                // The saved shaders belong to the old model's materials, so the map is cleared
                // together with it.
                GameObject.Destroy(modelGO.gameObject);
                modelGO = null;
                shaderDic.Clear();
            }
            // The container may have been destroyed before the asynchronous load finished.
            if (content == null) return;
            Object obj = param.assetbundle.Load(name, typeof(GameObject));
            modelGO = Object.Instantiate(obj) as GameObject;
            modelGO.transform.parent = content.transform;
            modelGO.transform.name = name;
            modelGO.transform.localScale = Vector3.one;
            modelGO.transform.localPosition = modelPos;
            modelGO.transform.localEulerAngles = new Vector3(0, 180, 0);
            EffectUtil.resetShader(modelGO.transform, false, true);
            SetModelColor(modelVO);
            // Releases the loaded resource after the instance has been created from it.
            LoadManager.getInstance().removeResource(param.url);
        }
    }

    /// <summary>
    /// The order matters. All direct children are first restored, then ban parts are grayed, then
    /// target parts follow the state. A part listed as both ban and target therefore ends with the
    /// target's state.
    /// </summary>
    private void SetModelColor(HellModelVO modelVO)
    {
        List<string> banTrans = modelVO.banList;
        List<string> lightTrans = modelVO.targetList;
        List<string> showList = modelVO.showList;
        List<string> lockList = modelVO.lockList;

        // Lock parts are shown only when the id modulo 1000 is 1. For example, 2001 shows them and
        // 2002 hides them.
        bool isLock = modelVO.id % 1000 == 1;
        for (int i = 0; i < lockList.Count; i++)
        {
            Transform trans = modelGO.transform.FindChild(lockList[i]);
            if (trans != null)
            {
                trans.gameObject.SetActive(isLock);
            }
        }

        Transform part;
        Transform parentTrans = modelGO.transform;
        // Restores original shaders on every direct child, so grayed parts from an earlier call
        // start clean.
        for (int i = 0; i < parentTrans.childCount; i++)
        {
            part = parentTrans.GetChild(i);
            SetHellModelPartColor(part, HellState.FINISH);
        }

        for (int i = 0; i < banTrans.Count; i++)
        {
            string partName = banTrans[i];
            Transform part2 = modelGO.transform.FindChild(partName);
            // ACCEPT is not FINISH, so these parts are always grayed.
            SetHellModelPartColor(part2, HellState.ACCEPT);
        }

        // A FINISH state restores the target parts; any other state grays them.
        HellState state = HellUtil.GetState(modelVO.id);
        for (int i = 0; i < lightTrans.Count; i++)
        {
            string partName = lightTrans[i];
            Transform part2 = modelGO.transform.FindChild(partName);
            SetHellModelPartColor(part2, state);
        }

        for (int i = 0; i < showList.Count; i++)
        {
            string partName = showList[i];
            Transform part2 = modelGO.transform.FindChild(partName);
            if (part2 != null) part2.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// For FINISH, it puts back each material's saved original shader. For any other state, it
    /// saves the original shader once per material instance ID, then swaps in Custom/Custom_Hell
    /// tinted 0.3 gray. Saving only when the key is absent keeps the true original, even when a
    /// part is grayed more than once.
    /// </summary>
    private void SetHellModelPartColor(Transform trans, HellState state)
    {
        if (trans == null) return;
        // The true argument includes renderers on inactive children, so hidden parts are colored
        // too.
        Renderer[] renders = trans.GetComponentsInChildren<Renderer>(true);
        for (int m = 0; m < renders.Length; m++)
        {
            Renderer render = renders[m];
            if (render.material == null)
            {
                continue;
            }
            Material[] mats = render.materials;
            for (int i = 0; i < mats.Length; i++)
            {
                if (state == HellState.FINISH)
                {
                    if (shaderDic.ContainsKey(mats[i].GetInstanceID()))
                    {
                        mats[i].shader = shaderDic[mats[i].GetInstanceID()];
                    }
                }
                else
                {
                    if (!shaderDic.ContainsKey(mats[i].GetInstanceID())) shaderDic.Add(mats[i].GetInstanceID(), mats[i].shader);
                    mats[i].shader = Shader.Find("Custom/Custom_Hell");
                    mats[i].SetColor("_Color", new Color(0.3f, 0.3f, 0.3f));
                }
            }
        }
    }

    /// <summary>
    /// Does nothing until a model has loaded. Names not found under the model are skipped.
    /// </summary>
    public void SetChildState(List<string> parts, bool isShow)
    {
        if (modelGO == null) return;
        for (int i = 0; i < parts.Count; i++)
        {
            Transform part = modelGO.transform.FindChild(parts[i]);
            if (part != null) part.gameObject.SetActive(isShow);
        }
    }

    /// <summary>
    /// The position is stored even when the container is gone; only a live container is moved.
    /// </summary>
    public void SetLocation(float x, float y, float z = 0)
    {
        pos = new Vector3(x, y, z);
        if (content == null) return;
        content.transform.localPosition = new Vector3(x, y, z);
    }

    /// <summary>
    /// Sets the collider depth to 0, replacing the constructor's 300.
    /// </summary>
    public void setColliderSize(float w, float h)
    {
        boxCollider.size = new Vector3(w, h, 0);
    }

    public void setColliderCenter(float x, float y, float z = 0)
    {
        boxCollider.center = new Vector3(x, y, z);
    }

    /// <summary>
    /// The position is stored so that models loaded later use it as well.
    /// </summary>
    public void SetModelPos(float x, float y, float z = 0)
    {
        modelPos = new Vector3(x, y, z);
        if (modelGO != null) modelGO.transform.localPosition = modelPos;
    }

    /// <summary>
    /// Unregisters Update first, so it stops reading the model and container before they are
    /// destroyed.
    /// </summary>
    public void destroy()
    {
		FrameTimerManager.getInstance().remove(Update);

        if (modelGO != null)
        {
            GameObject.Destroy(modelGO);
            modelGO = null;
        }

        if (content != null)
        {
            GameObject.Destroy(content.gameObject);
            content = null;
        }
    }

    /// <summary>
    /// Hides or shows the container with the model and ground effect; the frame timer keeps calling
    /// Update either way.
    /// </summary>
    public void SetActive(bool isShow)
    {
        if (content == null) return;
        content.gameObject.SetActive(isShow);
    }
}
