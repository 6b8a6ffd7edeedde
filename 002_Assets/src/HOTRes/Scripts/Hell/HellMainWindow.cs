/*
 * Builds a full-screen window with four vertical tab buttons that switch between four panels, plus
 * one rotating model shared by the third and fourth tabs. OnStart registers a mediator and asks
 * HellUtil to load an atlas. The buttons, title and panels are built only in the initUI callback,
 * so none of them exist until that load completes. SetOpenData stores which tab to open first in
 * initOpen; initUI reads it and then resets it to 0. Every tab change goes through OnClick, which
 * resets all buttons, highlights one, sets the title and calls SetSwitchPanel to create or show
 * the matching panel and hide the others.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class HellMainWindow : FullWindow
{
	/// <summary>
	/// The four tab buttons in click order. OnClick recolors the chosen tab through indices 0 to 3
	/// of this list, so the Add order in initUI must match the button order.
	/// </summary>
	List<CustomInlayButton> inlaybtn = new List<CustomInlayButton>();
	/// <summary>
	/// Tab to open when the UI is built: 0, 1 and 2 select the first, second and third tab. It is
	/// set by SetOpenData and reset to 0 after initUI uses it.
	/// </summary>
	private int initOpen = 0;
    /// <summary>
    /// Set only at the end of initUI. OnDestroy checks it before clearing the button references.
    /// </summary>
    private bool isCreated = false;
    private UISprite sprTitle;
    private UILabel labTitle;

    private CustomInlayButton btnTelvarelShi;
    private CustomInlayButton btnDaLuo;
    private CustomInlayButton btnYuLing;
    private CustomInlayButton btnHuZhu;

    protected override void OnStart()
    {
        //注册mediator
        AppFacade.getInstance().RegisterMediator(new HellMainMediator(this));
		// UI construction waits for initUI, which runs as the atlas load callback.
		HellUtil.CreateHellAtlas(initUI);
        gameObject.name = "HellWindow";
    }

    void initUI(LoadParam param)
    {
		// Stores the loaded atlas on HellUtil before any widget in this window is created.
		HellUtil.hellAtlas = param.uiatlas;
        labTitle = UICreate.createLabelType(content, "고대신물수집", 139, 0, 300, 1, 1, 20);
        labTitle.effectStyle = UILabel.Effect.None;
        labTitle.fontSize = 30;
        labTitle.pivot = UIWidget.Pivot.Center;
       
        // Parent of the tab column. Buttons sit at y 0, -135, -270 and -405, which is 135 apart,
        // and a thin background sprite sits below them at -498.
        GameObject go_btnfood = UICreate.createGameObject(content, -536, 197, 0);

        // The button names given here are the strings OnClick compares against, so renaming a
        // button breaks its tab.
        btnTelvarelShi = UICreate.createCustomInlayButton(go_btnfood, "BtnTelvarelShi", "dj_btn6", "dj_btn5", "", 0, 0, OnClick, "MyUISettings");
        btnTelvarelShi.setText(LanUtil.getValue("고\n대\n신\n물"));
        UICreate.createRedPoint(btnTelvarelShi.gameObject, "HellTelvarelShi", 28, 40);
        btnTelvarelShi.setTextlabelColor(new Color32(70, 80, 90, 255));
        btnTelvarelShi.setTextEffect(UILabel.Effect.None);

        btnDaLuo = UICreate.createCustomInlayButton(go_btnfood, "BtnDaLuo", "dj_btn6", "dj_btn5", "", 0, -135, OnClick, "MyUISettings");
        btnDaLuo.setText(LanUtil.getValue("원\n신\n진\n화"));
        btnDaLuo.setTextlabelColor(new Color32(70, 80, 90, 255));
        btnDaLuo.setTextEffect(UILabel.Effect.None);

        btnYuLing = UICreate.createCustomInlayButton(go_btnfood, "BtnYuLing", "dj_btn6", "dj_btn5", "", 0, -270, OnClick, "MyUISettings");
        btnYuLing.setText(LanUtil.getValue("신\n수\n복\n종"));
        btnYuLing.setTextlabelColor(new Color32(70, 80, 90, 255));
        btnYuLing.setTextEffect(UILabel.Effect.None);

        btnHuZhu = UICreate.createCustomInlayButton(go_btnfood, "BtnHuZhu", "dj_btn6", "dj_btn5", "", 0, -405, OnClick, "MyUISettings");
        btnHuZhu.setText(LanUtil.getValue("백\n택\n호\n주"));
        // This tab's red point is bound by name, while the first tab gets a separate red point
        // object.
        btnHuZhu.SetRedPointName("HellBaize");
        btnHuZhu.setTextlabelColor(new Color32(70, 80, 90, 255));
        btnHuZhu.setTextEffect(UILabel.Effect.None);

        inlaybtn.Add(btnTelvarelShi);
        inlaybtn.Add(btnDaLuo);
        inlaybtn.Add(btnYuLing);
        inlaybtn.Add(btnHuZhu);
        UISprite bg = UICreate.createUISprite(go_btnfood, "bghd_4", 0, -498, null, MyUISettings.atlas4);
        bg.SetDimensions(8, 60);

        // Simulates a click so the title, panel and highlight are set up the same way as a user
        // click. For example, SetOpenData with "1" gives initOpen 1 and opens the second tab.
        // Values other than 0, 1 and 2 select no tab here.
        if (initOpen == 0)
        {
            OnClick(btnTelvarelShi.gameObject);
            btnTelvarelShi.initState = "click";
        }
        else if (initOpen == 1)
        {
            OnClick(btnDaLuo.gameObject);
            btnDaLuo.initState = "click";
        }
        else if (initOpen == 2)
        {
            OnClick(btnYuLing.gameObject);
            btnYuLing.initState = "click";
        }
        initOpen = 0;
        isCreated = true;
    }

    /// <summary>
    /// Dispatches on the clicked object's name. An unknown name still resets every button and label
    /// color but selects nothing.
    /// </summary>
    void OnClick(GameObject go)
    {
        // Restores every button to its normal state and every label to the normal gray before one
        // tab is highlighted in orange (130, 70, 10).
        ResetBtnState();
        for (int i = 0; i < inlaybtn.Count; i++)
        {
            inlaybtn[i].setTextlabelColor(new Color32(70, 80, 90, 255));
        }
        string goname = go.name;
        if (goname == "BtnTelvarelShi")
        {
            btnTelvarelShi.showClickState();
            labTitle.text = "고대신물수집";
            SetSwitchPanel(1);
            inlaybtn[0].setTextlabelColor(new Color32(130, 70, 10, 255));
        }
        else if (goname == "BtnDaLuo")
        {
            btnDaLuo.showClickState();
            labTitle.text = "원신진화";
            SetSwitchPanel(2);
            inlaybtn[1].setTextlabelColor(new Color32(130, 70, 10, 255));
        }
        else if (goname == "BtnYuLing")
        {
            btnYuLing.showClickState();
            labTitle.text = "신수복종";
            SetSwitchPanel(3);
            inlaybtn[2].setTextlabelColor(new Color32(130, 70, 10, 255));
        }
        else if (goname == "BtnHuZhu")
        {
            btnHuZhu.showClickState();
            labTitle.text = "백택호주";
            SetSwitchPanel(4);
            inlaybtn[3].setTextlabelColor(new Color32(130, 70, 10, 255));
        }
    }
    void ResetBtnState()
    {
        btnTelvarelShi.showNormalState();
        btnDaLuo.showNormalState();
        btnYuLing.showNormalState();
        btnHuZhu.showNormalState();
    }


    public void SetTitleSprite(string name)
    {
    }

    HellTelvarelShiPanel telvarelShiPanel;
    HellDaLuoPanel daLuoPanel;
    HellYuLingPanel yuLingPanel;
    HellBaizePanel huZhuPanel;
    /// <summary>
    /// Creates the panel for index 1 to 4 the first time it is needed, then activates only that
    /// panel. If a freshly created panel has no parent, it is destroyed and the method returns
    /// before any visibility changes.
    /// </summary>
    void SetSwitchPanel(int index)
    {
        if (index == 1 && telvarelShiPanel == null)
        {
            telvarelShiPanel = UICreate.create<HellTelvarelShiPanel>(content, 0, 0, 0);
            if (telvarelShiPanel.transform.parent == null)
            {
                GameObject.Destroy(telvarelShiPanel.gameObject);
                return;
            }
        }
        if (index == 2 && daLuoPanel == null)
        {
            daLuoPanel = UICreate.create<HellDaLuoPanel>(content, 0, 0, 0);
            if (daLuoPanel.transform.parent == null)
            {
                GameObject.Destroy(daLuoPanel.gameObject);
                return;
            }
        }
        if (index == 3 && yuLingPanel == null)
        {
            yuLingPanel = UICreate.create<HellYuLingPanel>(content, 0, 0, 0);
            if (yuLingPanel.transform.parent == null)
            {
                GameObject.Destroy(yuLingPanel.gameObject);
                return;
            }
            UpdateModelYuLing();
        }
        if (index == 3) UpdateModelYuLing();
        if (index == 4 && huZhuPanel == null)
        {
            huZhuPanel = UICreate.create<HellBaizePanel>(content, 0, 0, 0);
            if (huZhuPanel.transform.parent == null)
            {
                GameObject.Destroy(huZhuPanel.gameObject);
                return;
            }
            UpdateModelHuZhu();
        }

        if (index == 4) UpdateModelHuZhu();
        if (telvarelShiPanel != null) telvarelShiPanel.gameObject.SetActive(index == 1);
        if (daLuoPanel != null) daLuoPanel.gameObject.SetActive(index == 2);
        if (yuLingPanel != null) yuLingPanel.gameObject.SetActive(index == 3);
        if (huZhuPanel != null) huZhuPanel.gameObject.SetActive(index == 4);
        // One model object serves both the third and fourth tabs. It stays visible for either of
        // them and is hidden for tabs 1 and 2. Its content is swapped by UpdateModelYuLing or
        // UpdateModelHuZhu.
        if (yuLingModel != null) yuLingModel.gameObject.SetActive(index == 3 || index == 4);
    }

    /// <summary>
    /// Puts a fixed model onto the shared model object. On first use it creates that object with
    /// the same placement and collider as UpdateModelYuLing; otherwise it only swaps the model.
    /// </summary>
    void UpdateModelHuZhu()
    {
        string url = UrlManager.ModelPath("yuling_baize1", "roles");
        if (yuLingModel == null)
        {
            yuLingModel = UICreate.createRotationModel(gameObject, url, 0, 0, 0);
            yuLingModel.SetLocation(-270, -200, -500);
            yuLingModel.setColliderCenter(0, 220, 0);
            yuLingModel.setColliderSize(550, 500);
        }
        else
        {
            yuLingModel.ChangeModel(url);
        }
    }

    RotationModel yuLingModel;
    HellMainMediator mediator;
    /// <summary>
    /// Unregisters, by its name string, the mediator that OnStart registered.
    /// </summary>
    public void OnDestroy()
    {
        if (isCreated)
        {
            btnTelvarelShi = null;
            btnDaLuo = null;
            btnYuLing = null;
            btnHuZhu = null;
        }
        AppFacade.getInstance().RemoveMediator("HellMainMediator");
    }

    /// <summary>
    /// Takes the model URL from HellManager, which picks the finished entry with the lowest
    /// modelSort, and applies it to the shared model object.
    /// </summary>
    public void UpdateModelYuLing()
    {
        string url = HellManager.GetInstance().GetYuLingShowModelUrl();
        if (yuLingModel == null)
        {
            yuLingModel = UICreate.createRotationModel(gameObject, url, 0, 0, 0);
            yuLingModel.SetLocation(-270, -200, -500);
            yuLingModel.setColliderCenter(0, 220, 0);
            yuLingModel.setColliderSize(550, 500);
        }
        else
        {
            yuLingModel.ChangeModel(url);
        }
    }

    /// <summary>
    /// The data's ToString is parsed as the first tab index, so 2 opens the third tab. If parsing
    /// fails, TryParse sets initOpen to 0, which opens the first tab.
    /// </summary>
    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        if (data != null)
        {
            int.TryParse(data.ToString(), out initOpen);
        }
    }

    /// <summary>
    /// Does nothing until the fourth tab's panel has been created.
    /// </summary>
    internal void UpdateBaizeWear()
    {
        if (huZhuPanel != null) huZhuPanel.UpdateWear();
    }
}
