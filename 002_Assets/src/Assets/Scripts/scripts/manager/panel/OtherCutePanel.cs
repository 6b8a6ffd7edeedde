/*
 * Builds a panel that shows a pet and a mount: the pet's level, aptitude, growth, soul stars,
 * skills and attributes on the left, and the mount's grade name, shape name and eight stats on the
 * right, with a 3D model of each. Start builds every widget through createChildren, and init asks
 * for data by sending the "sOtherPetMountInfo" notification. Whichever of the two finishes last
 * fires the one request, coordinated through the iscreatedOver and isWaiting flags. setDataInfo
 * writes a Proto50100031 message and MountEvolutionConfig tables into the labels, then loads
 * models asynchronously; loadMountComplete may chain effect loads handled by loadEffectComplete.
 * destroy releases widgets, models and the resources loaded along the way.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;

/// <summary>
/// Implements ITabbed, so it can sit as a tab: isCreated, getTitle and getEnglishTitle supply the
/// tab contract, and init and destroy are the entry and exit points.
/// </summary>
public class OtherCutePanel:MonoBehaviour,ITabbed
{		
	/// <summary>
	/// Each list holds eight star sprites from createChildren, one row per soul type; setDataInfo
	/// shows entry i only while i is below that soul's count.
	/// </summary>
	private List<UISprite> skyStarList;
	private List<UISprite> landStarList;
	private List<UISprite> lifeStarList;

	/// <summary>
	/// These labels start hidden and are shown by setDataInfo only when the matching soul count is
	/// zero.
	/// </summary>
	private UILabel skySoulText;
	private UILabel landSoulText;
	private UILabel lifeSoulText;
	/// <summary>
	/// Always four cells, indexed 0 to 3; setDataInfo resets all four before filling them, so no
	/// skill from a previous message is left behind.
	/// </summary>
	private List<PetSkillCell> petskillList;

	//宠物相关
	//-----------------
	private UILabel aptitudeLab;//资质：
	private UILabel growUpLab;//成长:
	private UILabel lvlLab;//等级文本
	private UILabel petNameLab;//宠物名字
	//关于战斗力的UI
	private UILabel capabilitylab;//战斗力
	//关于宠物属性渲染文本
	private UILabel gongjiLab;
	private UILabel mingzhongLab;
	private UILabel baojiLab;
	private UILabel gongjiGrowAdd;
	private UILabel mingzhongGrowAdd;
	private UILabel baojiGrowAdd;
	private UILabel gongjiSoulAdd;
	private UILabel mingzhongSoulAdd;
	private UILabel baojiSoulAdd;
	
	//成长相关数据
	private string[] nameColor = new string[]{"[ffffff]",
		"[ffffff]",
		"[ffffff]",
		"[ffffff]",
		"[ffffff]",
		"[ff0000]"};
	/// <summary>
	/// Config tables read once near the end of createChildren. growUpData supplies the aptitude
	/// thresholds used for the name colour and the bonus per growth value, and petData maps a
	/// beast_sort to a modelID.
	/// </summary>
	private Dictionary<string,object>  growUpData;
	private Dictionary<string,object>  petSoulData;
	private Dictionary<string,object>  petData;
	private UILabel currentSkillLabel;
	/// <summary>
	/// Instances parented under this panel; each load callback destroys the previous instance
	/// before creating a new one, and destroy removes whatever is left.
	/// </summary>
	public GameObject petModel = null;
	public GameObject mountModel = null;
	/// <summary>
	/// effectGo holds the latest effect attached by loadEffectComplete; effectGo2 is set only for
	/// the "GUI_ZQ_xiong_EF02" effect, so the two effects loaded together for one mount shape don't
	/// share a field.
	/// </summary>
	private GameObject effectGo;
	private GameObject effectGo2;

	//坐骑相关
	//--------------------------
	private UILabel m_nameLab;//名字
	private UILabel m_lvlLab;//等级

	private UILabel m_speedLab;//速度
	private UILabel m_attackLab;//攻击
	private UILabel m_liftValueLab;//生命
	private UILabel m_defenseLab;//防御
	
	private UILabel m_critLab;//暴击
	private UILabel m_tenacityLab;//韧性
	private UILabel m_hitLab;//命中
	private UILabel m_dodgeLab;//闪避
	//--------------
	private Dictionary<string,object> m_mountData;

	/// <summary>
	/// content carries its own UIPanel for the labels, stars and skill cells, while imgConteng
	/// holds the background sprites, set at z 0.1 so it draws behind them.
	/// </summary>
	private GameObject content;
	private GameObject imgConteng;
	
	/// <summary>
	/// iscreatedOver becomes true at the end of createChildren; isWaiting records an init call that
	/// came before that; isHaveSend makes sure the request is sent at most once.
	/// </summary>
	private bool iscreatedOver = false;
	private bool isHaveSend = false;//已经发送了请求，协议相关
	private bool isWaiting = false;
	/// <summary>
	/// Names of the models now loaded or loading. setDataInfo compares against them to skip
	/// reloading the same model, and destroy uses them to release the model bundles.
	/// </summary>
	private string petModelName="";
	private string mountModelName="";
	//面板UI
	private UISprite Bg;
	private UISprite leftTitleBg;
	private UISprite petBg;
	private UISprite mountBg;
	private UISprite mountModelBg;
	private UISprite skillBg;
	private UIAtlasSimpleBg currentProperty;
	private UIAtlasSimpleBg soul;
	private UISprite petNameBg;
	private UIAtlasSimpleBg cellBg;
	private UILabel title;
	private UISprite petModelBg;
	private UISprite mountTitleBg;
	/// <summary>
	/// Static, so it is shared by every instance; Start replaces it with a new list. It collects
	/// the unique skill ids shown, so destroy can release each skill's effect resource.
	/// </summary>
	public static List<int> skillList=new List<int>();
	private UIAtlasSimpleBg leftFigure;
	private UIAtlasSimpleBg rightFigure;


	// Use this for initialization
	void Start () 
	{
		// The static list is renewed before the widgets are built, so ids from an earlier panel
		// don't carry over into this one's cleanup.
		skillList=new List<int>();
		gameObject.name="OtherCutePanel";
		createChildren();
		gameObject.transform.localPosition=new Vector3(101,-39,0);
	}


	/// <summary>
	/// Builds every widget in one pass and loads the config tables; all label and list fields used
	/// by setDataInfo are non-null only after this has run.
	/// </summary>
	protected void createChildren()
	{
		petModelName="";
		mountModelName="";
		content = UICreate.createGameObject (gameObject, 0, 0, 0);
		content.name = "content";
		content.AddComponent<UIPanel> ();
		content.transform.localPosition = new Vector3 (0, -30.3f, 0);
		// The content panel takes a fresh depth from PopupUtil so its labels draw above earlier
		// popups.
		content.GetComponent<UIPanel> ().depth = PopupUtil.getNewDepth ();

		imgConteng = UICreate.createGameObject (gameObject, 0, 0, 0);
		imgConteng.name = "imgConteng";
		imgConteng.transform.localPosition = new Vector3 (0, 0, 0.1f);
	
		UISprite titleBg = NGUITools.AddWidget<UISprite> (imgConteng); 
		titleBg.type = UIBasicSprite.Type.Sliced;
		titleBg.name = "titleSprite";
		titleBg.depth = 0;
		titleBg.atlas = MyUISettings.atlas;
		titleBg.spriteName = "window_title";
		titleBg.transform.localScale = new Vector3 (1, 1, 1);
		titleBg.transform.localPosition = new Vector3 (396, -4, 0);
		titleBg.SetDimensions (974, 50);

		UILabel title = UICreate.createLabel (content, "label", 0, 0, 100, 30, 20);
		title.fontSize = 30;
		title.text = LanUtil.getValue(110330);
		title.fontStyle = FontStyle.Bold;
		title.effectStyle = UILabel.Effect.None;
		title.pivot = UIWidget.Pivot.Center;
		title.transform.localPosition = new Vector3 (394, 24);

		title = UICreate.createColorLabel(imgConteng.gameObject, LanUtil.getValue(100387), 231, -62, 100, 30, 20);
		title.name = "title1";
		title.effectStyle = UILabel.Effect.Outline;
		title.depth = 10;
		title.fontSize = 22;

		title = UICreate.createColorLabel(imgConteng.gameObject, LanUtil.getValue(100388), 701, -62, 100, 30, 20);
		title.name = "title2";
		title.depth = 10;
		title.effectStyle = UILabel.Effect.Outline;
		title.fontSize = 22;
		
		// Bg is reassigned below, so after this method the field points at the second sprite,
		// "Bg2", not at the baseboard.
		Bg = UICreate.createUISprite (imgConteng.gameObject, "defaultBaseboard2", 398, -272, null, null);
		Bg.SetDimensions (940, 468);
		Bg.depth = 0;
		Bg.name = "Bg";
		
		Bg =UICreate.createUISprite (imgConteng.gameObject, "titleBg3", 265, -395, null, null);
		Bg.SetDimensions (305,30);
		Bg.depth = 2;
		Bg.name = "Bg2";

		leftTitleBg = UICreate.createUISprite (imgConteng.gameObject, "titleBg4",  259, -61, null, null);
		leftTitleBg.name = "leftTitleBg";
		leftTitleBg.SetDimensions (504,32);
		leftTitleBg.depth = 1;

		petBg = UICreate.createUISprite (imgConteng.gameObject, "defaultBaseboard1",71,-226 , null, null);	
		petBg.SetDimensions (234+40,234+50); 
		petBg.depth=1;
		petBg.name = "petBg";	 

		petModelBg = UICreate.createUISprite (imgConteng.gameObject, "petBg", 71, -286, null, null);
		petModelBg.SetDimensions(262,98);
		petModelBg.name = "petModelBg";
		petModelBg.depth = 2;

		mountBg = UICreate.createUISprite (imgConteng.gameObject, "defaultBaseboard1",  727, -232, null, null);
		mountBg.SetDimensions (272,282);
		mountBg.depth = 1;
		mountBg.name = "mountBg";

		// The three sprites below are children of mountBg, so their coordinates are relative to
		// mountBg's position (727, -232), not to the panel.
		mountModelBg = UICreate.createUISprite (mountBg.gameObject, "petBg",  0, -72, null, null);
		mountModelBg.name = "mountModelBg1";
		mountModelBg.SetDimensions (262,98);
		mountModelBg.depth = 2;

		mountTitleBg=UICreate.createUISprite (mountBg.gameObject, "titleBg4",  -6, 171, null, null);
		mountTitleBg.name = "mountModelBg2";
		mountTitleBg.SetDimensions (260,32);
		mountTitleBg.depth = 2;

		mountTitleBg=UICreate.createUISprite (mountBg.gameObject, "titleBg2",  -6, 114, null, null);
		mountTitleBg.name = "mountModelBg3";
		mountTitleBg.SetDimensions (205,32);
		mountTitleBg.depth = 2;

		//技能底板
		skillBg=UICreate.createUISprite (imgConteng.gameObject, "defaultBaseboard6",  259, -439, null, null);
		skillBg.SetDimensions (650,120);
		skillBg.depth = 1;
		skillBg.name = "skillBg";

		// Both figures are children of skillBg and sit at x -292 and 292, one on each side of the
		// 650-wide skill baseboard.
		leftFigure=UICreate.createUIAtlasSimpleBg(skillBg.gameObject, UrlManager.ModuleAtlasPath("pet","leftFigure"),-292, 0, 62,116, 0);
		leftFigure.name="leftFigure";
		leftFigure.depth=1;
		rightFigure=UICreate.createUIAtlasSimpleBg(skillBg.gameObject, UrlManager.ModuleAtlasPath("pet","rightFigure"), 292, 0, 62,116, 0);
		rightFigure.name="rightFigure";
		rightFigure.depth=1;

		UISprite rightBottomBg = UICreate.createUISprite (imgConteng, "defaultBaseboard6",	726, -439, null, null);
		rightBottomBg.name = "rightBottomBg";
		rightBottomBg.SetDimensions (272, 120);

		//文本
		//当前技能等级
		currentSkillLabel = UICreate.createColorLabel(skillBg.gameObject, LanUtil.getValue(100389), -38, 42, 100, 30, 20);
		currentSkillLabel.name = "currentSkillLabel";
		currentSkillLabel.depth=3;
		currentSkillLabel.fontSize = 22;
		currentSkillLabel.effectStyle = UILabel.Effect.Outline;

		petNameBg=UICreate.createUISprite (imgConteng.gameObject, "CheckBox_defaultImage",  398, -101, null, null);
		petNameBg.name = "petNameBg";
		petNameBg.SetDimensions (370,30);
		petNameBg.depth = 1;
		//属性底板
		currentProperty = UICreate.createUIAtlasSimpleBg(imgConteng.gameObject, UrlManager.ModuleAtlasPath("payPage","petProperty"),  401, -243, 375, 248, 0);
		currentProperty.setDepth (1);

		currentProperty.name = "currentProperty";

		//当前宠物单项属性
		UILabel shuxing =UICreate.createLabel(currentProperty.gameObject, LanUtil.getValue(110519), -39, 98, 100, 30, 20);
		shuxing.effectStyle = UILabel.Effect.None;
		shuxing.depth=2;
		aptitudeLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		aptitudeLab.transform.localPosition = new Vector3 (-50, -81, 0);
		aptitudeLab.depth = 2;
		aptitudeLab.name = "aptitudeLab";
		aptitudeLab.effectStyle = UILabel.Effect.None;
		growUpLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		growUpLab.name = "growUpLab";
		growUpLab.depth = 2;
		growUpLab.effectStyle = UILabel.Effect.None;
		growUpLab.transform.localPosition = new Vector3 (-50, -106, 0);
		lvlLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		lvlLab.name = "lblLab";
		lvlLab.fontSize = 30;
		lvlLab.effectStyle = UILabel.Effect.None;
		lvlLab.pivot = UIWidget.Pivot.Right;
		lvlLab.transform.localPosition = new Vector3 (195, -91);
		lvlLab.depth = 2;
		//战斗力
		capabilitylab = UICreate.createLabel(content, "0", 0, 0, 100, 30, 20);
		capabilitylab.name = "capabilitylab";
		capabilitylab.effectStyle = UILabel.Effect.None;
		capabilitylab.transform.localPosition = new Vector3 (20, -318, 0);
		//魂魄相关数据
		skySoulText = UICreate.createLabel(content, LanUtil.getValue(102801), 0, 0, 100, 30, 20);
		skySoulText.name = "skySoulText";
		skySoulText.effectStyle = UILabel.Effect.None;
		skySoulText.transform.localPosition = new Vector3 (369, -247, 0);
		
		landSoulText = UICreate.createLabel(content, LanUtil.getValue(102801), 0, 0, 100, 30, 20);
		landSoulText.transform.localPosition = new Vector3 (369, -278, 0);
		landSoulText.name = "landSoulText";
		landSoulText.effectStyle = UILabel.Effect.None;
		
		lifeSoulText = UICreate.createLabel(content, LanUtil.getValue(102801), 0, 0, 100, 30, 20);
		lifeSoulText.transform.localPosition = new Vector3 (369, -311, 0);
		lifeSoulText.name = "lifeSoulText";
		lifeSoulText.effectStyle = UILabel.Effect.None;

		// The soul texts start hidden; setDataInfo shows them only for a soul whose count is zero.
		skySoulText.gameObject.SetActive (false);
		landSoulText.gameObject.SetActive (false);
		lifeSoulText.gameObject.SetActive (false);

		//宠物名字
		petNameLab = UICreate.createLabel(content, LanUtil.getValue(102801), 0, 0, 100, 30, 20);
		petNameLab.name = "petNameLab";
		petNameLab.pivot = UIWidget.Pivot.Center;
		petNameLab.transform.localPosition = new Vector3 (390, -72, 0);
		//一级属性
		//攻击
		gongjiLab = UICreate.createLabel(content, "0", 0, 0, 100, 30, 20);
		gongjiLab.name = "gongjiLab";
		gongjiLab.effectStyle = UILabel.Effect.None;
		gongjiLab.pivot = UIWidget.Pivot.Right;
		gongjiLab.transform.localPosition = new Vector3 (401, -151, 0);
		gongjiLab.depth = 2;
		//命中
		mingzhongLab = UICreate.createLabel(content, "0", 0, 0, 100, 30, 20);
		mingzhongLab.name = "mingzhongLab";
		mingzhongLab.effectStyle = UILabel.Effect.None;
		mingzhongLab.pivot = UIWidget.Pivot.Right;
		mingzhongLab.transform.localPosition = new Vector3 (401, -182, 0);
		mingzhongLab.depth = 2;
		//暴击
		baojiLab = UICreate.createLabel(content, "0", 0, 0, 100, 30, 20);
		baojiLab.name = "baojiLab";
		baojiLab.effectStyle = UILabel.Effect.None;
		baojiLab.pivot = UIWidget.Pivot.Right;
		baojiLab.transform.localPosition = new Vector3 (401, -216, 0);
		baojiLab.depth = 2;
		//成长加成属性
		//攻击
		gongjiGrowAdd = UICreate.createLabel(content, "+0", 0, 0, 100, 30, 20);
		gongjiGrowAdd.name = "gongjiGrowAdd";
		gongjiGrowAdd.effectStyle = UILabel.Effect.None;
		gongjiGrowAdd.transform.localPosition = new Vector3 (450, -149, 0);
		gongjiGrowAdd.pivot = UIWidget.Pivot.Right;
		gongjiGrowAdd.depth = 2;
		//命中
		mingzhongGrowAdd = UICreate.createLabel(content, "+0", 0, 0, 100, 30, 20);
		mingzhongGrowAdd.name = "mingzhongGrowAdd";
		mingzhongGrowAdd.effectStyle = UILabel.Effect.None;
		mingzhongGrowAdd.transform.localPosition = new Vector3 (450, -182, 0);
		mingzhongGrowAdd.pivot = UIWidget.Pivot.Right;
		mingzhongGrowAdd.depth = 2;
		//暴击
		baojiGrowAdd = UICreate.createLabel(content, "+0", 0, 0, 100, 30, 20);
		baojiGrowAdd.name = "baojiGrowAdd";
		baojiGrowAdd.effectStyle = UILabel.Effect.None;
		baojiGrowAdd.transform.localPosition = new Vector3 (450, -216, 0);
		baojiGrowAdd.pivot = UIWidget.Pivot.Right;
		baojiGrowAdd.depth = 2;
		//魂魄加成属性
		
		//攻击
		gongjiSoulAdd = UICreate.createLabel(content, "+0", 0, 0, 100, 30, 20);
		gongjiSoulAdd.name = "gongjiSoulAdd";
		gongjiSoulAdd.effectStyle = UILabel.Effect.None;
		gongjiSoulAdd.transform.localPosition = new Vector3 (530, -149, 0);
		gongjiSoulAdd.pivot = UIWidget.Pivot.Right;
		gongjiSoulAdd.depth = 2;
		//命中
		mingzhongSoulAdd = UICreate.createLabel(content, "+0", 0, 0, 100, 30, 20);
		mingzhongSoulAdd.name = "mingzhongSoulAdd";
		mingzhongSoulAdd.effectStyle = UILabel.Effect.None;
		mingzhongSoulAdd.transform.localPosition = new Vector3 (530, -182, 0);
		mingzhongSoulAdd.pivot = UIWidget.Pivot.Right;
		mingzhongSoulAdd.depth = 2;
		//暴击
		baojiSoulAdd = UICreate.createLabel(content, "+0", 0, 0, 100, 30, 20);
		baojiSoulAdd.name = "baojiSoulAdd";
		baojiSoulAdd.effectStyle = UILabel.Effect.None;
		baojiSoulAdd.transform.localPosition = new Vector3 (530, -216, 0);
		baojiSoulAdd.pivot = UIWidget.Pivot.Right;
		baojiSoulAdd.depth = 2;


		skyStarList = new List<UISprite> ();
		landStarList = new List<UISprite> ();
		lifeStarList = new List<UISprite> ();
		petskillList = new List<PetSkillCell> ();

		//魂魄添加
		for (int i=0;i<24;i++) {
			UISlicedSprite skyStar =  NGUITools.AddWidget<UISlicedSprite> (content);		
			skyStar.depth=2;
			skyStar.pivot = UIWidget.Pivot.TopLeft;
			skyStar.name = LanUtil.StringProfile(new string[]{"Tempfeather" + i.ToString()});
			skyStar.atlas = MyUISettings.atlas;
			skyStar.spriteName = "iconb_star";
			skyStar.MakePixelPerfect ();

			if(i<8){
				skyStar.transform.localPosition=new Vector3(29*i+338,-229,-0.01f);
				skyStarList.Add (skyStar);
			}
			if(i>=8 && i<16){
				skyStar.transform.localPosition=new Vector3(29*(i-8)+338,-261,-0.01f);
				landStarList.Add(skyStar);
			}
			if(i>=16){
				skyStar.transform.localPosition=new Vector3(29*(i-16)+338,-293,-0.01f);
				lifeStarList.Add(skyStar);
			}
		}

		// Four skill cells spaced 128.67 apart, giving x of about 71, 199.67, 328.34 and 457.01.
		for (int i = 0; i < 4; i++) {
			GameObject petSkillCellObj =UICreate.createGameObject(content, 0, 0, 0);
			PetSkillCell cell = petSkillCellObj.AddComponent<PetSkillCell> ();
			cell.currentIndex = i;
			petSkillCellObj.transform.localPosition = new Vector3 (71 + i * 128.67f, -422, -1.9f);
			petskillList.Add (cell);
		}

		growUpData = MountEvolutionConfig.getGrowUpConfig ();
		petSoulData = MountEvolutionConfig.getSoulConfig ();
		petData = MountEvolutionConfig.getPetConfig ();

		#region 坐骑
		m_lvlLab = UICreate.createLabel(content, "", 736, -89, 100, 30, 20);
		m_lvlLab.name = "m_lvlLab";
		m_lvlLab.effectStyle = UILabel.Effect.None;

		m_nameLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		m_nameLab.name = "m_nameLab";
		m_nameLab.effectStyle = UILabel.Effect.None;
		m_nameLab.pivot = UIWidget.Pivot.Center;
		m_nameLab.transform.localPosition = new Vector3 (685, -90, 0);

		m_speedLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);//速度
		m_speedLab.name = "m_speedLab";
		m_speedLab.effectStyle = UILabel.Effect.None;
		m_speedLab.transform.localPosition = new Vector3 (596, -366, 0);

		m_liftValueLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);//生命
		m_liftValueLab.name = "m_liftValueLab";
		m_liftValueLab.effectStyle = UILabel.Effect.None;
		m_liftValueLab.transform.localPosition = new Vector3 (596, -396, 0);

		m_attackLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);//攻击
		m_attackLab.name = "m_attackLab";
		m_attackLab.effectStyle = UILabel.Effect.None;
		m_attackLab.transform.localPosition = new Vector3 (596, -424, 0);




		m_defenseLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);//防御
		m_defenseLab.name = "m_defenseLab";
		m_defenseLab.effectStyle = UILabel.Effect.None;
		m_defenseLab.transform.localPosition =  new Vector3 (596, -453, 0);

		//第二列
		m_critLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);//暴击
		m_critLab.name = "m_critLab";
		m_critLab.effectStyle = UILabel.Effect.None;
		m_critLab.transform.localPosition = new Vector3 (739, -366, 0);

		m_tenacityLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);//韧性
		m_tenacityLab.name = "m_tenacityLab";
		m_tenacityLab.effectStyle = UILabel.Effect.None;
		m_tenacityLab.transform.localPosition = new Vector3 (739, -396, 0);

		m_hitLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);//命中
		m_hitLab.name = "m_hitLab";
		m_hitLab.effectStyle = UILabel.Effect.None;
		m_hitLab.transform.localPosition = new Vector3 (739, -424, 0);


		m_dodgeLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);//闪避
		m_dodgeLab.name = "m_dodgeLab";
		m_dodgeLab.effectStyle = UILabel.Effect.None;
		m_dodgeLab.transform.localPosition = new Vector3 (739, -453, 0);

		// The mount table is keyed by both grade and shape, as setDataInfo reads it with
		// mount_grade and with mount_shape.
		m_mountData = MountEvolutionConfig.getConfig ();
		#endregion
		// The flag is set before the isWaiting check, so that if init came first the deferred
		// request is sent now, and a later init sends directly.
		iscreatedOver=true;
		if(isWaiting==true)
		{
			isWaiting=false;
			sendMsg();
		}
	}
	/// <summary>
	/// Safe to call before Start has finished: if the widgets aren't built yet, the request is
	/// deferred and sent by createChildren.
	/// </summary>
	public void init()
	{
		if(iscreatedOver==true)
		{
			sendMsg();
		}
		else{
			isWaiting=true;
		}
	}
	//发协议
	private void sendMsg()
	{
		// Only the first call sends the notification; isHaveSend is never cleared in this class,
		// so later calls return at once.
		if(isHaveSend==true)
		{
			return;
		}
		isHaveSend=true;
		AppFacade.getInstance().SendNotification("sOtherPetMountInfo");
	}
	/// <summary>
	/// Releases star sprites, skill cells and models, cleans the atlas backgrounds, then removes
	/// the loaded resources: the pet and payPage atlases, every skill effect in skillList and both
	/// model bundles.
	/// </summary>
	public void destroy()//清理面板上的内容
	{
		Bg = null;
		skillBg = null;
		petNameBg = null;
		DestoryUtil.disposeUISprite (skyStarList);
		skyStarList=null;
		
		DestoryUtil.disposeUISprite (landStarList);
		landStarList=null;

		DestoryUtil.disposeUISprite (lifeStarList);
		lifeStarList=null;
		
		DestoryUtil.disposePetSkillCell (petskillList);
		petskillList=null;
		
		if (petModel != null) {
			UnityEngine.Object.Destroy(petModel.gameObject);
			petModel = null;
		}
		
		if (mountModel != null) {
			UnityEngine.Object.Destroy(mountModel.gameObject);
			mountModel = null;
		}
		
		if (petBg != null) {
			petBg = null;
		}
		
		if (mountModelBg != null) {
			mountModelBg = null;
		}
		if (currentProperty != null) {
			currentProperty.Clean ();
			currentProperty = null;
		}
		if (leftFigure != null) {
			leftFigure.Clean ();
			leftFigure = null;
		}
		if (rightFigure != null) {
			rightFigure.Clean ();
			rightFigure = null;
		}

		if (soul != null) {
			soul.Clean ();
			soul = null;
		}
		if (cellBg != null) {
			cellBg.Clean ();
			cellBg = null;
		}

		LoadManager.getInstance().removeResource(UrlManager.ModelPath("pet", "uiatlas"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("payPage", "uiatlas"));

		// Each id added to skillList by setDataInfo maps to an "effects/petMount" resource,
		// released here before the list is cleared.
		int i=0;
		int skillCount=skillList.Count;
		for (i=0; i<skillCount; i++) {
			LoadManager.getInstance().removeResource(UrlManager.ModelPath(skillList[i].ToString(), "effects/petMount"));
		}
		skillList.Clear();
		LoadManager.getInstance().removeResource (UrlManager.ModelPath (mountModelName, "mounts"));
		LoadManager.getInstance().removeResource (UrlManager.ModelPath (petModelName, "mounts"));
	}
	/// <summary>
	/// Left empty; all cleanup happens in destroy.
	/// </summary>
	public void dispose()
	{
		
	}
	/// <summary>
	/// Needs createChildren to have run, as every label, star list and skill cell is used directly.
	/// It fills the pet section from the message and growUpData, the mount section from
	/// m_mountData, then loads models only when they differ from the ones already loaded.
	/// </summary>
	public void setDataInfo(Proto50100031 info)
	{
		#region 宠物
		aptitudeLab.text = LanUtil.getValue(100390)+ info.ability;
		growUpLab.text = LanUtil.getValue(100391) + info.growth;
		lvlLab.text = info.beast_level + LanUtil.getValue(100660);

		capabilitylab.text = LanUtil.getValue(100392) + info.beast_force;

		// The name colour is picked by scanning aptitude thresholds from the highest index down to
		// 1, taking the first one the ability reaches. For example, with four entries, an ability
		// that meets "aptitude.2" but not "aptitude.3" gets nameColor[2]. If it reaches none, the
		// loop ends without setting the name at all.
		int aptitudeCount=(JsonUtil.getMiniObject(growUpData,"aptitude") as List<object>).Count;
		for(int i=aptitudeCount-1;i>0;i--)
		{
			if(info.ability>=JsonUtil.getInt(growUpData,"aptitude."+i))
			{
				petNameLab.text = nameColor[i] + info.beast_name;
				break;
			}
		}
		// All four cells get the beast level and are reset first, so cells beyond skill_set.Count
		// show the empty state.
		for (int i = 0; i < 4; i++) {
			petskillList[i].beastLvl = info.beast_level;
			petskillList[i].resetData("hangBtnNormal");
		}
		// At most four skills are shown even if skill_set holds more; each skill id is added to
		// skillList only once.
		for (int i = 0; i < info.skill_set.Count && i<4; i++) {
			petskillList[i].setData (info.skill_set[i]);
			if(skillList.IndexOf(info.skill_set[i].skill_id)==-1)
			{
				skillList.Add(info.skill_set[i].skill_id);
			}
		}
		string starStr = "iconb_star";
		// Visibility carries the count: a star is shown only if its index is below that soul's
		// count. For example, sky_soul = 3 shows sky stars 0, 1 and 2 and hides 3–7; a count of 8
		// or more shows all eight.
		for(int i=0;i<8;i++)
		{
			if (i < info.sky_soul%8) {
				skyStarList[i].spriteName = starStr;
			} else {
				skyStarList[i].spriteName = starStr;
			}
			if (i < info.earth_soul%8) {
				landStarList[i].spriteName = starStr;
			} else {
				landStarList[i].spriteName = starStr;
			}
			if (i < info.life_soul%8) {
				lifeStarList[i].spriteName = starStr;
			} else {
				lifeStarList[i].spriteName = starStr;
			}
			skyStarList[i].gameObject.SetActive(true);
			landStarList[i].gameObject.SetActive(true);
			lifeStarList[i].gameObject.SetActive(true);
			if (!(i < info.sky_soul)) {
				skyStarList[i].gameObject.SetActive(false);
			}
			if (!(i < info.earth_soul)) {
				landStarList[i].gameObject.SetActive(false);
			}
			if (!(i < info.life_soul)) {
				lifeStarList[i].gameObject.SetActive(false);
			}
		}

		// The soul text is shown only when its soul count is zero.
		skySoulText.gameObject.SetActive (info.sky_soul > 0 ? false : true);
		landSoulText.gameObject.SetActive (info.earth_soul > 0 ? false : true);
		lifeSoulText.gameObject.SetActive (info.life_soul > 0 ? false : true);

		gongjiLab.text = info.attack.ToString();
		mingzhongLab.text = info.hit.ToString();
		baojiLab.text = info.crit.ToString();


		// The growth bonus is read by key, growth value then property index. For example, growth 5
		// reads "5.property.0", "5.property.1" and "5.property.2" for attack, hit and crit.
		gongjiGrowAdd.text = JsonUtil.getInt(growUpData, (info.growth+".property.0")).ToString();
		mingzhongGrowAdd.text = JsonUtil.getInt(growUpData, (info.growth+".property.1")).ToString();
		baojiGrowAdd.text = JsonUtil.getInt(growUpData, (info.growth+".property.2")).ToString();

		// The soul bonus columns take sky_value for attack, life_value for hit and earth_value for
		// crit.
		gongjiSoulAdd.text = (info.sky_value).ToString();
		mingzhongSoulAdd.text = (info.life_value).ToString();
		baojiSoulAdd.text = (info.earth_value).ToString();

		#endregion

		#region 坐骑
		// The grade entry gives the grade name and the currentProperty list; the shape name is
		// read separately as "<mount_shape>.name". A missing name shows as an empty string.
		System.Collections.Generic.Dictionary<string, object> _mountInfoDic= JsonUtil.getMiniObject(m_mountData,info.mount_grade.ToString()) as System.Collections.Generic.Dictionary<string, object>;
		
		m_lvlLab.text = JsonUtil.getString(_mountInfoDic, "name") ?? "";//等级名字如 虎豹骑
		m_nameLab.text = JsonUtil.getString(m_mountData, (info.mount_shape).ToString() + ".name") ?? "";//坐骑的默认名字如 赤焰骑

		// p must hold at least eight entries, read in order as speed, life, attack, defence, crit,
		// tenacity, hit and dodge; only speed gets a "%" suffix.
		List<object> p = _mountInfoDic["currentProperty"] as List<object>;

		m_speedLab.text= LanUtil.getValue(104901)+ p[0] + "%";//速度
		m_liftValueLab.text = LanUtil.getValue(104902) + p[1];//生命
		m_attackLab.text = LanUtil.getValue(104903) + p[2];//攻击
		m_defenseLab.text = LanUtil.getValue(104904) + p[3];//防御
		
		m_critLab.text=LanUtil.getValue(104905) + p[4];//暴击
		m_tenacityLab.text = LanUtil.getValue(104906) + p[5];//韧性
		m_hitLab.text = LanUtil.getValue(104907) + p[6];//命中
		m_dodgeLab.text = LanUtil.getValue(104908) + p[7];//闪避

		//--------------------------宠物和坐骑------------------
		if(petModelName==JsonUtil.getString(petData,(info.beast_sort).ToString()+".modelID"))
		{
			petModel.GetComponent<Animator>().SetInteger("action" , 0);
		}else
		{
			petModelName= JsonUtil.getString(petData,(info.beast_sort).ToString()+".modelID");
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(petModelName, "mounts"), loadPetComplete, null, null, null, 2);

		}

		// The mount model is keyed by mount_shape itself, so the same shape reuses the loaded
		// model and only resets its animation.
		if(mountModelName==info.mount_shape.ToString())
		{
			mountModel.GetComponent<Animator>().SetInteger("action" , 0);
		}else{
			mountModelName=info.mount_shape.ToString();
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(mountModelName, "mounts"), loadMountComplete, null, null, null, 2);
		}
		#endregion
	}


	/// <summary>
	/// Load callback for the pet bundle. It replaces any earlier pet model, creates the asset named
	/// petModelName, places it under the panel at (69, -315, -100) facing 130 degrees, then removes
	/// the bundle resource now that the instance exists.
	/// </summary>
	private void loadPetComplete(LoadParam param)
	{
		if (petModel != null) {
			GameObject.Destroy(petModel);
		}
		// The instance is created at the panel's position, but it is then reparented and its local
		// position set, so only the values below decide where it ends up.
		petModel = GameObject.Instantiate(param.assetbundle.Load(petModelName, typeof(GameObject)), transform.localPosition, Quaternion.identity) as GameObject;
		petModel.transform.parent=gameObject.transform;
		petModel.transform.localScale = new Vector3 (1, 1, 1);
		petModel.transform.localPosition = new Vector3 (69, -315, -100);
		petModel.transform.eulerAngles = new Vector3(0, 130, 0);

		LoadManager.getInstance().removeResource(param.url);
	}
	
	/// <summary>
	/// Load callback for the mount bundle, placed like the pet at (727, -326, -500) and facing -150
	/// degrees. After creation it starts effect loads for certain shapes, so the effects arrive
	/// after mountModel exists.
	/// </summary>
	public void loadMountComplete(LoadParam param)
	{
		if (mountModel != null) {
			GameObject.Destroy(mountModel);
		}
		mountModel = GameObject.Instantiate(param.assetbundle.Load(mountModelName, typeof(GameObject)), transform.localPosition, Quaternion.identity)as GameObject;

		mountModel.transform.parent=gameObject.transform;
		mountModel.transform.localScale = new Vector3 (1, 1, 1);
		mountModel.transform.localPosition = new Vector3 (727, -326, -500);
		mountModel.transform.eulerAngles = new Vector3(0, -150, 0);
		
		LoadManager.getInstance().removeResource(param.url);


		// Only three shapes get effects: "600000001" and "600000002" load one each, and
		// "600000003" loads two. The effect name is passed as the custom parameter, so
		// loadEffectComplete can tell them apart.
		if(mountModelName == "600000001")
		{
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_ZQ_xiongMao_EF01", "mounts/effects"), loadEffectComplete, "GUI_ZQ_xiongMao_EF01", null, null, 2);
		}else if(mountModelName == "600000002")
		{
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_ZQ_yang_EF02", "mounts/effects"), loadEffectComplete, "GUI_ZQ_yang_EF02", null, null, 2);
		}else if(mountModelName == "600000003") {
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_ZQ_xiong_EF01", "mounts/effects"), loadEffectComplete, "GUI_ZQ_xiong_EF01", null, null, 2);	
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_ZQ_xiong_EF02", "mounts/effects"), loadEffectComplete, "GUI_ZQ_xiong_EF02", null, null, 2);
		}
	}

	/// <summary>
	/// Chooses by the custom parameter which effect to create and where to attach it on mountModel:
	/// the head bone, the model root, or "mount_point001". The effect is attached only if both the
	/// model and the target transform are found.
	/// </summary>
	private void loadEffectComplete(LoadParam param)
	{
		string path;
		Transform tans;
		if(param.customParam == "GUI_ZQ_yang_EF02")
		{

			path = "root_renwu/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head";
			effectGo = GameObject.Instantiate(param.assetbundle.Load("GUI_ZQ_yang_EF02", typeof(GameObject)))as GameObject;
			if(mountModel != null && effectGo != null)
			{
				tans = mountModel.transform.Find(path);
				
				if(tans != null)
				{
					effectGo.transform.parent = tans;
					effectGo.transform.localScale = Vector3.one;
					effectGo.transform.localPosition = Vector3.zero;
					effectGo.transform.localRotation = new Quaternion(0,0,0,0);
					// Each attached effect gets a ParticleScaler of 0.003125 and has its shaders
					// reset through EffectUtil, the same in all four branches.
					effectGo.AddComponent<ParticleScaler>().particleScale = 0.003125f;
					
					EffectUtil.resetShader(effectGo.transform, false, true);
				}
			}

		}else if(param.customParam == "GUI_ZQ_xiongMao_EF01"){
			
			effectGo = GameObject.Instantiate(param.assetbundle.Load("GUI_ZQ_xiongMao_EF01", typeof(GameObject)))as GameObject;
			if(mountModel != null && effectGo != null)
			{
				//创建到自己身上
				tans = mountModel.transform;
				
				if(tans != null)
				{
					effectGo.transform.parent = tans;
					effectGo.transform.localScale = Vector3.one;
					effectGo.transform.localPosition = Vector3.zero;
					effectGo.transform.localRotation = new Quaternion(0,0,0,0);
					effectGo.AddComponent<ParticleScaler>().particleScale = 0.003125f;
					
					EffectUtil.resetShader(effectGo.transform, false, true);
				}
			}
			
		}else if(param.customParam == "GUI_ZQ_xiong_EF01"){
			//加载到脑袋
			path = "root_renwu/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head";
			effectGo = GameObject.Instantiate(param.assetbundle.Load("GUI_ZQ_xiong_EF01", typeof(GameObject)))as GameObject;
			if(mountModel != null && effectGo != null)
			{
				tans = mountModel.transform.Find(path);
				
				if(tans != null)
				{
					effectGo.transform.parent = tans;
					effectGo.transform.localScale = Vector3.one;
					effectGo.transform.localPosition = Vector3.zero;
					effectGo.transform.localRotation = new Quaternion(0,0,0,0);
					effectGo.AddComponent<ParticleScaler>().particleScale = 0.003125f;
					
					EffectUtil.resetShader(effectGo.transform, false, true);
				}
			}

		}
		else if(param.customParam == "GUI_ZQ_xiong_EF02")
		{
			//这个模型的挂载点不能加载到脑袋里，不然效果会放大6倍。。。
			path = "root_renwu/mount_point001";
			// Stored in effectGo2 rather than effectGo, because this effect loads together with
			// "GUI_ZQ_xiong_EF01" for the same mount shape.
			effectGo2 = GameObject.Instantiate(param.assetbundle.Load("GUI_ZQ_xiong_EF02", typeof(GameObject)))as GameObject;
			
			if(mountModel != null && effectGo2 != null)
			{
				tans = mountModel.transform.Find(path);
				
				if(tans != null)
				{
					effectGo2.transform.parent = tans;
					effectGo2.transform.localScale = Vector3.one;
					effectGo2.transform.localPosition = Vector3.zero;
					effectGo2.transform.localRotation = new Quaternion(0,0,0,0);
					effectGo2.AddComponent<ParticleScaler>().particleScale = 0.003125f;
					
					EffectUtil.resetShader(effectGo2.transform, false, true);
				}
			}

		}
	}

	/// <summary>
	/// Always reports true, whether createChildren has run or not.
	/// </summary>
	public bool isCreated()
	{
		return true;
	}
	public string getTitle()
	{
		return LanUtil.getValue(100904);
	}
	/// <summary>
	/// Fixed key matching the name Start gives the game object.
	/// </summary>
	public string getEnglishTitle()
	{
		return "OtherCutePanel";
	}
}
