/*
 * Full-screen window that shows one creature, chosen by the id passed to SetOpenData, with a
 * rotating model and a description panel. OnStart loads the hell atlas and builds the UI in its
 * callback, storing the atlas in HellUtil.hellAtlas for panels that draw from it. Id 2008 gets
 * HellYingZhaoDescPanel and any other id gets HellYuLingDescPanel; both report their model URL
 * back through LoadModel. Once the UI exists, a HellYuLingMediator is registered so level-up
 * notifications reach LevelUpYZ.
 */
using UnityEngine;
using PureMVC.Patterns;
using AssemblyCSharp;

public class HellYuLingWindow : FullWindow
{
	private bool isCreated = false;
    
    private int id;
	private UILabel labTitle;
	private CustomInlayButton btnDesc;
	
	private RotationModel yuLingModel;
	private HellYuLingDescPanel descPanel;
	private HellYingZhaoDescPanel descPanelYZ;
	
	private HellYuLingMediator mediator;
	
	protected override void OnStart()
	{	
		HellUtil.CreateHellAtlas(initUI);
		name = "HellYuLingWindow";
	}
	
	public override void destroy ()
	{
		// Removing the mediator here stops notifications from reaching a destroyed window.
		AppFacade.getInstance().RemoveMediator(HellYuLingMediator.NAME);
		base.destroy ();
	}

	private void initUI(LoadParam param) {
		HellUtil.hellAtlas = param.uiatlas;
		
		// The close button sits 67 px left of and 25 px below the top-right corner in scaled
		// units: width 1280, height 720 and scale 1 give (573, 335).
		changeBtnCloseStyle((int)((GlobalVar.fullScreenWidth/2-67)/GlobalVar.winScale), (int)((GlobalVar.fullScreenHeight/2-25)/GlobalVar.winScale), "btnqp_x2", "btnqp_x2", "", "", 0);

		var container1 = UICreate.createGameObject(content, -534, 200);

		labTitle = UICreate.createLabel(content, "신수복종", -100, 300, 100, 30);
		labTitle.effectStyle = UILabel.Effect.None;
		labTitle.fontSize = 30;
		labTitle.pivot = UIWidget.Pivot.Left;
		
		btnDesc = UICreate.createCustomInlayButton(container1, "BtnDesc", "dj_btn6", "dj_btn5", "", 0, 0, OnClick, "MyUISettings");
		btnDesc.setText(LanUtil.getValue("신\n물\n소\n개"), false);
		btnDesc.initState = "click";
		btnDesc.setTextlabelColor(new Color32(130, 70, 10, 255));
        btnDesc.setTextEffect(UILabel.Effect.None);

		// Selecting the only tab right away creates and shows the description panel.
		OnClick(btnDesc.gameObject);

		isCreated = true;
        mediator = new HellYuLingMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
	}
	
	private void OnClick(GameObject go) {
		ResetBtnState();
		string name = go.name;
		if(name == "BtnDesc") {
			btnDesc.showClickState();
			SetSwitchPanel(1);
		}
	}

	private void ResetBtnState() {
		btnDesc.showNormalState();
	}
	
	private void SetSwitchPanel(int index) {
		// Each panel is created on first need only; id 2008 takes the YingZhao panel, and other
		// ids take the generic one, which also gets the id at once.
		if(index == 1 && id == 2008 && descPanelYZ == null) {
			descPanelYZ = UICreate.create<HellYingZhaoDescPanel>(content, 380-95, 0, 0);
			descPanelYZ.loadModel = LoadModel;
		} else if(index == 1 && descPanel == null) {
			descPanel = UICreate.create<HellYuLingDescPanel>(content, 380-95, 0, 0);
			descPanel.loadModel = LoadModel;
			descPanel.SetData(id);
		}
		// For index 1 exactly one panel stays active and the other is hidden.
		if(descPanel != null)
			descPanel.gameObject.SetActive((index == 1 && id != 2008));
		if(descPanelYZ != null)
			descPanelYZ.gameObject.SetActive((index == 1 && id == 2008));
	}
	
	private void LoadModel(string url) {
		// The first URL creates the rotating model; later URLs swap the model inside it.
		if(yuLingModel == null) {
			yuLingModel = UICreate.createRotationModel(gameObject, url, 0, 0, 0, null);
			yuLingModel.SetLocation(-270, -200, -400);
			yuLingModel.setColliderCenter(0, 200, 0);
		} else yuLingModel.ChangeModel(url, false);
	}
	
	public override void SetOpenData (object data)
	{
		base.SetOpenData (data);
		// The id must be set before initUI runs, since SetSwitchPanel reads it to choose and fill
		// the panel.
		id = (int)data;
	}
	
	public void OnDestroy() {
		if(isCreated) {
			descPanel = null;
		}
	}

	internal void LevelUpYZ() {
		if(descPanelYZ != null)
			descPanelYZ.UpdateData();
	}
}
