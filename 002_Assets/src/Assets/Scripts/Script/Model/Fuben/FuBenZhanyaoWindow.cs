/*
 * Shows one zhanyao chapter as eight level stations on a map, with a route image, chapter arrows,
 * a mop-up button and four star chests. OnStart builds the widgets, registers a mediator and asks
 * for the chapter. Replies come back through the mediator as showChapter, setData and awardInfo,
 * and each reply sends the next request: sFubenChapter, then sFubenZhanyao, then sZhayaoAwardInfo.
 * The stations in stationList are reused across chapters and share one selection marker. destroy
 * releases the images it created and removes the mediator.
 */
using UnityEngine;
using System.Collections.Generic;
using Proto;
using System;
using AssemblyCSharp;
namespace AssemblyCSharp
{
public class FuBenZhanyaoWindow : Window 
{
	/// <summary>
	/// 1-based chapter from the last rendered setData. It indexes title, routePoints and
	/// positionPoints at currChapter-1, so only 1 to 5 fit those arrays.
	/// </summary>
	private int currChapter;
	/// <summary>
	/// Localization keys, one per chapter, shown in lblTitle.
	/// </summary>
	private int[] title = {108018,108019,108020,108021,108022};
	/// <summary>
	/// After initUI this holds the total-star label; the chest loop reuses the variable for each
	/// chest's label first.
	/// </summary>
	private UILabel lblOwnStar;
	private UILabel lblTitle;
	private UIAtlasSimpleBg winBg;
	private UIAtlasSimpleBg route;
	private CustomInlayButton leftArrow;
	private CustomInlayButton rightArrow;
	private Button btnMopUp;
	private GameObject pregressGroup;
	private List<ProtoScriptChapter> levelDataList;
    private static Dictionary<string, object> _configData;
	private List<CustomInlayButton> chestList=new List<CustomInlayButton>();
	private List<UIAtlasSimpleBg> otherPicList = new List<UIAtlasSimpleBg>();
	private List<Level> stationList = new List<Level> ();
	private List<UIEffect> effectList = new List<UIEffect> ();

	/// <summary>
	/// firstShow and adjust drive the one-time chapter redirect in setData: firstShow allows the
	/// step back at most once, and adjust marks that a step forward may follow.
	/// </summary>
	private bool firstShow = true;
	private bool adjust = false;

	/// <summary>
	/// One route image position per chapter.
	/// </summary>
	private int[,] routePoints = new int[5,2]{
		{523,-323},
		{545,-297},
		{435,-297},
		{517,-292},
		{516,-282}
	};
	/// <summary>
	/// Indexed [chapter-1, level slot, x or y]: five chapters with eight station positions each.
	/// </summary>
	private int[,,] positionPoints = new int[5,8,2]{
		{{229, -146}, {320, -255}, {167, -374}, {402, -376}, {575, -314},{586,-192},{781,-147},{863,-277}},
		{{206, -105}, {266, -340}, {402, -204}, {524, -262}, {453, -364},{708,-353},{841,-250},{752,-124}},
		{{159, -157}, {243, -330}, {333, -207}, {418, -395}, {625, -367},{730,-294},{627,-187},{773,-131}},
		{{207, -187}, {272, -401}, {408, -365}, {396, -234}, {545, -236},{667,-364},{841,-272},{685,-93}},
		{{245, -134}, {329, -252}, {178, -330}, {518, -396}, {617, -228},{719,-110},{844,-216},{826,-362}}
				
	};
	/// <summary>
	/// Station sprite number for each level slot; slot 0 draws station5. Level.setData also uses it
	/// for the position tweaks for 3 and 8.
	/// </summary>
	private int[]indexArr=new int[8]{5,2,4,1,3,7,8,6};

	/// <summary>
	/// Loaded on first use and cached in a static field shared by every window. It is keyed by
	/// chapter number as a string, and each entry is a list of level dictionaries read by
	/// showDetail.
	/// </summary>
	public static Dictionary<string, object> configData
    {
        get
        {
            if (_configData == null)
            {
                _configData = ConfigManager.getInstance().getMiniJson("zhanyao_fuben") as Dictionary<string, object>;
            }
            return _configData;
        }
    }

	/// <summary>
	/// initUI must run before the mediator is registered because the notification handlers write to
	/// the widgets; sending sFubenChapter starts the request chain.
	/// </summary>
	protected override void OnStart ()
	{
		base.OnStart ();
		abu.gameObject.SetActive(false);
		setSize(1000, 570);
		initUI ();
		AppFacade.getInstance ().RegisterMediator (new FuBenZhanyaoMediator (this));
		AppFacade.getInstance ().SendNotification ("sFubenChapter");
	}

	private void initUI(){
		lblTitle = UICreate.createLabel (content, LanUtil.getValue (title[0]), 0, 0, 100, 30, 20);
		lblTitle.name = "titleLabel";
		lblTitle.spacingX = 10;
		lblTitle.fontSize = 30;
		lblTitle.fontStyle = FontStyle.Bold;
		lblTitle.pivot = UIWidget.Pivot.Center;
		lblTitle.transform.localPosition = new Vector3 (497,-17);
		lblTitle.depth = 2;

		// Parented to the window's parent rather than content, so destroy cleans it explicitly.
		winBg=UICreate.createUIAtlasSimpleBg(this.transform.parent.gameObject,UrlManager.ModuleAtlasPath("FengMoLu","map"),34,-3,1,1,0);
		winBg.depth = -1;

		leftArrow = UICreate.createCustomInlayButton (content, "leftArrow", "leftArrow_nomal", "leftArrow_nomal", "", 56, -247, OnLeftClick, "achievement",false);
		leftArrow.setDepth (2);
		leftArrow.setSize (34,56);
		rightArrow = UICreate.createCustomInlayButton (content, "rightArrow", "rightArrow_nomal", "rightArrow_nomal", "", 955, -247, OnRightClick, "achievement",false);
		rightArrow.setDepth (2);
		rightArrow.setSize (33,56);

		btnMopUp=UICreate.createButton(content,LanUtil.getValue(108024),100,-500,103,50,28);
		btnMopUp.onClick=mopUp;

		// Creates four chests named "1" to "4", the names chestClick parses. Their labels read 12,
		// 16, 20 and 24 plus a localized suffix, the same thresholds awardInfo computes. The break
		// at i==3 places only three arrow images between the four chests.
		for (int i = 0; i < 4; i++) {
			CustomInlayButton chest=UICreate.createCustomInlayButton (content, (i+1).ToString(), "chest_close", "chest_close", "chest_close", 659+92*(i), -492, chestClick, "FengMoLu",false);
			chestList.Add(chest);
			lblOwnStar=UICreate.createLabel(chest.gameObject,(12+i*4)+LanUtil.getValue(110307),0,0,100,30,20);
			lblOwnStar.pivot = UIWidget.Pivot.Center;
			lblOwnStar.font = MyUISettings.font;
			lblOwnStar.fontSize = 20;
			lblOwnStar.transform.localPosition = new Vector3(0, -30f);
			lblOwnStar.applyGradient = true;
			lblOwnStar.gradientBottom = new Color32(255, 205, 77, 255);
			lblOwnStar.effectStyle = UILabel.Effect.Outline;
			lblOwnStar.effectColor = Color.black;
			lblOwnStar.name="lblOwnStar";
			if(i==3){
				break;
			}
			UIAtlasSimpleBg otherPic=UICreate.createUIAtlasSimpleBg(content,UrlManager.ModuleAtlasPath("FengMoLu","yellow_arrow"),703+92*(i),-493,1,1,0);
			otherPicList.Add (otherPic);
		}

		// Total-star label, starting at 0 and updated by awardInfo.
		lblOwnStar=UICreate.createLabel(content,string.Format(LanUtil.getValue(108023), 0),0,0,100,30,20);
		lblOwnStar.pivot = UIWidget.Pivot.Center;
		lblOwnStar.font = MyUISettings.font;
		lblOwnStar.fontSize = 24;
		lblOwnStar.transform.localPosition = new Vector3(535, -516f);
		lblOwnStar.applyGradient = true;
		lblOwnStar.gradientBottom = new Color32(255, 205, 77, 255);
		lblOwnStar.effectStyle = UILabel.Effect.Outline;
		lblOwnStar.effectColor = Color.black;
		lblOwnStar.name = "lblOwnStar";

		// The eight stations are created once here and positioned and named in setData.
		for (int i = 0; i<8;i++) {
			Level level = UICreate.create<Level>(content, 0, 0, 0);
			level.onClick += showDetail;
			stationList.Add(level);
		}
	}

	private void mopUp(GameObject go){
		if (VipInfoVO.getInstance().vipLevel >= 1045 || VipInfoVO.getInstance().vipLevel >= 101) {
			AppFacade.getInstance().SendNotification("sFubenTime", 20300);
		} else {
			OperateAlert.getInstance().show(LanUtil.getValue(108035));
		}
	}
	/// <summary>
	/// Finds the clicked station by the name setData gave it and falls back to slot 0 when none
	/// matches. It needs levelDataList from a prior setData. The writes go into the cached config
	/// dictionary itself, so these fields stay there and are overwritten on each click.
	/// </summary>
	private void showDetail(GameObject go){
		int index = 0;
		for (int i = 0; i < stationList.Count; i++) {
			if (go.name == stationList[i].name) {
				index=i;
				break;
			}
		}
		List<object> datalist = configData[currChapter.ToString()] as List<object>;
		Dictionary<string,object> data=datalist[index] as Dictionary<string,object>;
		data["is_passed"] = levelDataList [index].is_passed;
		data["first_id"] = levelDataList [index].first_id;
		data["first_name"] = levelDataList [index].first_name;
		data["is_started"] = levelDataList [index].is_started;
		data ["best_tick"] = levelDataList [index].best_tick;
		data ["chapter"] = currChapter;
		data ["level"] = index + 1;
		LevelDetail.getInstance().showWindow(stationList[index].gameObject,data);
	}

	private void chestClick(GameObject go){
		// Passes the chest number, the chapter, and a flag that is true when bit (n-1) of
		// chestCanOpen is clear. For chest "2" with chestCanOpen 2, (2>>1)%2 is 1, so the flag is
		// false.
		ChestAwardDetail.getInstance ().showWindow (Int32.Parse (go.name), currChapter, ((chestCanOpen >> (Int32.Parse (go.name) - 1)) % 2) == 0);
	}

	private void OnLeftClick(GameObject go){
		// The left arrow is hidden at chapter 1, so while it is visible the requested chapter is
		// at least 1.
		AppFacade.getInstance ().SendNotification ("sFubenZhanyao", currChapter - 1);
	}
	
	private void OnRightClick(GameObject go){
		// Moving forward is refused with an alert until the chapter's eighth level has a nonzero
		// start_level.
		if (levelDataList [7].start_level == 0) {
			OperateAlert.getInstance().show(LanUtil.getValue(108032));
		} else
			AppFacade.getInstance ().SendNotification ("sFubenZhanyao", currChapter + 1);
	}

	public override void show ()
	{
		base.show ();
	}

	public override void destroy ()
	{
		// The static selection marker outlives the stations, so cleanSelect destroys it
		// separately. The mediator is removed after base.destroy, so no later reply reaches this
		// window.
		foreach(Level l in stationList){
			l.destroy();
		}
		stationList.Clear ();
		foreach(CustomInlayButton chest in chestList){
			if(chest!=null){
				chest.dispose();
			}
		}
		chestList.Clear ();
		foreach(UIAtlasSimpleBg bg in otherPicList){
			if(bg!=null){
				bg.Clean();
			}
		}
		otherPicList.Clear ();
		if(route!=null){
			route.Clean();
			route=null;
		}
		if(winBg!=null){
			winBg.Clean ();
			winBg=null;
		}

		Level.cleanSelect ();
		LevelDetail.getInstance ().dispose ();
		ChestAwardDetail.getInstance ().dispose ();
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("achievement", "uiatlas"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("FengMoLu", "uiatlas"));
		
		base.destroy ();
		AppFacade.getInstance().RemoveMediator("FuBenZhanyaoMediator");
	}

	/// <summary>
	/// Called with the chapter number from rFubenChapter; it only requests that chapter's level
	/// data.
	/// </summary>
	public void showChapter(int max)
	{
		AppFacade.getInstance ().SendNotification ("sFubenZhanyao", max);
	}
	
	/// <summary>
	/// On first show with currChapter above 1, a chapter whose level 1 has no stars and whose level
	/// 2 hasn't started is skipped for the previous one, with adjust set. Example: piece 3 triggers
	/// a request for 2. If chapter 2's level 8 has stars, adjust clears and 3 is requested again,
	/// and that reply renders. Reads slots 0, 1 and 7 directly and one station per level, so it
	/// relies on eight levels.
	/// </summary>
	public void setData(Proto50400909 msg)
	{
		levelDataList = msg.chapter_info;
		currChapter = msg.piece;
		if (levelDataList [0].start_level == 0 && levelDataList [1].is_started == 0 && firstShow && currChapter>1) {
			firstShow=false;
			adjust=true;
			AppFacade.getInstance ().SendNotification ("sFubenZhanyao", currChapter-1);
		} else if (adjust && levelDataList [7].start_level!= 0 && currChapter<5) {
			adjust=false;
			AppFacade.getInstance ().SendNotification ("sFubenZhanyao", currChapter+1);
		} else {

			// startStar -1 marks a level that hasn't started, so Level.setData draws it gray with
			// no stars and a disabled collider; otherwise it holds the level's star count.
			int startStar = 0;
			bool selected = false;
			Level.setNoSelect ();
			for (int i = 0; i < levelDataList.Count; i++) {
				Vector3 v = new Vector3 (positionPoints [currChapter - 1, i, 0], positionPoints [currChapter - 1, i, 1]);
				if (levelDataList [i].is_started == 0)
					startStar = -1;
				else
					startStar = levelDataList [i].start_level;
				stationList [i].setData (v, indexArr [i], startStar, levelDataList [i].is_passed == 1);
				stationList [i].name = "level" + currChapter + "-" + (i + 1);
				// The marker goes to a started level whose next level hasn't started. Because
				// picStageSelect is shared, a later match moves it there.
				if (i < levelDataList.Count - 1 && levelDataList [i].is_started == 1 && levelDataList [i + 1].is_started == 0) {
					stationList [i].setSelect();
					selected=true;
				}
			}
			// Fallback when no started level is followed by an unstarted one: the first started
			// level that isn't passed.
			if(!selected){
				for (int i = 0; i < levelDataList.Count; i++) {
					if(levelDataList[i].is_passed==0 && levelDataList[i].is_started==1){
						stationList [i].setSelect();
						break;
					}
				}
			}

			// The previous chapter's route is released before the route for this chapter is
			// created.
			if (route != null) {
				route.Clean();
				route=null;
			}

			route=UICreate.createUIAtlasSimpleBg(content,UrlManager.ModuleAtlasPath("FengMoLu","route"+currChapter),routePoints[currChapter-1,0],routePoints[currChapter-1,1],1,1,0);
			
			rightArrow.gameObject.SetActive (currChapter < 5);
			leftArrow.gameObject.SetActive (currChapter>1);
			lblTitle.text = LanUtil.getValue(title [currChapter-1]);

			// Requests chest data, which comes back through the mediator as awardInfo.
			AppFacade.getInstance ().SendNotification ("sZhayaoAwardInfo", currChapter);
			checkNewBie();
		}
	}

	private void checkNewBie(){
	}

	/// <summary>
	/// Bit i is set when chest i shows the open-able effect.
	/// </summary>
	private int chestCanOpen=0;
	/// <summary>
	/// Resets all chest sprites, then opens the drawn ones using index = drawed_star/4-3, so 12
	/// gives 0 and 24 gives 3. Bits below total_star/4-2 are set and the drawn bits are subtracted.
	/// Example: total 17 gives 4-2=2 iterations, so 3; drawn [12] gives chestCur 1, so 2, and only
	/// chest 1 gets an effect. Effects are destroyed and rebuilt on each call.
	/// </summary>
	public void awardInfo(Proto50400933 msg)
	{
		int chestCur = 0;
		this.chestCanOpen = 0;
		foreach (CustomInlayButton btn in chestList) {
			btn.setSpriteName("chest_close","chest_close","chest_close","FengMoLu");
			btn.setSize(48,40);
		}
		for (int i = 0; i < msg.drawed_star.Count; i++) {
			int index=msg.drawed_star[i]/4-3;
			chestCur +=(int)Mathf.Pow(2,index);
			chestList[index].setSpriteName("chest_open","chest_open","chest_open","FengMoLu");
			chestList[index].setSize(56,50);

		}
		lblOwnStar.text = string.Format(LanUtil.getValue(108023), msg.total_star);
		
		foreach (UIEffect eff in effectList) {
			GameObject.Destroy(eff.gameObject);
		}
		effectList.Clear ();
		for (int i = 0; i < msg.total_star/4-2; i++) {
			chestCanOpen +=(int)Mathf.Pow(2,i);
		}
		chestCanOpen -= chestCur;
		for (int i = 0; i < 4; i++) {
			if((chestCanOpen>>i)%2==1){
				UIEffect effect = UICreate.createEffect (chestList[i].gameObject, UrlManager.ModelPath ("GUI_BX_stars", "effects"), 0, 0, 0, null, true);
				effectList.Add (effect);
			}
		}
	}

	/// <summary>
	/// One clickable map station. Its images are created lazily on the first setData that needs
	/// them, and later calls reuse them by toggling them active.
	/// </summary>
	public class Level:NewBieButton{

		private int index;
		private int type;
		private UIAtlasSimpleBg picDisable;
		private UIAtlasSimpleBg picStation;
		private UIAtlasSimpleBg picStage;
		private UIAtlasSimpleBg picStarGroove;
		private	List<UIAtlasSimpleBg> starList = new List<UIAtlasSimpleBg>();
		private UIAtlasSimpleBg picPass;
		/// <summary>
		/// Static, so a single marker is shared by every Level; setSelect moves it under whichever
		/// station calls it last.
		/// </summary>
		private static UIAtlasSimpleBg picStageSelect;
		private BoxCollider bc;
		public UIEventListener.VoidDelegate onClick;

		public override int width{
			get{
				return picStation.width;
			}
		}
		public override int height{
			get{
				return picStation.height;
			}
		}

		/// <summary>
		/// A type of -1 shows the gray image and disables clicks; 0 or more shows the station and
		/// stage images and that many stars. The 111x115 collider and its click listener are added
		/// only on the first call.
		/// </summary>
		public void setData(Vector3 v,int order,int type = -1,bool ispased = false){

			this.transform.localPosition = v;
			this.index = order;
			this.type = type;
			if(bc==null){
				bc = this.gameObject.AddComponent<BoxCollider> ();
				bc.size=new Vector3(111,115);
				UIEventListener.Get(bc.gameObject).onClick=onBtnClick;
			}else
				bc.enabled=true;
			if(ispased){
				if (picPass == null) {
					picPass=UICreate.createUIAtlasSimpleBg(this.gameObject,UrlManager.ModuleAtlasPath("FengMoLu","today_passed"),0,0,1,1,0);
					picPass.depth=5;
					picPass.transform.localPosition = new Vector3(5,-17);
					picPass.MakePixelPerfect();
				} else {
					picPass.gameObject.SetActive(true);
				}
			} else if (picPass != null)
				picPass.gameObject.SetActive(false);
			if (type >= 0) {
				if(picDisable!=null)
					picDisable.gameObject.SetActive(false);
				if(picStation==null){
					picStation=UICreate.createUIAtlasSimpleBg(this.gameObject,UrlManager.ModuleAtlasPath("FengMoLu","station"+order),0,0,1,1,0);
					picStation.depth=3;
				}else {
					picStation.spriteName="station"+order;
					picStation.gameObject.SetActive(true);
				}
				// Station sprites 3 and 8 get small fixed offsets; all others are centered.
				if(order==3)
					picStation.setLocation(-3,6,0);
				else if (order==8) {
					picStation.setLocation(0,7,0);
				}else
					picStation.setLocation(0,0,0);
				if(picStage==null){
					picStage=UICreate.createUIAtlasSimpleBg(this.gameObject,UrlManager.ModuleAtlasPath("FengMoLu","stage"),0,0,1,1,0);
					picStage.depth=1;
				}else
					picStage.gameObject.SetActive(true);
			} else {
				bc.enabled=false;
				if(picStation!=null)
					picStation.gameObject.SetActive(false);
				if(picStage!=null)
					picStage.gameObject.SetActive(false);
				if(picDisable==null){
					picDisable=UICreate.createUIAtlasSimpleBg(this.gameObject,UrlManager.ModuleAtlasPath("FengMoLu","station"+order+"_gray"),0,0,1,1,0);
					picDisable.depth=1;
					picDisable.name="picDisable";
				}else
					picDisable.gameObject.SetActive(true);
			}
			setStar ();
		}

		/// <summary>
		/// Acts only when onClick is set: it notifies the window first, then moves the marker here.
		/// </summary>
		public void onBtnClick(GameObject go){
			if(onClick!=null){
				onClick(this.gameObject);
				setSelect ();
			}
		}


		/// <summary>
		/// The first call creates the marker under this station; later calls reparent it and reset
		/// its position.
		/// </summary>
		public void setSelect(){
			if(picStageSelect==null){
				picStageSelect=UICreate.createUIAtlasSimpleBg(this.gameObject,UrlManager.ModuleAtlasPath("FengMoLu","stage_select"),0,0,1,1,0);
				picStageSelect.depth=2;
			}
			picStageSelect.transform.parent=this.gameObject.transform;
			picStageSelect.transform.localPosition=new Vector3(-1,-27);
			picStageSelect.gameObject.SetActive(true);
		}

		/// <summary>
		/// Only hides the shared marker; cleanSelect destroys it instead.
		/// </summary>
		public static void setNoSelect(){
			if(picStageSelect!=null)
				picStageSelect.gameObject.SetActive (false);
		}

		/// <summary>
		/// Shows type stars out of three on the groove. Missing stars are created at x =
		/// (int)(-29+29.7*i), which gives -29, 0 and 30. With type -1, all existing stars are
		/// hidden.
		/// </summary>
		public void setStar(){
			if(picStarGroove==null){
				picStarGroove = UICreate.createUIAtlasSimpleBg (this.gameObject, UrlManager.ModuleAtlasPath ("FengMoLu", "star_groove"), 0, -74, 1, 1, 0);
				picStarGroove.depth = 1;
				picStarGroove.name="picStarBase";
			}
			for (int i = 0; i < 3; i++) {
				if(i<type){
					if(starList.Count>i){
						starList[i].gameObject.SetActive(true);
					}else {
						UIAtlasSimpleBg star = UICreate.createUIAtlasSimpleBg(picStarGroove.gameObject,UrlManager.ModuleAtlasPath("FengMoLu","star"),(int)(-29+29.7*(i)),2,1,1,0);
						star.depth=2;
						starList.Add(star);
					}
				}else
					if(starList.Count>i)starList[i].gameObject.SetActive(false);
			}
		}

		public static void cleanSelect(){
			if(picStageSelect!=null){
				picStageSelect.Clean();
				picStageSelect=null;
			}
		}

		/// <summary>
		/// Releases this station's images; the shared marker is left to cleanSelect.
		/// </summary>
		public void destroy(){
			if(picDisable!=null){
				picDisable.Clean();
				picDisable=null;
			}
			if(picStage!=null){
				picStage.Clean();
				picStage=null;
			}
			if(picStarGroove!=null){
				picStarGroove.Clean();
				picStarGroove=null;
			}
			if(picStation!=null){
				picStation.Clean();
				picStation=null;
			}
			foreach(UIAtlasSimpleBg bg in starList){
				if(bg!=null){
					bg.Clean();
				}
			}
			starList.Clear();
			if(picPass!=null){
				picPass.Clean();
				picPass=null;
			}
		}
	}
	
}
}
