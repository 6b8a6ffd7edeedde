/*
 * Runs a step-by-step tutorial overlay. A single window is created on demand under the anchor UI.
 * It dims the screen, cuts a highlighted hole over a target region and forwards clicks on that
 * hole to the UI beneath. Show(gid) loads a queue of JSON steps, and NextStep pops each one.
 * FindTargetPos then waits up to 1.5 seconds for the step's anchor to resolve into a NewBieVo.
 * show stores the result as data, and updateUI lays out the mask, label, exit button and effects.
 * A step advances on a click on the hole or on a scheduled AutoClick. The guide ends through
 * destory when the queue empties, a step fails or exit is pressed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;


/// <summary>
/// Only one live instance is kept in the static instance field; destory clears it, so the next
/// getInstance builds a fresh window and Start runs again.
/// </summary>
public class NewBieWindow : MonoBehaviour
{
	/// <summary>
	/// Values are read straight from each step's JSON "type" field in GetNewBieVO, so the implicit
	/// numbering after TOP_MIDDLE (TOP_RIGHT = 2 up to RIGHT_MIDDLE = 9) is part of the data format
	/// and reordering changes what existing data means.
	/// </summary>
	public enum AnchorType
	{
		TOP_LEFT = 0,
		TOP_MIDDLE = 1,
		TOP_RIGHT,
		CENTER,
		BOTTOM_LEFT,
		BOTTOM_MIDDLE,
		BOTTOM_RIGHT,
		NAME,
        LEFT_MIDDLE,
        RIGHT_MIDDLE,
	}

	/// <summary>
	/// Buffer record for GetHit, pairing a raycast hit with the NGUI depth used to sort hits from
	/// front to back.
	/// </summary>
	private struct DepthEntry
	{
		public int depth;
		public RaycastHit hit;
		public Vector3 point;
		public GameObject go;
	}

	private const float SHAPE_CIRLE = 0;
	private const int SHAPE_RECT = 1;
	/// <summary>
	/// Taken 30 above the popup depth counter so the overlay panel sits over popups open when the
	/// window is built; show recomputes it for every step.
	/// </summary>
	private int uiPanelDepth = PopupUtil.getNewDepth() + 30;
	/// <summary>
	/// Static, so shared across instances: hide lowers its alpha to 0.2 and updateUI reapplies it
	/// to the dim layer, so later windows keep the lighter tint.
	/// </summary>
	public static Color bgColor = new Color(2f / 255, 2f / 255, 2f / 255, 128f / 255);
	
	private static NewBieWindow instance;
	private UISprite transparentBg;
	private BoxCollider panelCollider;
	private BoxCollider recColider;
	public static bool isShow = false;
	/// <summary>
	/// Guards destory against running twice before Unity actually removes the object; show and
	/// OnDestroy set it back to false.
	/// </summary>
	public static bool isDestory = false;
	private UIPanel txtContain;
	private GameObject go = null;
	private UIEventListener listener;

	private GameObject zhuanEffects;
	private GameObject arrowEffects;
	private UISprite sprExit;
    private GameObject[] shanEffects;
	private GameObject cubParent;
	private UISprite cubBg;
	private GameObject cub;	
	private NewBieVo data;
	private bool isInitFinish = false;
	private GameObject targetGo = null;
	private UIBGLabel labDesc;

	//引导处理内容
	private GameObject QuanEffects;



	/// <summary>
	/// Z offset of the hole container, read by updateTargetPos and reset to -1 by hide.
	/// </summary>
	public static int z = -1;

	//箭头， 光圈， UI范围  通用
	void Start()
	{
		// The window owns its own panel; with RenderQueue.StartAt its widgets render from queue
		// 4010, and the effect loaders place their materials below or above that (lower queues
		// draw first).
		txtContain = gameObject.AddComponent<UIPanel>();
		txtContain.transform.localScale = Vector3.one;
		txtContain.depth = uiPanelDepth;
		txtContain.renderQueue = UIPanel.RenderQueue.StartAt;
		txtContain.startingRenderQueue = 4010;
		txtContain.sortingOrder = 2;
		transparentBg = UICreate.createUISprite(gameObject, "black_bg", 480f, -320f, null, null);
		transparentBg.name = "transparentBg";
		transparentBg.atlas = MyUISettings.atlas;
		transparentBg.type = UISprite.Type.Sliced;
		transparentBg.spriteName = "black_bg";
		transparentBg.pivot = UIWidget.Pivot.TopLeft;
		transparentBg.color = bgColor;
		transparentBg.depth = 0;
		// Pivoted at its top-left corner and placed at (-width/2, height/2), the screen's
		// top-left, then made 200 larger each way so it overruns the right and bottom edges; a
		// 1136-wide screen gives x = -568 and width 1336.
		transparentBg.SetDimensions((int)MainWinUtil.fullScreenWidth + 200, (int)MainWinUtil.fullScreenHeight + 200);
		transparentBg.transform.localPosition = new Vector3(-MainWinUtil.fullScreenWidth / 2, MainWinUtil.fullScreenHeight / 2, 0);

		// Exit button near the top-right corner; OnExit ends the whole guide.
		sprExit = UICreate.createUISprite(gameObject, "z-xuanz3", MainWinUtil.fullScreenWidth * 0.5f - 150, MainWinUtil.fullScreenHeight * 0.5f - 68, OnExit, null);
		sprExit.depth = 1;

		//创建特效播放容器
		cubParent = UICreate.createGameObject(gameObject, 0, 0, z);
		// cubParent is the movable hole: updateTargetPos moves it to the target centre, and its
		// collider, mask primitive and faint background are all centred on it.
		cubParent.name = "cubParent";
		cubBg = UICreate.createUISprite(cubParent, "black_bg", 0, 0, null, null);
		cubBg.name = "cubBg";
		cubBg.atlas = MyUISettings.atlas;
		cubBg.type = UISprite.Type.Sliced;
		cubBg.spriteName = "black_bg";
		cubBg.pivot = UIWidget.Pivot.TopLeft;
		cubBg.color = new Color(0.1f, 0.1f, 0.1f, 0.03f);
		cubBg.depth = uiPanelDepth+1;

		listener = UIEventListener.Get(cubParent);
		// Clicks on the hole advance the guide; NextStep first replays them on the real UI under
		// the hole.
		listener.onClick = NextStep;
		
		//整体范围
		panelCollider = NGUITools.AddWidgetCollider(gameObject);
        // The screen-sized collider on the window itself catches clicks outside the hole and
        // answers them with a floating hint instead of letting them reach the game UI.
        panelCollider.center = new Vector3(0, 0, 0);
        panelCollider.size = new Vector3(MainWinUtil.fullScreenWidth, MainWinUtil.fullScreenHeight, 0);
		panelCollider.enabled = true;
        UIEventListener.Get(panelCollider.gameObject).onClick = OnClickEffect;

        // Sized to the target rect in updateUI and disabled between steps, so the hole cannot be
        // clicked while the next target is being resolved.
        recColider = cubParent.AddComponent<BoxCollider>();

		labDesc = UICreate.create<UIBGLabel>(gameObject, 100, 100);
		labDesc.gameObject.SetActive(false);
		float finalscale = MainWinUtil.calWinScale(1136, 640, true, MainWinUtil.fullScreenWidth, MainWinUtil.fullScreenHeight);
		//传闪光特效
		shanEffects = new GameObject[4];

		//加载操作引导闪光特效
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("zhiyingquan01", "effects/mainUI"), loadQuanEffectsCompleted, null, null, null, 2);

		// show calls updateUI only once this flag is set, so a step handed to show before Start
		// runs is laid out here instead.
		isInitFinish = true;
		updateUI();
	}


    /// <summary>
    /// Feedback for clicks outside the hole; the guide does not advance.
    /// </summary>
    private void OnClickEffect(GameObject go)
    {
        FloatTextControl.Show(LanUtil.getValue(LanUtil.getValue(310604)));
    }


	//创建闪光组
	private void loadShanEffectsCompleted(LoadParam param)
	{
		// Unity's overloaded equality reports a destroyed component as null, so a load finishing
		// after destory returns here without touching destroyed objects.
		if (this == null) return;
		for (int i=0;i<shanEffects.Length;i++)
		{
			// Existing copies are reused, so a repeated callback only re-parents and repositions
			// them.
			if (shanEffects[i] == null) shanEffects[i] = Instantiate(param.assetbundle.Load("GUI_tiaozhan_01")) as GameObject;
			shanEffects[i].transform.parent = this.gameObject.transform;
			shanEffects[i].name = "shanEffects"+i;
			shanEffects[i].transform.localScale = new Vector3(1, 1, 1);
			// Each copy is turned a further 90 degrees so the four act as the corners of a frame.
			shanEffects[i].transform.localEulerAngles = new Vector3(0, 0, 90*i);
			int len = shanEffects[i].transform.childCount;
			for (int j=0;j<len;j++)
			{
				// Queue 4020 is just past the panel's starting 4010, so these draw over the
				// panel's widgets.
				shanEffects[i].transform.GetChild(j).renderer.material.renderQueue = 4020;
			}
			updateShanPo();
		}
	}

	private void updateShanPo()
	{
		// Element 3 is filled last by the loader, so a non-null value there means all four exist.
		if (shanEffects[3] != null)
		{
			if (data == null)
			{
				HideShan();
			}
			else
			{
				// Corners around the target centre: 0 top-right, 1 top-left, 2 bottom-left, 3
				// bottom-right; x = 100 with w = 40 puts the right pair at 120 and the left pair
				// at 80.
				shanEffects[0].transform.localPosition = new Vector3(data.x + data.w * 0.5f, data.y + data.h * 0.5f, 0);
				shanEffects[1].transform.localPosition = new Vector3(data.x - data.w * 0.5f, data.y + data.h * 0.5f, 0);
				shanEffects[2].transform.localPosition = new Vector3(data.x - data.w * 0.5f, data.y - data.h * 0.5f, 0);
				shanEffects[3].transform.localPosition = new Vector3(data.x + data.w * 0.5f, data.y - data.h * 0.5f, 0);
			}
		}
	}

	/// <summary>
	/// Plays the step's exit sound if set, then tears down the whole guide; the remaining queued
	/// steps belong to the destroyed instance and are dropped.
	/// </summary>
	private void OnExit(GameObject go)
	{

		if (data != null)
		{
			if (!string.IsNullOrEmpty(data.exitSound))
			{
				AudioManager.play(data.exitSound, false);
			}
		}
		destory();
	}




    private void loadArrowEffectsCompleted(LoadParam param)
	{
		if (this == null) return;
		if (arrowEffects == null) arrowEffects = Instantiate(param.assetbundle.Load("zhiyin_jiantou")) as GameObject;
		arrowEffects.transform.parent = this.gameObject.transform;
		arrowEffects.name = "arrowEffects";
		arrowEffects.transform.localScale = new Vector3(1, 1, 1);
		// Expects the renderer three children deep in the arrow prefab; queue 4000 draws it before
		// the panel's widgets at 4010.
		arrowEffects.transform.GetChild(0).GetChild(0).GetChild(0).renderer.material.renderQueue = 4000;
		updateArrowPo();
	}

    private void loadQuanEffectsCompleted(LoadParam param)
	{
		if (this == null) return;
		if (QuanEffects == null) QuanEffects = Instantiate(param.assetbundle.Load("zhiyingquan01")) as GameObject;
		QuanEffects.transform.parent = this.gameObject.transform;
		QuanEffects.name = "arrowEffects";
		QuanEffects.transform.localScale = new Vector3(1, 1, 1);

		//fix for particleSystem's SubEmitter
        UnityEngine.ParticleSystem[] emits = QuanEffects.gameObject.GetComponentsInChildren<UnityEngine.ParticleSystem>();
        UnityEngine.MeshRenderer[] meshEffects = QuanEffects.gameObject.GetComponentsInChildren<UnityEngine.MeshRenderer>();

        // All ring particles and meshes go to queue 4200, far past the panel's range, and to
        // sorting order 3 against the panel's 2, so the ring draws on top of the dimmed UI.
        for (int i = 0; i < emits.Length; i++)
        {
            emits[i].renderer.sortingOrder = 3;
            emits[i].renderer.material.renderQueue = 4200;
        }
		for (int i=0;i<meshEffects.Length;i++)
		{
            int temp = meshEffects[i].renderer.material.renderQueue = 4200;
		}
		updateQuaneffectPo();
	}

    //闪动箭头特效
	private void updateArrowPo()
	{
		if (arrowEffects != null)
		{
			if (data == null)
			{
				HideArrow();
			}
			else
			{
				// z = -100 brings the arrow in front of the panel plane; arrowDir is a rotation in
				// degrees about the Z axis.
				arrowEffects.transform.localPosition = new Vector3(data.arrowX, data.arrowY, -100);
				arrowEffects.transform.localEulerAngles = new Vector3(0, 0, data.arrowDir);
			}
		}
	}

	private void updateQuaneffectPo()
	{
		if(QuanEffects != null){
			if (data == null){
				HideQuan();
			}else{
				// The ring is centred on the target rect.
				QuanEffects.transform.localPosition = new Vector3(data.x, data.y, -100);
			}
		}
	}
	

    private void loadZhuanEffectsCompleted(LoadParam param)
	{
		if (this == null) return;
		if (zhuanEffects == null) zhuanEffects = Instantiate(param.assetbundle.Load("GUI_tiaozhan_03")) as GameObject;
		zhuanEffects.transform.parent = this.gameObject.transform;
		zhuanEffects.name = "zhuanEffects";
		zhuanEffects.transform.localScale = new Vector3(1, 1, 1);
		int len = zhuanEffects.transform.childCount;
		for (int j=0;j<len;j++)
		{
			zhuanEffects.transform.GetChild(j).renderer.material.renderQueue = 4000;
		}
		// Starts inactive; PlayEffect requires it to exist but does not show it.
		zhuanEffects.gameObject.SetActive(false);
		updateZhuanPo();
	}
	private void updateZhuanPo()
	{
		if (zhuanEffects != null && data != null)
		{
			// A zero arrow coordinate falls back to the target centre on that axis: arrowX 0 with
			// x 150 gives 150, while arrowY 30 is used as is.
			zhuanEffects.transform.localPosition = new Vector3(data.arrowX == 0 ? data.x : data.arrowX, data.arrowY == 0 ? data.y : data.arrowY, -100);
		}
	}
	public static NewBieWindow getInstance()
	{
		// Built lazily; the new object takes the anchor UI's layer and parent so the UI camera
		// renders it, and Start later builds its contents.
		if (instance == null)
		{
			GameObject tempGO = new GameObject();
			instance = tempGO.AddComponent<NewBieWindow>();
			instance.name = "NewBieWindow";
			tempGO.transform.localPosition = new Vector3(0, 0, 0);
			tempGO.transform.localScale = new Vector3(1, 1, 1);

			instance.go = tempGO;
			instance.go.transform.localScale = Vector3.one;
			GameObject anchorUI = DataUtils.getAnchorUIGo;
			instance.go.layer = anchorUI.layer;
			instance.go.transform.parent = anchorUI.transform;
		}

		return instance;
	}
	/// <summary>
	/// 根据索引数据显示新手引导整套操作流
	/// </summary>
	/// <param name="vo"></param>
	/// <param name="targetG"></param>
    public void show(NewBieVo vo, GameObject targetG = null)
    {
		// Replaces the current step. targetGo is overwritten with the argument, so when
		// FindTargetPos calls this without one, a target found by GetAnchorPos is cleared and
		// clickHandler falls back to raycasting.
		nextVO = vo;

		isShow = true;
		targetGo = targetG;
		data = vo;
		nextVO = null;
		// Clearing the flag lets destory run again for this window.
		isDestory = false;
        this.gameObject.SetActive(true);
		//----setDepth---
		uiPanelDepth = PopupUtil.getNewDepth() + 30;
		// txtContain exists only after Start, which applies the depth itself otherwise.
		if(txtContain != null){
			txtContain.depth = uiPanelDepth;
			cubBg.depth = uiPanelDepth+1;
		}
		if (isInitFinish)
		{
			updateUI();
		}
     }

	private void PlayEffect()
	{
		// Runs only once the turning effect exists, and toggles the arrow off and straight back on
		// after a click-driven step.
		if (!isInitFinish) return;
		if (zhuanEffects == null) return;
		if (arrowEffects != null) arrowEffects.gameObject.SetActive(false);
        ShowArrow();
	}

    /// <summary>
    /// 播放箭头特效
    /// </summary>
    private void ShowArrow()
    {
        if (arrowEffects != null)
        {
            arrowEffects.gameObject.SetActive(true);
        }
    }

	/// <summary>
	/// Starts a guide: the queue is replaced by the manager's entries for gid and the first step
	/// starts with a null sender, so no click is replayed and PlayEffect is skipped.
	/// </summary>
	public void Show(int gid)
	{
		newBieList.Clear();
		newBieList = NewBieManager.GetInstance().GetBewBieVo(gid);
		NextStep(null);
	}

	/// <summary>
	/// Turns one JSON step into placement in this window's space, or null while its anchor cannot
	/// be resolved.
	/// </summary>
	public NewBieVo GetNewBieVO(object o)
	{
		AnchorType type = (AnchorType)JsonUtil.getInt(o ,"type");
		string name = JsonUtil.getString (o ,"targetName");
		Vector3 po = GetAnchorPos(type, name);
		// Vector3.one * 1000 is GetAnchorPos's marker for a NAME target not yet found;
		// FindTargetPos keeps polling on null.
		if(po == Vector3.one * 1000)
			return null;
		// Authored offsets and sizes are multiplied by a fixed factor, times the window scale when
		// isScale is set, then shifted by the anchor. With isScale false, x = 100 and anchor x =
		// 200 give (int)(83.162 + 200) = 283.
		float scale = GlobalVar.winScale * 0.83162f;
		bool isScale = JsonUtil.getBool(o ,"isScale");
		if(!isScale)
			scale = 0.83162f;
		
		// Every coordinate is truncated to int; z, arrowDir and descDir are taken unscaled.
		NewBieVo vo = new NewBieVo(){
			shapeType = SHAPE_RECT,
			arrowDir = JsonUtil.getInt(o ,"arrowDir"),
			x = (int)(JsonUtil.getInt(o ,"x") * scale + po.x),
			y = (int)(JsonUtil.getInt(o ,"y") * scale + po.y),
			z = JsonUtil.getInt(o ,"z"),
			w = (int)(JsonUtil.getInt(o ,"width") * scale),
			h =  (int)(JsonUtil.getInt(o ,"height") * scale),
			arrowX = (int)(JsonUtil.getInt(o ,"arrowX") * scale + po.x),
			arrowY = (int)(JsonUtil.getInt(o ,"arrowY") * scale + po.y),
			labX = (int)(JsonUtil.getInt(o ,"labX") * scale + po.x),
			labY = (int)(JsonUtil.getInt(o ,"labY") * scale + po.y),
			desc = JsonUtil.getString(o ,"desc"),
			descDir = JsonUtil.getInt (o, "descDir"),
			isHideExit = JsonUtil.getBool(o , "hideExit"),
			sound = JsonUtil.getString(o , "sound"),
			exitSound = JsonUtil.getString(o , "exitSound"),
			delayTime = JsonUtil.getFloat(o ,"delayTime")
		};
		return vo;
	}

	private float GetDelay(object o)
	{
		return JsonUtil.getFloat (o ,"delay");
	}
	/// <summary>
	/// Resolves an anchor to a local position; CENTER keeps the origin.
	/// </summary>
	private Vector3 GetAnchorPos(AnchorType anchorType, string name = "")
	{
		Vector3 po =  new Vector3(0, 0, 0);
		switch(anchorType)
		{
			case AnchorType.TOP_LEFT:
				po = MainPanel.topLeft.transform.localPosition;
				break;
			case AnchorType.TOP_MIDDLE:
				po = MainPanel.topMiddle.transform.localPosition;
				break;
			case AnchorType.TOP_RIGHT:
				po = MainPanel.topRight.transform.localPosition;
				break;
			case AnchorType.CENTER:
				break;
			case AnchorType.BOTTOM_LEFT:
				po = MainPanel.bottomLeft.transform.localPosition;
				break;
			case AnchorType.BOTTOM_MIDDLE:
				po = MainPanel.bottomMiddle.transform.localPosition;
				break;
			case AnchorType.BOTTOM_RIGHT:
				po = MainPanel.bottomRight.transform.localPosition;
				break;
			case AnchorType.NAME:
			{
				// An empty name keeps whatever targetGo already holds.
				if(!string.IsNullOrEmpty(name))
					targetGo = GameObject.Find(name);
				if(targetGo != null)
				{
					// Scale is forced to one first, so InverseTransformPoint maps the target's
					// world position into this window's unscaled local space.
					transform.localScale = Vector3.one;
					po = transform.InverseTransformPoint(targetGo.transform.position);
				}
				else
				{
					return Vector3.one * 1000;
				}
                break;
			}
            case AnchorType.LEFT_MIDDLE:
                {
                    // Left and right middle take the x of the bottom corner anchors and set y to
                    // the vertical centre, 0.
                    po = MainPanel.bottomLeft.transform.localPosition;
                    po = new Vector3(po.x, 0 , po.z);
                    break;
                }
            case AnchorType.RIGHT_MIDDLE:
                {
                    po = MainPanel.bottomRight.transform.localPosition;
                    po = new Vector3(po.x, 0, po.z);
                    break;
                }
		}

		return po;
	}

    /// <summary>
    /// Pending JSON steps; FindTargetPos consumes them from the front.
    /// </summary>
    private List<object> newBieList = new List<object>();
    
    private void NextStep(GameObject go)
	{
        
        // A non-null sender means a real or automatic click, replayed on the UI under the hole
        // first; if that throws, the guide ends rather than staying half-open.
        if (go != null)
        {
            try
            {
                clickHandler();
            }
            catch (Exception ex)
            { DebugManager.LogError(ex);
                destory();
                ExpPanel.isCallBackShow = false;
                return;
            }
           
        }

        if (newBieList.Count > 0)
        {
            // Cancels the previous step's auto-click so it cannot fire while the next target is
            // awaited.
            CancelInvoke("AutoClick");
            if (recColider != null)
            {
                recColider.enabled = false;
            }

            StartCoroutine(FindTargetPos(go));
        }
        else 
        {
            destory();
        }
        // Reset after each step, as on the error path above.
        ExpPanel.isCallBackShow = false;
    }

    /// <summary>
    /// 延迟显示
    /// </summary>
    IEnumerator FindTargetPos(GameObject go)
	{
        NewBieManager.GetInstance().isGuiding = true;
		object o = newBieList[0];
		// Popped before resolving, so each entry is attempted once.
		newBieList.RemoveAt(0);
		
		NewBieVo newBieVO = null;
		float timer = 0;
        if(labDesc != null)  labDesc.gameObject.SetActive(false);
        if(arrowEffects != null)  arrowEffects.gameObject.SetActive(false);
        // Mask and effects move offscreen while waiting, so the old highlight does not linger over
        // the new target.
        WaitingTarget();
		// Polls once per frame, checking before the first yield so a ready anchor costs no frame;
		// Time.deltaTime accumulates to the 1.5 second limit, after which the guide ends.
		while (newBieVO == null && timer < 1.5f)
		{
			newBieVO = GetNewBieVO(o);
			timer += Time.deltaTime;
			if (newBieVO != null) break;
			yield return null;
		}
        
		if(newBieVO == null)
		{
			destory();
			yield break;
		}
		float delay = GetDelay(o);
		if(delay > 0)
		{
			yield return new WaitForSeconds(delay);
			// Placement is recomputed after the delay to reflect layout changes; if the anchor
			// vanished, the result is null and show takes updateUI's hiding path.
			newBieVO = GetNewBieVO(o);
		}
		getInstance().show(newBieVO);
        // Only click-driven steps get PlayEffect, not the first one started by Show.
        if (go != null) PlayEffect();
    }

	private void updateTargetPos()
	{
		Vector3 newPo = new Vector3(data.x, data.y, z);
		cubParent.transform.localPosition = newPo;
	}
	private void WaitingTarget()
    {
		if (!isInitFinish) return;

		// Hiding moves objects to (3000, 3000), far outside the screen, instead of deactivating
		// them.
		cubBg.transform.localPosition = new Vector3(3000 , 3000 , 0);
		if (cub != null) cub.transform.localPosition = new Vector3(3000 , 3000 , 0);
		labDesc.transform.localPosition = new Vector3(3000, 3000, 0);
		HideArrow();
		HideShan();
		HideQuan();
	}

	private void HideArrow()
	{
		if (arrowEffects != null) arrowEffects.transform.localPosition = new Vector3(3000, 3000, 0);
	}
	private void HideQuan()
	{
		if (QuanEffects != null) QuanEffects.transform.localPosition = new Vector3(3000, 3000, 0);	
	}
	private void HideShan()
	{
		// Element 3 stands for all four corner effects having been created.
		if (shanEffects[3] != null)
		{
			shanEffects[0].transform.localPosition = new Vector3(3000, 3000, 0);
			shanEffects[1].transform.localPosition = new Vector3(3000, 3000, 0);
			shanEffects[2].transform.localPosition = new Vector3(3000, 3000, 0);
			shanEffects[3].transform.localPosition = new Vector3(3000, 3000, 0);
		}
	}

	private NewBieVo nextVO = null;
	/// <summary>
	/// 控制面板显示逻辑
	/// </summary>
	private void updateUI()
	{
		// With no data only the hiding path runs.
		if(data == null)
		{
			WaitingTarget();
			return;
		}
		transform.localPosition = new Vector3(0, 0, data.z);
		updateTargetPos();
        cubBg.SetDimensions(data.w, data.h);
        // TopLeft pivot shifted by half the size centres the background on cubParent; w = 200, h =
        // 80 gives (-100, 40).
        cubBg.transform.localPosition = new Vector3(-data.w / 2f, data.h / 2f, 0);

		if(cub != null)
		{
			// The mask primitive is rebuilt every step, so the previous one is destroyed first.
			Destroy(cub);
		}
		if(data.shapeType == SHAPE_CIRLE)
		{
			cub = GameObject.CreatePrimitive(PrimitiveType.Sphere);
		}
		else if(data.shapeType == SHAPE_RECT)
		{
			cub = GameObject.CreatePrimitive(PrimitiveType.Cube);
		}
		cub.gameObject.transform.parent = cubParent.transform;
		cub.gameObject.transform.localPosition = Vector3.zero;
		// The unit primitive is scaled to w by h so it matches the collider and background.
		cub.gameObject.transform.localScale = new Vector3(data.w, data.h, 1);
		
		cub.renderer.material = Resources.Load("shader/NewBieMaterial") as Material;
        // The shader is found by name, so it must be included in the build for the hole to render.
        cub.renderer.material.shader = Shader.Find("ty/NewBieMask");
        
		recColider.center = new Vector3(0, 0, 0);
		recColider.size = new Vector3(data.w, data.h, 0);

		labDesc.transform.localPosition = new Vector3(data.labX, data.labY, 0);
		labDesc.SetText(data.desc);
		labDesc.SetDir(data.descDir);
		// The label shows only when the step has text.
		labDesc.gameObject.SetActive(!string.IsNullOrEmpty(data.desc));

        if(sprExit != null) sprExit.gameObject.SetActive(!data.isHideExit);
		
		if(!string.IsNullOrEmpty(data.sound))
		{
			AudioManager.play(data.sound, false);
		}

        CancelInvoke("AutoClick");
        // Schedules an automatic advance after delayTime seconds; NextStep and updateUI cancel
        // first, so at most one is pending.
        Invoke("AutoClick", data.delayTime);

        // Re-enables the hole collider that NextStep disabled while searching.
        recColider.enabled = true;
        panelCollider.enabled = true;
        transparentBg.color = bgColor;
		if (arrowEffects != null) arrowEffects.gameObject.SetActive(true);

		//引导范围
		updateQuaneffectPo();
	}

    /// <summary>
    /// The window itself is the sender, so NextStep treats this as a click and replays it on the
    /// target.
    /// </summary>
    private void AutoClick()
    {
        NextStep(this.gameObject);
    }

    /// <summary>
    /// Hides specified instance panel.
    /// </summary>
	public void hide()
	{
		// Unlike destory, the instance is kept and only deactivated; the lowered alpha persists in
		// the static colour.
		bgColor.a = 0.2f;
		z = -1;
        panelCollider.enabled = false;
        recColider.enabled = false;
        this.gameObject.SetActive(false);


        NewBieManager.GetInstance().isGuiding = false;
        FunctionManager.GetInstance().TryPlayOpenEffect();
        // The hasFunction check keeps repeated hides from queuing the same callback twice.
        if (!FrameTimerManager.getInstance().hasFunction(TaskManager.GetInstance().GuideFinishDoTask))
                    FrameTimerManager.getInstance().add(30, 0, TaskManager.GetInstance().GuideFinishDoTask);
        isShow = false;
		if (cub != null) { 
            Destroy(cub);
            cub = null;
        }
    }

    public static void destory()
    {
		// Static so any code can end the guide; the notification and guiding flag are sent even
		// when no window exists.
		if (isDestory) return;
		isDestory = true;
        isShow = false;
        AppFacade.getInstance().SendNotification("taskTracePanelFingerState", true);
        NewBieManager.GetInstance().isGuiding = false;
        if (instance != null)
        {
            FunctionManager.GetInstance().TryPlayOpenEffect();
            if (!FrameTimerManager.getInstance().hasFunction(NewBieManager.GetInstance().GuideFinishDoTask))
                FrameTimerManager.getInstance().add(30, 0, NewBieManager.GetInstance().GuideFinishDoTask);
            // go and gameObject are the same object, set in getInstance.
            if (instance.go != null)
            {
                Destroy(instance.go);
            }
            if (instance.gameObject != null)
            {
                Destroy(instance.gameObject);
            }
            // With the singleton cleared, the next getInstance builds and initialises a new
            // window.
            instance = null;
            if (!MainWinUtil.HasPanelExp())
            {
                AppFacade.getInstance().SendNotification("hideAllMainPanel", 1);
            }
        }
    }
    /// <summary>
    /// 遮罩被点击
    /// </summary>
    public void clickHandler()
    {
		// Replays the player's click on the highlighted UI: directly on a known target, else on
		// whatever GetHit finds under the hole's centre.
		if(targetGo != null)
		{
			SendMessageTo(targetGo);
		}
        else
        {
            RaycastHit hit = new RaycastHit();

			// The hole centre goes to screen space through the main UI camera, and GetHit casts
			// back through the current UI camera.
			Vector3 inPos = UICamera.mainCamera.WorldToScreenPoint(recColider.transform.position);
			hit = GetHit(inPos);
            if (hit.collider != null)
            {
                SendMessageTo(hit.collider.gameObject);
            }
        }
    }

    /// <summary>
    /// Static scratch buffers shared by every GetHit call and cleared before it returns.
    /// </summary>
    private static DepthEntry mHit = new DepthEntry();
    private static BetterList<DepthEntry> mHits = new BetterList<DepthEntry>();

    public RaycastHit GetHit(Vector3 inPos)
    {
        RaycastHit hit = new RaycastHit();

        {
            // Cast a ray into the screen
            Ray ray = UICamera.currentCamera.ScreenPointToRay(inPos);

            // Raycast into the screen
            Camera cam = UICamera.currentCamera;
            int mask = cam.cullingMask;
            // The ray spans the camera's depth range and only the layers it renders.
            float dist = cam.farClipPlane - cam.nearClipPlane; 
            RaycastHit[] hits = Physics.RaycastAll(ray, dist, mask);

            // Fill the buffer with the hits
            for (int b = 0; b < hits.Length; ++b)
            {
                GameObject go = hits[b].collider.gameObject;
                // Hits on the overlay's own children are skipped so the click reaches the UI
                // behind the hole.
                if (NGUITools.IsChild(transform, go.transform)) continue;

                UIWidget w = go.GetComponent<UIWidget>();

                // If the widget component is present, check if the clicked position is within its panel's clipping rectangle
                if (w != null)
                {
                    if (!w.isVisible) continue;
                    if (w.hitCheck != null && !w.hitCheck(hits[b].point)) continue;
                }
                else
                {
                    UIRect rect = NGUITools.FindInParents<UIRect>(go);

                    // Widgetless colliders whose nearest rect is practically transparent are
                    // skipped.
                    if (rect != null && rect.finalAlpha < 0.001f)
                        continue;
                }

                // The depth that is used for sorting is the NGUI panel's depth
                // This makes it possible for Tween Position and other widgets to bubble up even if they are further away in Z
                mHit.depth = NGUITools.CalculateRaycastDepth(go);

                // Objects without a usable NGUI depth come back as int.MaxValue and are dropped.
                if (mHit.depth != int.MaxValue)
                {
                    mHit.hit = hits[b];
                    mHits.Add(mHit);
                }
            }

            // Descending order puts the front-most, highest-depth hit first.
            mHits.Sort(delegate(DepthEntry r1, DepthEntry r2) { return r2.depth.CompareTo(r1.depth); });

            // The first hit inside its panel's visible area wins; if none does, the default hit
            // with a null collider is returned.
            for (int b = 0; b < mHits.size; ++b)
            {
                // If the event hit an invisible widget, ignore it
                if (!IsVisible(ref mHits.buffer[b])) continue;

                // Found a hit!
                hit = mHits[b].hit;
                mHits.Clear();
                break;
            }
            mHits.Clear();
        }

        return hit;
    }

    static bool IsVisible(ref DepthEntry de)
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(de.hit.collider.gameObject);
        // Objects outside any panel count as visible.
        return (panel == null || panel.IsVisible(de.hit.point));
    }

    void SendMessageTo(GameObject go)
    {
        // Objects without a collider receive nothing.
        if(go.collider != null)
        {
            UIEventListener listenner = go.GetComponent<UIEventListener>();
            {
                // Listeners get a simulated press, release, then click; other objects get OnClick
                // and OnPress(true) messages, ignored where no receiver exists.
                if (listenner != null && (listenner.onPress != null || listenner.onClick != null))
                {
                    if (listenner.onPress != null)
                    {
                        listenner.onPress(go, true);
                        listenner.onPress(go, false);
                    }

                    if (listenner.onClick != null)
                    {
                        listenner.onClick(go);
                    }
                }
                else
                {
                    go.SendMessage("OnClick", go, SendMessageOptions.DontRequireReceiver);
                    go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }


    
    public void OnDestroy()
    {
		// Runs when the deferred Destroy from destory completes, re-arming destory for the next
		// window and releasing the guiding flag.
		isDestory = false;
        NewBieManager.GetInstance().isGuiding = false;
    }

    private void resetMapClick()
    {
        AssemblyCSharp.GlobalVar.mapClickCollider.enabled = true;
    }
}
