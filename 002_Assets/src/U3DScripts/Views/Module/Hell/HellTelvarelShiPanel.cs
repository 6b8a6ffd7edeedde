/*
 * Shows a Hell realm entry with its mount model, a locked-orb effect, a name plate and a
 * horizontal list of every entry in its chapter. initUI uses HellManager's finished id when it is
 * nonzero and the current realm data otherwise. When a finished id is set, opening plays a timed
 * chain through Invoke: a glow effect, an orb shake, a burst, and then the floor circle together
 * with the finished cell's effect, scrolling the list to that cell. Effect and model loads report
 * back through callbacks that store the objects, so later steps check them for null.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ty.game.events;
using AssemblyCSharp;

public class HellTelvarelShiPanel : BasePanel
{
    private UIEffect effDiPan; //Model 底部的魔法阵
    private UIEffect effXiShou; //喜手特效

    private DragList draglist;  
    
	private RotationModel model;     // 3D模型
	private GameObject avatar;       // 3D模型载入后返回的游戏体
	private Animator animator;       // 动画控制器
    
	private UIEffect effLock;
	private GameObject qiuLock;

	private GameObject qiuBaozha;

    private GameObject effRoot;

    private UILabel imgName;

    private HellTelvarelShiVO vo;
	protected override void OnStart()
	{
       initUI();
	}

    /// <summary>
    /// Indexed by vo.id - 1, so ids must run from 1 to 10.
    /// </summary>
    private string[] strname = new string[] {"반달낫", "청한검", "봉황선", "자련망치", "진마방패", "유뢰현극", "육마황도", "용소명칼", "운일청봉", "황룡천소"};

    /// <summary>
    /// Skips until initUI has created the model. After that, each re-enable replays the opening
    /// effect.
    /// </summary>
    public void OnEnable()
    {
        if (model == null)
            return;
        PlayOpenEffect();
    }

    /// <summary>
    /// Destroys the glow effect so that StartEffect creates a fresh one the next time.
    /// </summary>
    public void OnDisable()
    {
        if (effXiShou != null)
        {
            UnityEngine.Object.Destroy(effXiShou.gameObject);
            effXiShou = null;
        }
        
    }
    
    private void initUI()
    {
        this.transform.name = "HellTelvarelShiPanel";
        draglist = new DragList(gameObject, new Vector4(-3, -224, 598, 558), DragList.Horizontal, "dragList");
        draglist.setCell<HellListCell>(120, 588, 1, 1, 0, 0);
        draglist.setLocation(270, 200, 0);
        draglist.setBarVisible(false);
        draglist.depth = PopupUtil.getNewDepth();

        // A finished realm takes priority over the current one for the model and the name.
        if (HellManager.GetInstance().finishTelvarelShiID != 0)
            this.vo = HellConfig.GetVOTelvarelShi(HellManager.GetInstance().finishTelvarelShiID);
        else
            this.vo = HellConfig.GetVOTelvarelShi(HellManager.GetInstance().dataTelvarelShi.id);
        

        GameObject container = UICreate.createGameObject(this.gameObject, -130, 30, 0);

        UISprite name = UICreate.createUISprite(container, "biaoti", -123, -317); //类型
        name.SetDimensions(268, 40);
        
		effLock = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_fsJS","effects/mainUI"), 0, 0, 0, LoadFinishLock,true); //主动画，最先播放
        
        imgName = UICreate.createLabel(name.gameObject, "", 0, 0, 100, 30, 20);
        imgName.effectStyle = UILabel.Effect.None;
        imgName.fontSize = 24;
        imgName.text = strname[vo.id-1];
        imgName.color = new Color32(130, 70, 10, 255);
        imgName.pivot = UIWidget.Pivot.Center;
        imgName.transform.localPosition = Vector3.zero;

		model = UICreate.createRotationModel(gameObject,UrlManager.ModelPath(this.vo.modelName,"mounts"),0,0,0 ); // 创建3D模型
		model.SetLocation(-270, -200, -300);
		model.loadFinishCallback = LoadFinishCallback;
		// The config size gives a uniform scale on all three axes.
		model.transform.localScale = vo.size * Vector3.one;

        UpdateData();

        PlayOpenEffect();
    }

    /// <summary>
    /// Sets the effect's render queue, then caches the orb and burst children by name.
    /// SetStateLock(false) then shows the orb and hides the burst.
    /// </summary>
    private void LoadFinishLock(GameObject go)
    {
        //效果播放
        EffectUtil.SetRenderQueue(go.transform, 3399);
        qiuLock = go.GetComponent<UIEffect>().content.transform.FindChild("jingjiefq_tmqiu").gameObject;
        qiuBaozha = go.GetComponent<UIEffect>().content.transform.FindChild("GUI_SFbaoza").gameObject;
        
        SetStateLock(false);
    }


    /// <summary>
    /// Keeps the loaded model and its Animator. The floor circle stays hidden until PlayCellEffect.
    /// </summary>
    private void LoadFinishCallback(GameObject go)
    {
        avatar = go;
		animator = go.GetComponentInChildren<Animator>();
        SetStateModel(false);
	}

    private void SetStateLock(bool isOpen)
    {
        if (qiuLock != null)
            qiuLock.SetActive(!isOpen);
        if (qiuBaozha != null)
            qiuBaozha.SetActive(false);
        
    }

    /// <summary>
    /// Creates the floor effect on the first open. A close only deactivates it.
    /// </summary>
    private void SetStateModel(bool isOpen)
    {
        if (isOpen && effDiPan == null)
            effDiPan = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_Hell_DiPan", "effects/mainUI"),
            -280, -180, 0);
        if (effDiPan != null)
            effDiPan.gameObject.SetActive(isOpen);
    }

    /// <summary>
    /// Boss锁定，模型镜像隐藏 = false;
    /// </summary>
    private void SetState(bool isOpen)
    {
        SetStateModel(isOpen);
        SetStateLock(isOpen);
    }
    
    private void PlayOpenEffect()
    {
        // Plays only when a realm has just been finished, that is, when the id is nonzero.
        if (HellManager.GetInstance().finishTelvarelShiID != 0)
        {
            StartEffect();
        }
    }

    private void StartEffect()
    {
        if (effXiShou != null)
        {
            UnityEngine.Object.Destroy(effXiShou.gameObject);
            effXiShou = null;
        }

        effXiShou = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_Hell_XiShou", "effects/mainUI"),
        -293f, -93f, -500);

        effXiShou.transform.localScale = Vector3.one;

        // Chain timing: the shake comes after 1s, the burst 0.8s later, then 1s and 0.8s more
        // before PlayCellEffect, for about 3.6s in total.
        Invoke("PlayLockShake", 1.0f);
    }

    private void PlayLockShake()
    {
        if (qiuLock != null)
            iTween.ShakePosition(qiuLock,
                iTween.Hash("x", 15, "y", 15, "islocal", true, "time", 0.65));

        Invoke("PlayBoom", 0.8f); //以动画最后一帧为准
    }

    private void PlayBoom()
    {
        if (qiuLock != null)
            qiuLock.SetActive(false);

        if (qiuBaozha != null)
            qiuBaozha.SetActive(true);

        Invoke("PlayNameEffect", 1f);
    }

    private void PlayNameEffect()
    {
        Invoke("PlayCellEffect", 0.8f);//以动画最后一帧为准
    }


    public void PlayCellEffect()
    {
        SetStateModel(true);
        if (qiuBaozha != null)
            qiuBaozha.SetActive(false);

        //表格滑动播放效果
        List<string> allModel = HellConfig.GetModelOpenEffect(HellManager.GetInstance().finishTelvarelShiID);


        // Searches for the cell whose id equals the finished id. If none matches, index ends at
        // the cell count. The list scrolls to that page only when index is above 0, so the first
        // cell needs no jump.
        List<ListCell> hellCells = draglist.getTileList.cellList;
        int index = 0;
        for (index = 0; index < hellCells.Count; index++)
        {
            HellListCell cell = hellCells[index] as HellListCell;
            if (cell.id == HellManager.GetInstance().finishTelvarelShiID)
            {
                cell.PlayFinishEffect();
                break;
            }
        }

        //表格滑动
        if (index > 0)
            draglist.jumpToVerticalPage(index, true);

        
   }
    
    /// <summary>
    /// The chapter comes from the current realm data id, not from the finished id. Entries are
    /// copied into a List&lt;object&gt; for setListData.
    /// </summary>
    public void UpdateData() {
        int chapterId = HellConfig.GetChapterTelvarelShi(HellManager.GetInstance().dataTelvarelShi.id);
        List<HellTelvarelShiVO> vos = HellConfig.GetTelvarelShi(chapterId);
        if (vos == null) return;

        List<object> laws = new List<object>();
        for (int i = 0; i < vos.Count; i++)
        {
            laws.Add(vos[i]);
        }
        draglist.setListData(laws);

    }
    	
	/// <summary>
	/// Disposes the list. The model is only cleared from the field here and is not destroyed.
	/// </summary>
	public override void dispose() {

        if (draglist != null){
            draglist.dispose();
            draglist = null;
        }
		
        model = null;
    }
}
