/*
 * Full-screen window for one entry, given by id, with a rotating model, a name plate, a lock
 * effect and two side tabs for a description panel and a level-up panel. OnStart loads the atlas
 * and only then builds the UI in initUI, which reads id, so SetOpenData must have set it first.
 * The tabs create their panels the first time they are picked, and the arrows page id through
 * 1–10, refreshing the model, the name and the lock state. The level-up tab and level-up paging
 * are open only when the entry's state is FINISH; otherwise a warning appears. The mediator
 * registered in initUI forwards skill updates to the level-up panel through the internal methods.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class HellTelvarelShiWindow : FullWindow
{

    /// <summary>
    /// Entry id, used to index strname as id - 1; UpdatePageState treats 1 and 10 as the ends.
    /// </summary>
    public int id;

    #region UI
    //文字标题
    UILabel labTitle;

    //图标按纽
    CustomInlayButton btnDesc;
    CustomInlayButton btnLevelUp;

    //左右按纽
    UISprite btnArrowLeft;
    UISprite btnArrowRight;

    //分支面板
    HellTelvarelShiDescPanel descPanel;
    HellTelvarelShiLevelUpPanel levelUpPanel;
    #endregion


    //地盘特效
    UIEffect effDiPan;
    //人物模型
    RotationModel model;
    GameObject avatar;
    Animator animator;

    //封锁图片界面
    UIEffect effLock;
    //封灵特效
    GameObject qiuLock;
    //破空
    GameObject qiuBaozha;

    //special effect root
    GameObject effRoot;
    UILabel imgName;

    /// <summary>
    /// Index into inlaybtn read from HellManager: 0 is the description tab, 1 the level-up tab.
    /// </summary>
    private int selectid = 0;

    //每次进入都会调用函数
    protected override void OnStart()
    {
      
        // All widgets come from initUI once the atlas has loaded, so fields stay null until then.
        HellUtil.CreateHellAtlas(initUI);
        name = "HellTelvarelShiWindow";
        transform.localPosition = new Vector3(0, 0, -10);
       
    }
    private string[] strname = {
        "반달낫","청한검","봉황선","자련망치","진마방패",
		"유뢰현극","육마황도","용소명칼","운일청봉","황룡천소",
    };
    /// <summary>
    /// Order matters: click() and OnClick use index 0 for btnDesc and 1 for btnLevelUp.
    /// </summary>
    List<CustomInlayButton> inlaybtn = new List<CustomInlayButton>();

    /// <summary>
    /// Set at the end of initUI so OnDestroy removes the mediator only if it was registered.
    /// </summary>
    private bool isCreated = false;

    private void initUI(LoadParam param)
    {
        // Puts the close button 67 px in from the right edge and 25 px down from the top at full
        // screen size, converted to window units by winScale.
        changeBtnCloseStyle((int)((GlobalVar.fullScreenWidth / 2f - 67) / GlobalVar.winScale), (int)((GlobalVar.fullScreenHeight / 2f - 25) / GlobalVar.winScale), "btnqp_x2", "btnqp_x2", "", "");
  
        AppFacade.getInstance().RegisterMediator(new HellTelvarelShiMediator(this));

        // Stored in a static field so other Hell UI code can use the same atlas.
        HellUtil.hellAtlas = param.uiatlas;

        //文字标题
        labTitle = UICreate.createLabel(content, "고대신물수집", -100, 300, 100, 30);
        labTitle.effectStyle = UILabel.Effect.None;
        labTitle.fontSize = 30;
        labTitle.pivot = UIWidget.Pivot.Left;

        //图标按纽
        GameObject btnParent = UICreate.createGameObject(content, -534f, 200f, 0f);
        btnDesc = UICreate.createCustomInlayButton(btnParent, "BtnDesc", "dj_btn6", "dj_btn5", "", 0, 0, OnClick);
        btnDesc.setText(LanUtil.getValue("신\n물\n소\n개"), false);
        btnDesc.fontSize = 24;
        btnDesc.setTextlabelColor(new Color32(0x46, 0x50, 0x5a, 0xff));
		btnDesc.setTextEffect(UILabel.Effect.None);
        btnDesc.initState = "click";

        btnLevelUp = UICreate.createCustomInlayButton(btnParent, "BtnLevelUp", "dj_btn6", "dj_btn5", "", 0, -129, OnClick);
        btnLevelUp.setText(LanUtil.getValue("스\n킬\n레\n벨"), false);
        btnLevelUp.fontSize = 24;
        btnLevelUp.setTextlabelColor(new Color32(0x46, 0x50, 0x5a, 0xff));
        // The red point name is bound to the starting id; GotoPageLevel rebinds it when the page
        // changes.
        UICreate.createRedPoint(btnLevelUp.gameObject, "HellTelvarelShiAwake" + id, 28, 40);
        btnLevelUp.setTextEffect(UILabel.Effect.None);
        inlaybtn.Add(btnDesc);
        inlaybtn.Add(btnLevelUp);
        effLock = UICreate.createEffect(gameObject, UrlManager.ModelPath(@"GUI_fsJS", @"effects/mainUI"), 0, 0, 0, LoadFinishLock, true);

        HellTelvarelShiVO vo = HellConfig.GetVOTelvarelShi(id);
        string model_url = UrlManager.ModelPath(vo.modelName, "mounts");
        model = UICreate.createRotationModel(gameObject, model_url);
        model.SetLocation(-270, -200, -300);
        model.loadFinishCallback = LoadFinishCallback;
        model.transform.localScale = vo.size * Vector3.one;

        //左右按纽
        btnArrowLeft = UICreate.createUISprite(content, "arrowPage", 0f, 0f, OnClick, null);
        btnArrowLeft.transform.localEulerAngles = new Vector3(0, 180, 0);
        btnArrowLeft.transform.name = "BtnArrowLeft";
        // The arrow first takes the screen corner's world position, then its local x is divided by
        // Popup.Scale and moved 130 inward, with y set to 0.
        btnArrowLeft.transform.position = MainPanel.bottomLeft.transform.position;
        btnArrowLeft.transform.localPosition = new Vector3(btnArrowLeft.transform.localPosition.x / Popup.Scale + 130, 0, 0);

        btnArrowRight = UICreate.createUISprite(content, "arrowPage", 0f, 0f, OnClick, null);
        btnArrowRight.transform.name = "BtnArrowRight";
        btnArrowRight.transform.position = MainPanel.bottomRight.transform.position;
        btnArrowRight.transform.localPosition = new Vector3(btnArrowRight.transform.localPosition.x / Popup.Scale - 30, 0, 0);

        GameObject labelAnchor = UICreate.createGameObject(this.gameObject, -130, 30, 0);


        //标题图片
        UISprite imgBG = UICreate.createUISprite(labelAnchor, "biaoti", -123, -317);
        imgBG.SetDimensions(268, 40);
        imgName = UICreate.createLabel(imgBG.gameObject, "", 0, 0, 100, 30);
        imgName.effectStyle = UILabel.Effect.None;
        imgName.fontSize = 24;
        imgName.text = strname[vo.id-1];
        imgName.color = new Color32(0x82, 0x46, 0x0a, 0xff);
        imgName.pivot = UIWidget.Pivot.Center;
        imgName.transform.localPosition = Vector3.zero;

        // Delayed 0.1 s so the widgets made above exist before the saved tab is clicked.
        Invoke("click", 0.1f);

        
        isCreated = true;
    }
   
    void click()
    {
        selectid = HellManager.GetInstance().setlectid;
        // A setlectid other than 0 or 1 makes this index throw.
        OnClick(inlaybtn[selectid].gameObject);
    }

    private void LoadFinishLock(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3399);

        // Looks up two children of the loaded effect by name; if either is missing, FindChild
        // returns null and .gameObject throws.
        qiuLock = go.GetComponent<UIEffect>().content.transform.FindChild(@"jingjiefq_tmqiu").gameObject;
        qiuBaozha = go.GetComponent<UIEffect>().content.transform.FindChild(@"GUI_SFbaoza").gameObject;

        // The lock ball stays visible while the entry is not finished.
        bool isOpen = (HellUtil.GetState(id) == HellState.FINISH);
        SetStateLock(isOpen);
    }

    private void LoadFinishCallback(GameObject go)
    {
        avatar = go;
        animator = go.GetComponentInChildren<Animator>();

        bool isOpen = (HellUtil.GetState(id) == HellState.FINISH);
        SetStateModel(isOpen);
    }

    //不需要调用loadFinishCallback，因为ChangeModel是主动调用LoadFinishCallback
    private void UpdateModel()
    {
        HellTelvarelShiVO vo = HellConfig.GetVOTelvarelShi(id);
        string model_url = UrlManager.ModelPath(vo.modelName, "mounts");
        model.ChangeModel(model_url, false);
        model.transform.localScale = vo.size * Vector3.one;
        imgName.text = strname[vo.id - 1];
        bool isOpen = (HellUtil.GetState(id) == HellState.FINISH);
        // Paging also updates the lock state here, since LoadFinishLock only ran for the first
        // effect load.
        SetState(isOpen);
    }

    //设置状态封印
    private void SetStateLock(bool isOpen)
    {
        // Null checks cover paging before the lock effect has finished loading.
        if(qiuLock!=null)qiuLock.SetActive(!isOpen);
        if (qiuBaozha != null) qiuBaozha.SetActive(false);
    }

    //设置状态模型
    private void SetStateModel(bool isOpen)
    {
        //地盘
        if (isOpen && effDiPan == null)
            effDiPan = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_Hell_DiPan", "effects/mainUI"), -280, -180, 0);
        // The base effect is created the first time the entry is open and is only shown or hidden
        // after that.
        if(effDiPan!=null)effDiPan.gameObject.SetActive(isOpen);
    }

    private void SetState(bool isOpen)
    {
        SetStateModel(isOpen);
        SetStateLock(isOpen);
	}

    void OnClick(GameObject go)
    {
        // Every tab is reset to the normal state and the grey text colour before the chosen one is
        // highlighted.
        ResetBtnState();
        for (int i = 0; i < inlaybtn.Count; i++) {

            inlaybtn[i].setTextlabelColor(new Color32(0x46, 0x50, 0x5a, 0xff));
		}
        string name = go.name;

        if (name == "BtnDesc")
        {
            btnDesc.showClickState();
            SetSwitchPanel(1);
			inlaybtn [0].setTextlabelColor(new Color32(0x82, 0x46, 0x0a, 0xff));
        }
        else if (name == "BtnLevelUp")
        {
			
            // A locked entry keeps the description tab highlighted and shows a warning instead of
            // switching panels.
            if (HellUtil.GetState(id) == HellState.FINISH)
            {
                btnLevelUp.showClickState();
                SetSwitchPanel(2);
				inlaybtn [1].setTextlabelColor(new Color32(0x82, 0x46, 0x0a, 0xff));
            }
            else
            {
                btnDesc.showClickState();
                ShowWarn();
            }
        }
        else if (name == "BtnArrowLeft")
        {
            // Paging follows whichever panel is visible, so the same arrow serves both tabs.
            if (descPanel != null && descPanel.gameObject.activeSelf == true)
                GotoPageDesc(id - 1);
            if (levelUpPanel != null && levelUpPanel.gameObject.activeSelf == true)
                GotoPageLevel(id - 1);

        }
        else if (name == "BtnArrowRight")
        {
            if (descPanel != null && descPanel.gameObject.activeSelf == true)
                GotoPageDesc(id + 1);
            if (levelUpPanel != null && levelUpPanel.gameObject.activeSelf == true)
                GotoPageLevel(id + 1);
        }
        

    }

    private void ResetBtnState()
    {
        btnDesc.showNormalState();
        btnLevelUp.showNormalState();
    }

    private void SetSwitchPanel(int index)
    {
        // Panels are made lazily on first selection and placed 245 px right of centre.
        if (index == 1 && descPanel == null)
        {
            descPanel = UICreate.create<HellTelvarelShiDescPanel>(content, 245, 0, 0);
            descPanel.SetData(id);
            UpdatePageState();
        }
        if (index == 2 && levelUpPanel == null)
        {
            levelUpPanel = UICreate.create<HellTelvarelShiLevelUpPanel>(content, 245, 0, 0);
            levelUpPanel.SetData(id);
            levelUpPanel.UpdateData();
            UpdatePageState();
        }

		// Hides the panel not chosen and gives the shown one the current id again, since paging
		// may have changed id while it was hidden.
		if(descPanel!=null){descPanel.gameObject.SetActive(index == 1); if(index == 1) descPanel.SetData(id);}
		if(levelUpPanel!=null){levelUpPanel.gameObject.SetActive(index == 2); if(index == 2){levelUpPanel.SetData(id); levelUpPanel.UpdateData();}}

    }

    /// <summary>
    /// Uses the mediator's name string to remove the mediator registered in initUI.
    /// </summary>
    public void OnDestroy()
    {
        if (isCreated)
        {
            AppFacade.getInstance().RemoveMediator("HellTelvarelShiMediator");
            descPanel = null;
            levelUpPanel = null;
        }
    }

    /// <summary>
    /// The three forwarding methods do nothing until the level-up panel has been created.
    /// </summary>
    internal void SetRateGroup(int group)
    {
        if (levelUpPanel != null)
        {
            levelUpPanel.SetRateGroup(group);
        }
    }

    internal void UpdateSkillSP()
    {
        if (levelUpPanel != null)
        {
            levelUpPanel.UpdateSP();
        }
    }
    internal void UpdateSkillData()
    {
        if (levelUpPanel != null)
        {
            levelUpPanel.UpdateData();
        }
    }

    //外部设置数据时才会被SetOpenData调用
    public override void SetOpenData(object data)
    {
        // Parses the string form of the data, e.g. the int 3 gives "3" and then 3; a non-numeric
        // value throws FormatException.
        id = int.Parse(data.ToString());
    }

    /// <summary>
    /// The parameter hides the field; an id with no config, such as 0 or 11, returns without
    /// changing the page.
    /// </summary>
    private void GotoPageDesc(int id)
    {
        btnDesc.showClickState();
        HellTelvarelShiVO vo = HellConfig.GetVOTelvarelShi(id);
        if (vo == null) return;
        this.id = id;
        UpdateModel();
        UpdatePageState();
        descPanel.SetData(id);
    }

    private void ShowWarn()
    {
        FloatTextControl.Show(LanUtil.getValue("고대신물 미획득"));
    }

    private void GotoPageLevel(int id)
    {
        // Level paging skips id 3: going left from 4 lands on 2, and going right from 2 lands on
        // 4.
        if (id == 3)
        {
            if (this.id == 4)
            {
                id = 2;
            }
            else if (this.id == 2)
            {
                id = 4;
            }
        }
        btnLevelUp.showClickState();
        HellTelvarelShiVO vo = HellConfig.GetVOTelvarelShi(id);
        if (vo == null) return;
        // A target not in FINISH state leaves id unchanged and only shows the warning.
        if (HellUtil.GetState(id) == HellState.FINISH)
        {
            this.id = id;
            UpdateModel();
            UpdatePageState();
            levelUpPanel.SetData(id);
            levelUpPanel.UpdateData();

            btnLevelUp.SetRedPointName("HellTelvarelShiAwake" + id);
        }
        else
            ShowWarn();
    }

    private void UpdatePageState()
    {
        // Hides the left arrow on the first entry and the right arrow on entry 10.
        btnArrowLeft.gameObject.SetActive(id != 1);
        btnArrowRight.gameObject.SetActive(id != 10);
    }

    public void setModelVisible(bool b){
		if (model != null) {
			model.gameObject.SetActive (b);
		}
	}
}
