/*
 * Builds a player info panel on start. It shows labels for nickname, level and title, a
 * camera-backed 3D preview of the player's model, and a button that asks the app facade to open
 * another module. Display values are read from the PlayerData singleton rather than kept here, so
 * updateInfo and changeModel can be called again at any time to redraw from current data.
 * createChildren must run before either one, because it creates the labels and the RotationPlayer
 * they write to. The first text fill is deferred through a timed Invoke.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using AssemblyCSharp;


public class PlayerInfoPanel : BasePanel {
	public static PlayerInfoPanel instance;
	private UsData modelData;
	/// <summary>
	/// Holds the preview model, which is created once in createChildren, refilled by changeModel
	/// and destroyed in dispose.
	/// </summary>
	private RotationPlayer rotationPlayer;

	//头像
	private UILabel labTitle;
	private UILabel labNickname;
	private UILabel labLevel;
	private CustomInlayButton btnShi;

	//伙伴
	private GameObject companionContainer;
	private UISprite HeadCompanion; 
	private UILabel labCName;
	private UILabel labIntimacy;

	public PlayerInfoPanel () {

	}


	/// <summary>
	/// Runs the base cleanup first and then destroys the preview model; rotationPlayer is set only
	/// after createChildren has run.
	/// </summary>
	public override void dispose() {
		base.dispose ();
		rotationPlayer.destroy();
	}
	
	protected override void OnStart() {
		base.OnStart ();
		transform.name="PlayerInfoPanel";
		createChildren ();
	}
	
	protected void createChildren () {
		GameObject imageContain=UICreate.createGameObject(gameObject,0, 0, 0);
		imageContain.name="imageContain";
		imageContain.transform.localPosition=new Vector3(0, 0, 0.1f);
		imageContain.transform.localScale = Vector3.one;

		GameObject infoContain=UICreate.createGameObject(gameObject,0,0,0);
		infoContain.transform.localPosition=new Vector3(170,60,0.1f);
		infoContain.name="infoContain";

		labTitle=UICreate.createLabelType(infoContain,"",107,-30,0,1,1,22);
		labTitle.pivot = UIWidget.Pivot.Right;
		labNickname=UICreate.createLabelType(infoContain,"",124,-6,0,130,24,22);
		labNickname.pivot = UIWidget.Pivot.Left;
		labLevel=UICreate.createLabelType(infoContain,"",107,-17,0,1,1,20);
		labLevel.pivot = UIWidget.Pivot.Right;
		labLevel.fontSize=22;
		UISprite texPlayerinfo = UICreate.createUISprite (infoContain, "renwu_icon_xgbg", 2, 1);
		texPlayerinfo.SetDimensions (318, 37);
		CameraModelContainer.textureDepth=0;
		CameraModelContainer.textureDepth=1;
		CameraModelContainer cameraModelContainer = UICreate.create<CameraModelContainer>(gameObject, 161, -181, 0);
		cameraModelContainer.SetSize (472, 495);
		UpdateCompanion ();
		if(rotationPlayer == null)
		{
			// The model is parented under the container's content object and registered with
			// AddModel; changeModel below then fills it with the player's look.
			rotationPlayer = new RotationPlayer(cameraModelContainer.GetContentGo(),"");
			cameraModelContainer.AddModel (rotationPlayer);
			rotationPlayer.setLocation(0,0,0);
			rotationPlayer.setLocalScale(1,1,1);
		}
		changeModel ();


		btnShi=UICreate.createCustomInlayButton(texPlayerinfo.gameObject,"btn_gaiming","btn_gaiming","click_Mask","",140,0,new UIEventListener.VoidDelegate(OnBtnClick),"MyUISettings",false);
		btnShi.setDepth (2);
		
		// Invoke finds the method by its name string, so renaming refreshList breaks this call;
		// the first updateInfo runs 0.05 seconds later rather than inside createChildren.
		Invoke ("refreshList",0.05f);
    }

	public void refreshList() {
		updateInfo ();
	}


	public void changeModel()
	{
		// A fresh UsData is built from current PlayerData on every call, with nickname blank, hp
		// 1, IsUI true and dir 0, then handed to rotationPlayer.updateModel.
		modelData = new UsData();
		modelData.cid = PlayerData.getInstance().data.cid;
		modelData.srcCid = PlayerData.getInstance().data.srcCid;
		modelData.category = PlayerData.getInstance().data.category;
		modelData.nickname = "";
		modelData.hp = 1;
		modelData.kind = AnKind.USER;
		modelData.occCareer = PlayerData.getInstance().data.occCareer;
		modelData.fashionList = PlayerData.getInstance().data.fashionList;
		modelData.equipList = PlayerData.getInstance().data.equipList;
		modelData.wingId = PlayerData.getInstance().data.wingId;
		modelData.wingLvl = PlayerData.getInstance().data.wingLvl;
		modelData.talismanId = PlayerData.getInstance().data.talismanId;
		modelData.talismanGrade = PlayerData.getInstance().data.talismanGrade;
		modelData.isShowFahion = PlayerData.getInstance().data.isShowFahion;
		modelData.fashionList = PlayerData.getInstance().data.fashionList;
		modelData.GangGas = PlayerData.getInstance().data.GangGas;
		modelData.IsUI = true;
		modelData.dir = 0;
		rotationPlayer.updateModel (modelData);
	}

	public void updateInfo()
	{
		labNickname.text = PlayerData.getInstance().data.nickname;
		labNickname.transform.localPosition = new Vector3(-6,0,0);
		labNickname.effectStyle = UILabel.Effect.None;
		
		// Fills a localized format string with the level value that ChangeoccManager derives from
		// level and occCareer.
		labLevel.text=string.Format(LanUtil.getValue(310557),ChangeoccManager.GetInstance().GetLevellabbylvocc(PlayerData.getInstance().data.level,PlayerData.getInstance().data.occCareer));
		labLevel.color=new Color(0.2352941f,0.3921568f,0.4313726f);
		labLevel.effectStyle = UILabel.Effect.None;
		
		string str = PlayerTitleManager.GetInstance().GetTitleName (-1);
		// The regex keeps runs of characters in the CJK range 一 to 龥, and each match overwrites
		// the label, so the last run wins; with no match the label keeps its previous text.
		Regex reg = new Regex ("[一-龥]+");
		foreach(Match matchStr in reg.Matches(str))
		{
			labTitle.text = matchStr.ToString ();
		}
		// The title sits left of the level label by its width plus 19, so labLevel.text must be
		// set first; for a level label 60 wide, the title goes to x = -79.
		labTitle.transform.localPosition=new Vector3(-labLevel.width-19,0,0);
		labTitle.effectStyle = UILabel.Effect.None;
	}

	//更新称号
	public void UndateTitle()
	{
		// The title, nickname and level updates all redraw every label through updateInfo, so each
		// one is a full refresh.
		updateInfo ();
	}

	//更新昵称
	public void UpdateNickName()
	{
		updateInfo ();
	}

	//更新等级
	public void UpdateLevel()
	{
		updateInfo ();
	}

	public void UpdateCompanion()
	{
		int cOcc = PlayerData.getInstance().data.companionOcc;
		int cIntimacy = PlayerData.getInstance().data.intimacy;
		string cName = PlayerData.getInstance().data.companionName;
	}

	public void updateEquip(int index){
	}
	
	public void upgradeEffect(int index){
	}
	
	public void updateForce(){
	}
	
	public void RefineEffect(int id){
	}

	private void OnBtnClick(GameObject go)
	{
		// Asks the app facade to open the module named resetRoleNamePanel through the menuOpen
		// notification.
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("resetRoleNamePanel",0));
	}

}
