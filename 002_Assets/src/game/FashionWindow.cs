/*
 * Builds the fashion main window: category buttons for clothes, weapon and hand pieces, a
 * fashion-level progress bar with a press-to-show level tip, the total attribute text, three
 * worn-slot icons, a hide-fashion checkbox, info and resolve buttons, and a rotating player
 * preview. OnStart creates the mediator, builds the UI and registers the mediator. It then either
 * refreshes from data the manager already holds or requests it with an rFashionInfo notification.
 * UpdateData pulls FashionManager state into the widgets and may open a sub panel requested
 * through SetOpenData. updataModel and updataPutOffModel push worn-fashion changes into modelData
 * and the preview, and FashionLevelTip is the popup that shows the level text.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class FashionWindow : Window {

	private FashionMediator mediator;

	private LuaButtonList m_buttonList;//切页菜单
	private GameObject m_leftGo;
	private StyleProgressBar m_progressBar;
	private UILabel m_labNextDesc;
	private UILabel m_labAllAtrr;
	private UIAtlasImage m_tipSpr;
	private UILabel m_tipLabel;
	/// <summary>
	/// Sub panel to open on the next UpdateData; -1 means none, and UpdateData sets it back to -1
	/// once it has been handled.
	/// </summary>
	private  int m_toId = -1;
	/** 玩家播放动画的model*/
	private RotationPlayer m_rotationPlayer;

	private List<ToolImage> m_toolItemList;
	private List<UILabel> m_noneLabel;

	private CheckBox m_checkFashion;
	private FashionLevelTip m_levelTip;
	private FashionManager m_manager;

	private UIEffect m_Effect1;

	private UsData modelData;
	/// <summary>
	/// Worn fashion keyed by m_type. It is rebuilt by updataPutOffModel and handed to the preview
	/// as its fashion list.
	/// </summary>
	private Dictionary<int, FashionVO> m_putDic;

	public override void destroy () {
		// Unregisters by the mediator's name, so destroy expects OnStart to have created the
		// mediator.
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		LoadManager.UnloadUnusedAssets();
		base.destroy ();
	}

	protected override void OnStart () {
		z = -150;
		mediator = new FashionMediator(this);
		m_manager=FashionManager.GetInstance ();
		initUI ();
		AppFacade.getInstance().RegisterMediator(mediator);
		// When the manager already has its data, UpdateData runs after 0.1 seconds through Invoke.
		// Invoke looks the method up by name, so it must stay named UpdateData. Otherwise the data
		// is requested with rFashionInfo.
		if(FashionManager.GetInstance().isSendProxy){
			Invoke("UpdateData",0.1f);
		}else{
			AppFacade.getInstance().SendNotification("rFashionInfo");
		}
	}


	public override void SetOpenData(object data)
	{
		// Null or empty data leaves m_toId at -1. Any other value must parse as an int, or
		// int.Parse throws. UpdateData reads the value; "7", for example, opens the clothes panel.
		if(data!=null && data.ToString()!=""){
			base.SetOpenData(data);
			this.m_toId= int.Parse(data.ToString());
		}

	}
	
	public override void show ()
	{
		isHaveModel = true;
		base.show ();
	}

	protected void initUI () {
		setSize (870, 530);
		name = "fashion";

		//左边
		m_buttonList = UICreate.create<LuaButtonList> (content, -140, 30);
		m_buttonList.setType (6, "fashion","ButtonSwitch");
		
		m_leftGo=UICreate.createGameObject(content,13.8f,38);
		m_leftGo.name="LeftPanel";
		Image leftBg=UICreate.createImage(m_leftGo,UrlManager.GetImagesPath("bg/fq_bg.png"),421,-269,841,440);
		leftBg.setDepth(-2);
		leftBg.setEnable(false,false);

		Image leftimage = UICreate.createImage (m_leftGo, UrlManager.GetImagesPath("bg/shizhuang.png"), 288, -265,536,428);
		leftimage.setEnable (false,false);
		leftimage.setDepth (-1);

		UIAtlasImage clothBtn = UICreate.createUIAtlasImage (
				m_leftGo, UrlManager.ModuleAtlasPath ("fashionPanel", "icon_Cloth"), 52, -121,50,50);
		clothBtn.name = "btnCloth";
		clothBtn.setSize(70,80);
		// The three category buttons, okBtn and desBtn all share OnBtnClick, which tells them
		// apart by GameObject name, so these names must match the strings there.
		clothBtn.onClick = OnBtnClick;
		RedPoint redFashionC=UICreate.createRedPoint(clothBtn.gameObject,"ClothFahion",29,32);
		redFashionC.depth=3;

		UIAtlasImage waponBtn = UICreate.createUIAtlasImage (
			m_leftGo, UrlManager.ModuleAtlasPath ("fashionPanel", "icon_weapon"), 52, -220,50,50);
		waponBtn.name = "btnWeapon";
		waponBtn.onClick = OnBtnClick;
		waponBtn.setSize(72,82);
		RedPoint redFashionW=UICreate.createRedPoint(waponBtn.gameObject,"WeaponFahion",29,32);
		redFashionW.depth=3;
		
		UIAtlasImage fushouBtn = UICreate.createUIAtlasImage (
			m_leftGo, UrlManager.ModuleAtlasPath ("fashionPanel", "icon_hand"), 52, -319,50,50);
		fushouBtn.name = "btnFushou";
		fushouBtn.onClick = OnBtnClick;
		fushouBtn.setSize(72,83);
		RedPoint redFashionH=UICreate.createRedPoint(fushouBtn.gameObject,"HandFahion",29,32);
		redFashionH.depth=3;
		

		//经验条
		m_progressBar = UICreate.create<StyleProgressBar>(m_leftGo, 284, -450);
		m_progressBar.styleName = "ProgressBarInfoExp";
		
		m_progressBar.setDepth (NGUITools.CalculateNextDepth (gameObject));
		m_progressBar.setBgSize (362, 26);
		m_progressBar.setFgSize (269, 19);
		m_progressBar.setFgPosition (-135, 2);
		// Shows a full bar as a placeholder until UpdateData sets the real level values.
		m_progressBar.setValue(1);
		m_labNextDesc=UICreate.createLabelType(m_progressBar.gameObject,"",116,0,-24,1,1,20);

		m_tipLabel=UICreate.createLabelType(m_leftGo,LanUtil.getValue(211001),101,50,-471,1,1,18);
		m_tipLabel.depth=2;

		m_tipSpr = UICreate.createUIAtlasImage (
			m_leftGo, UrlManager.ModuleAtlasPath ("obtainTreasure", "shuoming"), 47, -447,50,50);
		m_tipSpr.setDepth (1);
		// Pressing builds and shows the level tip, and releasing closes it; see showDesView.
		m_tipSpr.onPress = showDesView;
		m_tipSpr.setSize (44, 46);

		//右边
		GameObject rtg=UICreate.createGameObject(content,681,-3);
		rtg.name="RightPanel";
		GameObject t1=createTitle(rtg,LanUtil.getValue(211002),0,-55);
		GameObject t2=createTitle(rtg,LanUtil.getValue(211003),0,-265);


		m_labAllAtrr=UICreate.createLabelType(rtg,"22222",106,-73,-98,1,1,22);
		m_labAllAtrr.pivot=UIWidget.Pivot.TopLeft;
		m_labAllAtrr.spacingY=5;

		ToolImage toolImage=null;
		UILabel noNoeLabel=null;
		m_toolItemList=new List<ToolImage>();
		m_noneLabel=new List<UILabel>();
		// Three worn-slot icons at x -104, 0 and 104. Slot i pairs with m_inBody[i] and with the
		// empty-slot label whose text key is 211022+i.
		for(int i=0;i<3;i++){
			toolImage=UICreate.create<ToolImage>(rtg,(i-1)*104,-340);
			toolImage.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
			toolImage.onClick=OnclckTip;
			noNoeLabel=UICreate.createNormalLabel(toolImage.gameObject,LanUtil.getValue(211022+i),0,0  ,100,30,25);
			noNoeLabel.pivot=UIWidget.Pivot.Center;
			noNoeLabel.transform.localPosition=Vector3.zero;
			noNoeLabel.color=new Color(20/255.0f,70/255.0f,90/255.0f);
			m_noneLabel.Add(noNoeLabel);
			m_toolItemList.Add(toolImage);
		}

		m_checkFashion=UICreate.createCheckBox(rtg,LanUtil.getValue(211006),-45,-409);
		m_checkFashion.Selected=false;
		m_checkFashion.onSelect=OnSelect;

		//右边按钮
		Button okBtn=UICreate.createButton(content,LanUtil.getValue(211004),618,-492,154,56,28);
		okBtn.styleName="ButtonSure";
		okBtn.name="btnFInfo";
		okBtn.setDepth(2);
		okBtn.onClick=OnBtnClick;
		
		Button desBtn=UICreate.createButton(content,LanUtil.getValue(211005),780,-492,154,56,28);
		desBtn.name="btnFdestory";
		desBtn.setDepth(2);
		desBtn.onClick=OnBtnClick;
		RedPoint redFashionDes=UICreate.createRedPoint(desBtn.gameObject,"ResolveFashion",65,16);
		redFashionDes.depth=3;

		// The preview is built once from the player's data. The equipment dictionary is copied, so
		// removing the wing does not touch PlayerData. fashionList, however, still refers to the
		// player's own dictionary until updataPutOffModel replaces it.
		if (m_rotationPlayer == null) {
			modelData = new UsData();
			modelData.occCareer = PlayerData.getInstance().data.occCareer;
			modelData.cid = PlayerData.getInstance ().data.cid;
			modelData.srcCid = PlayerData.getInstance ().data.srcCid;
			modelData.category = PlayerData.getInstance ().data.category;
			modelData.nickname = "";
			modelData.hp = 1;
			modelData.kind = AssemblyCSharp.AnKind.USER;
			modelData.fashionList=PlayerData.getInstance().data.fashionList;
			modelData.isShowFahion=PlayerData.getInstance().data.isShowFahion;
			modelData.equipList = new Dictionary<int, EquipVO>(PlayerData.getInstance ().data.equipList);
			if(modelData.equipList.ContainsKey(ToolUtil.PART_WING)){
				modelData.equipList.Remove(ToolUtil.PART_WING);
			}
			modelData.talismanId=PlayerData.getInstance ().data.talismanId;
			modelData.talismanGrade=PlayerData.getInstance ().data.talismanGrade;
			modelData.isShowFahion = PlayerData.getInstance ().data.isShowFahion;
			modelData.IsUI = true;
			modelData.dir = 0;
			m_rotationPlayer = new RotationPlayer (gameObject, "", modelData, null,null);
			m_rotationPlayer.setLocation (300, -435f, -140f);
			m_rotationPlayer.setLocalScale(1.18f,1.18f,1.18f);
			m_rotationPlayer.setColliderCenter(-15,125,0);
			m_rotationPlayer.setColliderSize(250,300);
		}
	}

	private void SetData(){
	}
	//刷新模型的装备情况
	public void ChargeModel()
	{
		// Re-renders the preview from modelData, so callers change modelData first.
		if (m_rotationPlayer != null) {
			m_rotationPlayer.updateModel (modelData);
		}
	}
	/// <summary>
	/// Creates the title.
	/// </summary>
	/// <returns>The title.</returns>
	/// <param name="parent">Parent.</param>
	/// <param name="title">Title.</param>
	/// <param name="x">The x coordinate.</param>
	/// <param name="y">The y coordinate.</param>
	private GameObject createTitle(GameObject parent,string title,float x=0,float y=0){
		GameObject t =UICreate.createGameObject (parent, x, y);
		t.name="di";
		UISprite tsprite=UICreate.createUISprite(t,"title");
		tsprite.depth=1;
		UILabel tLabel=UICreate.createLabelType(t,title,107024,0,0,1,1,20);
		tsprite.SetDimensions(320,44);
		return t;
	}
	//btn按钮功能
	private void OnBtnClick (GameObject go) {
		// Each category button opens FashionPanel with the manager's matching list as its
		// parameter.
		if (go.transform.name == "btnCloth") {
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("FashionPanel",0,0,null,FashionManager.GetInstance().m_clothesList));
		} else if (go.transform.name == "btnWeapon") {
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("FashionPanel",0,0,null,FashionManager.GetInstance().m_weaponLidt));
		} else if (go.transform.name == "btnFushou") {
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("FashionPanel",0,0,null,FashionManager.GetInstance().m_handList));
		} else if (go.transform.name == "btnFInfo") {
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("FashionLook",0,0,null,null));
		} else if (go.transform.name == "btnFdestory") {
			// The resolve panel opens only when m_resolve has entries; otherwise floating text
			// 211021 is shown.
			if(m_manager.m_resolve.Count>0){
				AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("FashionResolve",0,0,null,null));
			}else{
				FloatTextControl.Show(LanUtil.getValue(211021));
			}
		}
	}

	//是否隐藏选中状态
	private void OnSelect(CheckBox go, bool state){
		// Ignores a state that already matches the manager, so syncing the checkbox from manager
		// state sends no request. Checked sends 1 and unchecked sends 0.
		if(m_manager.isHideFashion==state){
			return;
			}
		int hideV=0;
		if(state){
			hideV=1;
		}
		AppFacade.getInstance().SendNotification("rFashionHide",hideV);
	}

	private void ShowNull(GameObject go){
		string msg="";
		// A tip is built only when none exists, with the same text rules as showDesView.
		if(m_levelTip==null){
			m_levelTip=UICreate.create<FashionLevelTip>(gameObject,0,0);
			if(m_manager.m_fashionLevel>0){
				// The current level line is blue and its attributes green; below m_maxLevel the
				// next level's attributes follow. For example, level 3 of 10 lists attributes for
				// levels 3 and 4, while level 0 shows only text 211020.
				msg="[00a5ff]" + string.Format(LanUtil.getValue(211016), m_manager.m_fashionLevel)+"[-]\n";
				msg+="[41ff00]" +m_manager.ArrtStr(m_manager.m_fashionLevel);
				if(m_manager.m_fashionLevel<m_manager.m_maxLevel){
					msg+="\n\n[00a5ff]" +LanUtil.getValue("211019")  +"\n";
					msg+="[41ff00]" +m_manager.ArrtStr(m_manager.m_fashionLevel+1);
				}
			}else{
				msg=LanUtil.getValue(211020);
			}
			m_levelTip.initUI(LanUtil.getValue(211015),msg,ReTurnDeth(),true);
			m_levelTip.transform.localPosition=new Vector3(249,-163,-550);
		}
	}

	private void showDesView(GameObject go,bool state) {
		if (state) {
			string msg="";
			// A tip destroyed by closeUI compares equal to null through Unity's overloaded ==, so
			// the next press builds a fresh one.
			if(m_levelTip==null){
				m_levelTip=UICreate.create<FashionLevelTip>(gameObject,0,0);
				if(m_manager.m_fashionLevel>0){
					msg="[00a5ff]"+string.Format(LanUtil.getValue(211016), m_manager.m_fashionLevel)+"[-]\n";
					msg+="[41ff00]" +m_manager.ArrtStr(m_manager.m_fashionLevel);
					if(m_manager.m_fashionLevel<m_manager.m_maxLevel){
						msg+="\n\n[00a5ff]" +LanUtil.getValue("211019")  +"\n";
						msg+="[41ff00]" + m_manager.ArrtStr(m_manager.m_fashionLevel+1);
					}
				}else{
					msg=LanUtil.getValue(211020);
				}
				m_levelTip.initUI(LanUtil.getValue(211015),msg,ReTurnDeth(),true);
				m_levelTip.transform.localPosition=new Vector3(242,-176,-550);
			}
		} else {
			if (m_levelTip != null) {
				m_levelTip.closeUI (null);
			}
		}
	}
	private int ReTurnDeth(){
		// Requires the window's parent to carry a UIPanel. Its depth is the base for
		// FashionLevelTip's depths.
		return transform.parent.GetComponent<global::UIPanel> ().depth;
	}

	public void UpdateData(){
		// The manager refreshes its lists first, because every step below reads its fields.
		m_manager.UpdataListInfo ();

		m_checkFashion.Selected=m_manager.isHideFashion;
		UpdataItemList ();
		m_labAllAtrr.text=m_manager.FightStr();
		// Below max level, the bar measures experience against the next level's threshold. For
		// example, level 2 with m_fashionExl 320 and level 3 needing 500 shows 320/500. If that
		// level has no entry, the bar keeps its previous values. At max level, the bar is full and
		// shows text 211018.
		if(m_manager.m_fashionLevel< m_manager.m_maxLevel){
			FashionLevel fl=m_manager.ReturnLevel(m_manager.m_fashionLevel+1);
			if(fl!=null){
				m_progressBar.setMax((long)fl.m_toExl);
				m_progressBar.setValue ((long)m_manager.m_fashionExl);
				m_progressBar.setText (m_manager.m_fashionExl+"/"+fl.m_toExl);
			}
		}else{
			m_progressBar.setMax(1);
			m_progressBar.setValue (1);
			m_progressBar.setText(LanUtil.getValue(211018));
		}
		m_labNextDesc.text =string.Format(LanUtil.getValue(211036),m_manager.m_fashionLevel);
		m_manager.UpdataClothRedPoint();
		m_manager.UpdataWeaponRedPoint();
		m_manager.UpdataHandRedPoint();
		m_manager.UpdataResovelRedPoint();

		if(m_toId >= 0){ //如果需要打开界面
			// 7 opens clothes, 1 weapons and 2 hand pieces. Other values open nothing but are
			// still cleared, so a request is handled at most once.
			switch(m_toId){
			case 7:
				AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("FashionPanel",0,0,null,FashionManager.GetInstance().m_clothesList));
				break;
			case 1:
				AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("FashionPanel",0,0,null,FashionManager.GetInstance().m_weaponLidt));
				break;
			case 2:
				AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("FashionPanel",0,0,null,FashionManager.GetInstance().m_handList));
				break;
			}

			m_toId = -1;
		}
	}

	/// <summary>
	/// 衣装隐藏状态变化，刷新模型
	/// </summary>
	public void updataModel(){
		// Only the show flag changes here. The preview is redrawn only if some slot in m_inBody
		// holds an id above zero.
		if(m_manager.isHideFashion){
			modelData.isShowFahion = false;
		}else{
			modelData.isShowFahion=true;
		}
		//判断穿戴中有无时装
		for(int i=0;i<m_manager.m_inBody.Count;i++){
			if(m_manager.m_inBody[i]>0){
				ChargeModel();
				break;
			}
		}
	}

	/// <summary>
	/// 穿上时装后刷新模型
	/// </summary>
	/// <param name="chargeD">穿上的时装数据</param>
	public void updataPutOffModel(ChangeData chargeD)
{

		// While fashion is hidden, the preview is left alone and only the slot icons refresh.
		// Otherwise the worn list is rebuilt from m_inBody keyed by m_type, and two worn items
		// sharing an m_type make Add throw.
		if(!m_manager.isHideFashion){
				m_putDic=new Dictionary<int, FashionVO>();
				
				for(int i=0;i<FashionManager.GetInstance().m_inBody.Count;i++){
					if(FashionManager.GetInstance().m_inBody[i]>0){
						FashionVO target=FashionManager.GetInstance().ReturnInfo(FashionManager.GetInstance().m_inBody[i]) ;
						m_putDic.Add(target.m_type,target);
					}
		}
			modelData.fashionList=m_putDic;
		ChargeModel();
		}
		//更新衣装镶嵌情况
		UpdataItemList ();
	}

	//更新衣装镶嵌列表
	private void UpdataItemList(){
	
		// Reads m_inBody by the same index as the three icons, so m_inBody must hold at least
		// three entries. A filled slot hides its placeholder label and names it after the item's
		// m_idInt; an empty slot shows the label and clears the icon.
		for(int i=0;i<m_toolItemList.Count;i++){
			if(m_manager.m_inBody[i]>0){
				FashionVO fashionV= m_manager.ReturnInfo(m_manager.m_inBody[i]);
				m_toolItemList[i].Value=fashionV;
				m_toolItemList[i].showBind=false;
				m_toolItemList[i].showItemCount=false;
				m_noneLabel[i].gameObject.SetActive(false);
				m_noneLabel[i].name=fashionV.m_idInt.ToString();
			}else{
				m_noneLabel[i].gameObject.SetActive(true);
				m_toolItemList[i].Value=null;
		}
				
	}
	}

	/// <summary>
	/// 点击装备弹出Tips界面
	/// </summary>
	/// <param name="obj">装备</param>
	private void OnclckTip(GameObject obj)
	{
		ToolImage attrImage = obj.GetComponent<ToolImage>();
		if (attrImage != null)
		{
			// An empty slot, whose Value is null, opens nothing; a filled one opens the detail
			// window as FASHIONT.
			if (attrImage.Value != null)
			{
				ItemDetailUtil.openDetail(PackConfig.cellClickType.FASHIONT,attrImage.Value as FashionVO);
			}
		}
	}

	public void Playeffe(){
		// Any running effect is destroyed first so only one plays at a time. DestroyEffect1 is
		// invoked by name one second later.
		if(m_Effect1!=null){GameObject.Destroy(m_Effect1.gameObject);}
		m_Effect1=UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_FQshengji", "effects/mainUI"),502,-311);
		base.Invoke ("DestroyEffect1",1);
	}
	public void DestroyEffect1(){
		if (m_Effect1!=null) {
			GameObject.Destroy (m_Effect1.gameObject);
			m_Effect1=null;
		}
	}
}

/// <summary>
/// 时装等级tips
/// </summary>
public class FashionLevelTip:Popup{

	//类型面板列表
	private Dictionary<string,object> config;
	private UIPanel m_panel;
	
	public float height=0;
	private int deapth=0;
	
	/// <summary>
	/// The panel depth sits one above the parent, and the children climb from there. For example,
	/// depthParent 5 gives panel 6, background 7, title bar 8 and labels 9. With isHaveEffect, the
	/// render queue starts at 3400+depthParent+10 (3415 here), and a 1136x640 collider catches
	/// touches behind the tip.
	/// </summary>
	public void initUI(string title="",string des="",int depthParent=0,bool isHaveEffect=false){
		m_panel=gameObject.AddComponent<UIPanel>();
		if(isHaveEffect){
			m_panel.renderQueue=UIPanel.RenderQueue.StartAt;
			m_panel.startingRenderQueue=3400+depthParent+10;
			gameObject.AddComponent<BoxCollider>().size=new Vector3(1136,640,0);
		}
		m_panel.depth=depthParent+1;
		UISprite bg=UICreate.createUISprite(gameObject,"tips");
		bg.pivot=UIWidget.Pivot.Top;
		bg.SetDimensions(312,346);
		bg.depth=depthParent+2;
		UISprite titleBg=UICreate.createUISprite(bg.gameObject,"tipsj",0,-27);
		titleBg.depth=depthParent+3;
		titleBg.SetDimensions(278,34);
		UILabel titleL=UICreate.createLabelType(
								  bg.gameObject,title, 107,0,-26,1,1,24);
		titleL.depth=depthParent+4;
		UILabel desL=UICreate.createLabelType(bg.gameObject,des,101,0,-26,1,1,20 );
		desL.pivot= UIWidget.Pivot.TopLeft;
		desL.spacingY=10;
		desL.transform.localPosition=new Vector3(-124,-57);
		desL.depth=depthParent+4;
	}
	public void closeUI(GameObject go){
		// Destroys the whole tip, so showing it again means creating a new one.
		Destroy(gameObject);
	}
}
