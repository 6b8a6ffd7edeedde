/*
 * Builds a full-screen activity window whose contents depend on ActivityManager.Activitytype. Type
 * 0 is a scrolling activity list with a detail pane; type 2 is a seven-day panel; type 3 is a row
 * of tabs over a rank panel; type 4 and types 1002–1004 each get a single panel. For the list
 * layout, OnLaterStart registers a mediator and builds the list. Once the scroll container
 * completes, addDetail creates the reusable labels and sends "sGetActivityListInfo". setListData
 * then sorts the list and, after a delay, selects activityId. setActDetail, actImageComplete and
 * continueDetail stack the detail widgets downward with the shared detailY cursor. destroy resets
 * the static state and disposes everything.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class ActivityWindow : Window
{

	/// <summary>
	/// Static, so it outlives any one window. destroy puts it back to this sentinel, and
	/// selectDefaultItem passes it to setActDetail, so a caller must set it before list data
	/// arrives to get a real selection.
	/// </summary>
	public static int activityId = 99999999;//活动ID，默认不在其它值内

	private ActivityMediator mediator;
	private Dictionary<String, object> objData;
	/// <summary>
	/// lineGap is the vertical gap in pixels between detail blocks. perLineitem is how many award
	/// icons fit in one grid row.
	/// </summary>
	private int lineGap = 3;
	private int perLineitem = 4;
	/// <summary>
	/// Running vertical cursor in the scroll content. Negative values go downward; setActDetail
	/// resets it to 0, and each block placed moves it further down.
	/// </summary>
	private float detailY = 0;

	/** NGUI start */
	private DragList dragList;
	private ScrollContainer scontainer;
	private Dictionary<String, object> currConfig;
	private List<object> awardList;
	private UILabel infoText;
	private Image infoImage;
	private UIPanel awardPanel;
	/// <summary>
	/// Holds every widget built for the current detail so removeDetail can dispose them together.
	/// It is created in initList and set to null in destroy.
	/// </summary>
	private List<MonoBehaviour> awardImageArr;
	private UILabel detailText;
	private Vector2 textSize;
	/// <summary>
	/// The last list given to setListData. refreshListData changes its entries in place and then
	/// passes it back through setListData.
	/// </summary>
	private List<object> currList;
	private UIAtlasSimpleBg titleImage;
	private UISprite bgImage;
	private Button joinBtn;
	private Button rankBtn;

	public static ActivityWindow instance;
	private UISprite allImage;
	private CustomInlayButton btnDragon;
	private CustomInlayButton btnRosefinch;
	private CustomInlayButton btnSevendaysign;
	private CustomInlayButton btnjizi;
	private CustomInlayButton btnSingleRecharge;
	private CustomInlayButton btnTotalRecharge;
	private CustomInlayButton btnGroupRecharge;
	private DragonPowerPanel DragonPowerPanel;
	private RosefinchPowerPanel RosefinchPowerPanel;
	private SevendaysignPanel SevendaysignPanel;
	private JiziPanel JiziPanel;
	/// <summary>
	/// tablist and tablocklist are filled in step in the type 3 branch, so the same index refers to
	/// the same activity; setEnabletablist depends on this.
	/// </summary>
	private List<CustomInlayButton> tablist;
	private List<UISprite> tablocklist;
	private PunchRankPanel PunchRankPanel;
	private SingleRechargePanel SingleRechargePanel;
	private TotalRechargePanel TotalRechargePanel;
	private GroupRechargePanel GroupRechargePanel;
	private LuckDaySignPanel LuckDaySignPanel;
	private TileList tempTileList;
	/// <summary>
	/// Scratch value overwritten by every findActStatus call.
	/// </summary>
	private Dictionary<string, object> tempConfig;

	public ActivityWindow()
	{
		instance = this;
	}

	/// <summary>
	/// Sets the style, a 1000x570 size and the GameObject name; instance is assigned again here as
	/// well as in the constructor.
	/// </summary>
	protected override void OnStart ()
	{
		styleName = styleType;
		instance = this;
		setSize(1000, 570);
		gameObject.name = "activity";
    }

	/** NGUI end */
	protected override void OnLaterStart()
    {
		// The mediator is created and registered before initUI builds the content, so it is
		// already registered when addDetail later sends sGetActivityListInfo.
		base.OnLaterStart();
		mediator = new ActivityMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		initUI();
	}
	public override void show()
	{
		ActivityUtil.isFirstOpen = true;//show首次打开活动界面，服务端会传全量数据
		base.show();
	}
	public override void destroy()
	{
		// The static activityId and the first-open flag are reset here so the next window starts
		// without a preset selection.
		activityId = 99999999;
		ActivityUtil.isFirstOpen = false;//关闭活动界面，isFirstOpen处理为false
		// Detail widgets are disposed before awardImageArr is cleared, because removeDetail needs
		// that list to find them.
		removeDetail();
		awardImageArr = null;

		if (titleImage != null)
		{
			titleImage.Clean();
			titleImage = null;
		}
		if (bgImage != null)
		{
			bgImage = null;
		}
		if(dragList != null)
		{
			dragList.dispose();
			dragList = null;
		}
	
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		// Releases the activity uiatlas resource that the detail and list widgets draw from.
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("activity","uiatlas"));
		base.destroy();
	}
	protected void initUI()
    {
        // Parent for the tab buttons that the type 3 and 1002–1004 branches create.
        GameObject Tabbg = UICreate.createGameObject(content, 0, 0, 0f);
        Tabbg.name = "TabContainer";
     
        // Type 1 builds nothing, and any type value not listed here builds nothing either.
        switch (ActivityManager.GetInstance().Activitytype)
        {
            case 0://活动列表
                initList();
                break;
            case 1:
                break;
            case 2:
				// Shrinks the window to 1x1 and hides the frame, background and button pieces, so
				// only the seven-day panel is visible.
				setSize (1, 1);
				interlayer.gameObject.SetActive (false);
				frameGo.gameObject.SetActive (false);
				buttonlistbgSprite.gameObject.SetActive (false);
				abu.gameObject.SetActive (false);

                GameObject qitianpanel = UICreate.createGameObject(content, 0, 0,0f);
                SevendaysignPanel = qitianpanel.AddComponent<SevendaysignPanel>();
                qitianpanel.name = "SevendaysignPanel";
                break;
            case 3:
				tablist = new List<CustomInlayButton>();
				tablocklist = new List<UISprite>();
				int i = 0;
				foreach(string str in ActivityManager.GetInstance().Activitylist)
				{
					// Tab i sits at x = 75 + 110*i and is 110 wide, so the tabs touch; for
					// example, the third tab (i = 2) is at x = 295.
					CustomInlayButton textButton = UICreate.createCustomInlayButton(Tabbg, str, "window_bgBtn", "tab1_2", "window_bgBtn", 75 + 110 * i, 23, OnClickTab,"MyUISettings",false);
					textButton.setText(JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(),str+".activity_name"), false); 
					textButton.setSize(110,57);
					textButton.setChargeFont(21);
					textButton.SetAlpha(0.9f);
					textButton.needBold = false;
					textButton.setTextlabelColor(new Color(0.23529412f,0.39215687f,0.43137255f,1));
					textButton.plabelEffect = UILabel.Effect.None;
					tablist.Add(textButton);

					UISprite locksprite = FunctionManager.GetInstance().CreateLock(textButton.gameObject, 42, 15);
					UISprite linesprite = UICreate.createUISprite(textButton.gameObject,"window_bgBtn_line",55,0);
					linesprite.SetDimensions(4,54);
					linesprite.depth = 1;
					// The lock is named after the activity id so checktablist can look up that
					// activity's state from sp.name.
					locksprite.name = str;
					locksprite.depth = 5;
					tablocklist.Add(locksprite);

					RedPoint redpoint = UICreate.createRedPoint(textButton.gameObject,"a"+str, 42, 18);
					redpoint.depth = 5;

					i++;
				}
				GameObject ssnpanel = UICreate.createGameObject(content, 0, 0,0f);
				PunchRankPanel = ssnpanel.AddComponent<PunchRankPanel>();
				ssnpanel.name = "DragonPowerPanel";
				// getindex picks the last tab that is open. Marking it "click" and calling
				// OnClickTab selects it exactly as a user click would. OnClickTab reads the button
				// GameObject's name as the activity id.
				int index = getindex();
				tablist[index].initState = "click";
				OnClickTab(tablist[index].gameObject);

                break;
            case 4:
                GameObject jizipanel = UICreate.createGameObject(content, 0, 0,0f);
                JiziPanel = jizipanel.AddComponent<JiziPanel>();
                jizipanel.name = "JiziPanel";
                // Type 4 also hides the button-list background.
                setBglistbgActive(false);
                break;
			case 1002:
				// Each of the 1002–1004 branches builds one preselected tab at x = 230 with no
				// click handler. The tab text comes from a language key, and the matching recharge
				// panel is placed under content.
				btnSingleRecharge = UICreate.createCustomInlayButton(Tabbg, "btnjizi", "tab4_1","tab4_2", "", 230, 23, null,"MyUISettings",false);
				btnSingleRecharge.setText(LanUtil.getValue(266014),false);
				btnSingleRecharge.needBold = false;
				btnSingleRecharge.plabelEffect = UILabel.Effect.None;
		
				GameObject singlepanel = UICreate.createGameObject(content, 0, 0,0f);
				SingleRechargePanel = singlepanel.AddComponent<SingleRechargePanel>();
				SingleRechargePanel.name = "SingleRechargePanel";
				btnSingleRecharge.initState = "click";
				btnSingleRecharge.Selected = true;
			break;
			case 1003:
				btnTotalRecharge = UICreate.createCustomInlayButton(Tabbg, "btnjizi", "tab4_1","tab4_2",  "", 230, 23, null,"MyUISettings",false);
				btnTotalRecharge.setText(LanUtil.getValue(266015),false);
				btnTotalRecharge.needBold = false;
				btnTotalRecharge.plabelEffect = UILabel.Effect.None;
				GameObject totalpanel = UICreate.createGameObject(content, 0, 0,0f);
				TotalRechargePanel = totalpanel.AddComponent<TotalRechargePanel>();
				TotalRechargePanel.name = "TotalRechargePanel";
				btnTotalRecharge.initState = "click";
				btnTotalRecharge.Selected = true;
			break;
			case 1004:
				btnGroupRecharge = UICreate.createCustomInlayButton(Tabbg, "btnjizi", "tab4_1","tab4_2" , "", 230, 23, null,"MyUISettings",false);
				btnGroupRecharge.setText(LanUtil.getValue(266016),false);
				btnGroupRecharge.needBold = false;
				btnGroupRecharge.plabelEffect = UILabel.Effect.None;
				GameObject grouppanel = UICreate.createGameObject(content, 0, 0,0f);
				GroupRechargePanel = grouppanel.AddComponent<GroupRechargePanel>();
				GroupRechargePanel.name = "GroupRechargePanel";
				btnGroupRecharge.initState = "click";
				btnGroupRecharge.Selected = true;
			break;
        }

    }

	//左边活动列表, 右边活动说明 (setActDetail)
	private void initList()
	{
		// objData is the whole activity config, keyed by activity id string. The list uses cells
		// 110 high inside a 424x440 area, and the detail pane is a 342x422 scroll container at
		// (500,-50).
		objData = ActivityConfig.getConfig();
		awardImageArr = new List<MonoBehaviour>();
		dragList = new DragList(content, new Vector4(212, -220, 424, 440), DragList.Horizontal, "dragList");
		dragList.setCell<ActivityListCell>(110, 424);
		dragList.setLocation(20, -10);
		scontainer = UICreate.createScrollContainer(content);
		scontainer.setLocation(500, -50);
		scontainer.setSize(342, 422);
		scontainer.dragable = true;
		// The detail widgets cannot be built until the container has finished, so addDetail is
		// deferred to its completion callback.
		scontainer.onComplete = addDetail;
	}

	private void addDetail(GameObject go)
	{
		// infoImage, infoText and detailText are made once and reused for every selection. They
		// are not in awardImageArr, so removeDetail leaves them in place.
		infoImage = UICreate.createImage(scontainer.content.gameObject, null);
		infoImage.onLoadComplete = actImageComplete;
		infoText = UICreate.createLabel(scontainer.content.gameObject, "", 0, 0, 342, 30, 20);
		infoText.name = "infoText";
		infoText.pivot = UIWidget.Pivot.TopLeft;
		detailText = UICreate.createLabel(scontainer.content.gameObject, "", 0, 0, 342, 30, 20);
		detailText.name = "detailText";
		detailText.pivot = UIWidget.Pivot.TopLeft;
		AppFacade.getInstance().SendNotification("sGetActivityListInfo");
	}

	//打开时选中默认活动 (第一格给的 activityId)
	private void selectDefaultItem()
	{
		// Called by name through Invoke, so renaming this method breaks the delayed selection.
		setActDetail(activityId);
	}

	private int getindex()
	{

		// Scans from the last tab back to the first and returns the first index whose state is 1
		// or 2. For example, states [1,2,0] give 1; if no tab is open, 0 is returned.
		for(int i = ActivityManager.GetInstance().Activitylist.Count-1 ; i >=0 ; i-- )
		{
			int st  = ActivityManager.GetInstance().GetPunchRankstatebyid(ActivityManager.GetInstance().Activitylist[i]);
			if(st == 1 || st == 2)
			{
				return i;
			}
		}
		return 0;
	}
	private void OnClickTab(GameObject go)
    {
		string goname = go.transform.name;

		// Only types 1 and 3 react. An open tab becomes CurPumchid and reloads the rank data; a
		// closed one shows its configured STime text instead.
		switch (ActivityManager.GetInstance().Activitytype)
		{
            case 1:
			case 3:
					int st = ActivityManager.GetInstance().GetPunchRankstatebyid(goname);
					if(st == 1 || st == 2)//活动在开启或常驻中
					{
						ActivityManager.GetInstance().CurPumchid = goname;
						SetKaifudata();
					}
					else
					{
						FloatTextControl.addCenterMulti(JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(),goname+".STime" ));
					}
				break;
		}
    }
	public void SetJizi()
	{
		// Each Set method in this group forwards to its panel. It does nothing when the current
		// type did not create that panel.
		if(JiziPanel != null)
		{
			JiziPanel.Initdata();
		}
	}
	public void SetSingleRecharge()
	{
		if(SingleRechargePanel != null)
		{
			SingleRechargePanel.Toupdata();
		}
	}

	public void SetTotalRecharge()
	{
		if(TotalRechargePanel != null)
		{
			TotalRechargePanel.Toupdata();
		}
	}

	public void SetGroupRecharge()
	{
		if(GroupRechargePanel != null)
		{
			GroupRechargePanel.Toupdata();
		}
	}
	public void SetGroupRechargeChoic()
	{
		if(GroupRechargePanel != null)
		{
			GroupRechargePanel.Toinitdata();
		}
	}
	public void ShowTip(List<EquipVO> list)
	{
		// Only the first entry is shown, so the list must hold at least one item.
		ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL,list[0]);
	}

	public void SetPowerdata()
	{
		// If the data has not been loaded yet, it is requested instead. Once it is present, each
		// panel that exists reloads from it.
		if(ActivityManager.GetInstance().YulingList == null)
		{
			AppFacade.getInstance().SendNotification("S_getYuling");
		}
		else
		{
			if(DragonPowerPanel != null)
				DragonPowerPanel.Initdata();
			if(RosefinchPowerPanel != null)
				RosefinchPowerPanel.Initdata();
		}
	}

	//七天数据设置
	public void SetQitiandata()
	{
		// Same pattern as SetPowerdata: request the data with S_getQitian when it is missing,
		// otherwise let the panel reload.
		if(ActivityManager.GetInstance().QitianList == null)
		{
			AppFacade.getInstance().SendNotification("S_getQitian");
		}
		else
		{
			if(SevendaysignPanel != null)
				SevendaysignPanel.Initdata();
		}
	}

	//开服数据设置
	public void SetKaifudata()
	{
		// With no data it returns silently. States 0 and 3 lock every tab and show a message; any
		// other state refreshes the locks and the selection, then loads the rank panel for
		// CurPumchid.
		if(ActivityManager.GetInstance().KaifuKHList == null)
		{
			return;
		}
		if(ActivityManager.GetInstance().KaifuKHList.state == 0)//活动未开始
		{
			setEnabletablist(false);
			FloatTextControl.addCenterMulti(LanUtil.getValue(266018));
		}
		else if(ActivityManager.GetInstance().KaifuKHList.state == 3)//活动全部结束
		{

			setEnabletablist(false);
			FloatTextControl.addCenterMulti(LanUtil.getValue(266019));
		}
		else
		{
			checktablist();
			if(PunchRankPanel != null)
			{
				PunchRankPanel.Initdata(ActivityManager.GetInstance().CurPumchid);
			}
		}

	}

	
//冲榜活动结束设置灰色
	public void setEnabletablist(bool state)
	{
		// Needs the type 3 layout, because tablist and tablocklist are only built there. Passing
		// false shows every lock.
		for(int i = 0 ; i < tablist.Count ; i++ )
		{
			tablocklist[i].gameObject.SetActive(!state);
		}
	}

	//冲榜数据设置
	public void checktablist()
	{
		if(tablist!=null)
		{
			foreach(UISprite sp in tablocklist)
			{
				// A tab's lock is hidden only when its activity state is 1 or 2.
				int st = ActivityManager.GetInstance().GetPunchRankstatebyid(sp.name);
				if(st == 1 || st == 2)
				{
					sp.gameObject.SetActive(false);
				}
				else
				{
					sp.gameObject.SetActive(true);
				}
			}

			foreach(CustomInlayButton tab in tablist)
			{
				// Exactly the tabs whose name equals CurPumchid end up selected; all others are
				// deselected.
				if(tab.name == ActivityManager.GetInstance().CurPumchid)
				{
					tab.Selected = true;
				}
				else
				{
					tab.Selected = false;
				}
			}
		}

	}
	//活动列表数据设置
	public void setListData(object data)
	{
		// data must be a Hashtable with a "list" of ActivityListVO. Each predicate keeps one
		// state, and only entries whose player level falls inside the config's display range.
		// Entries with any other state, or outside that range, are dropped.
		Hashtable _data = data as Hashtable;
		currList = _data["list"] as List<object>;//活动列表返回列表中已有的活动列表
		List<object> normalActList = new List<object>();
		List<object> redAct = new List<object>();
		List<object> defultActList = new List<object>();
		List<object> endActList = new List<object>();
		normalActList = currList.FindAll(new Predicate<object>(findActStatus0));
		redAct = currList.FindAll(new Predicate<object>(findActStatus1));
		defultActList = currList.FindAll(new Predicate<object>(findActStatus2));
		endActList = currList.FindAll(new Predicate<object>(findActStatus3));
		//暂时将 未开启 排在已开启前
		List<object> tempActList = new List <object>();
		// Final order is state 2, then 0, then 1, then 3. For example, states [3,0,2,1] come out
		// as [2,0,1,3].
		for (int i = 0; i < defultActList.Count; i++)
		{
			tempActList.Add(defultActList[i]);
		}
		for (int i = 0; i < normalActList.Count; i++)
		{
			tempActList.Add(normalActList[i]);
		}
		for (int i = 0; i < redAct.Count; i++)
		{
			tempActList.Add(redAct[i]);
		}
		for (int i = 0; i < endActList.Count; i++)
		{
			tempActList.Add(endActList[i]);
		}
		dragList.setListData(tempActList);
		// Selection runs 0.9 s later, after this method returns. Every call, including the one
		// inside refreshListData, schedules another selection of activityId.
		Invoke("selectDefaultItem",0.9f);
	}

	public void refreshListData(object data)
	{
		Hashtable _data = data as Hashtable;//刷新列表
		// Needs an earlier setListData so that currList is set. Each refresh entry updates the
		// first currList item with the same index and copies four fields; refresh entries with no
		// match are ignored.
		List<ActivityListVO> refreshList = _data["refreshList"] as List<ActivityListVO>;
		ActivityListVO  activityListVO;
		ActivityListVO refreshVo;
		for(int j = 0 ; j < refreshList.Count ; j++ )
		{
			refreshVo = refreshList[j];
			for (int i = 0; i < currList.Count; i++)
			{
				activityListVO = currList[i] as ActivityListVO;
				if (activityListVO.index == refreshVo.index)
				{
					activityListVO.state = refreshVo.state;
					activityListVO.isConditionEnough = refreshVo.isConditionEnough;
					activityListVO.isFlashing = refreshVo.isFlashing;
					activityListVO.currTimes = refreshVo.currTimes;
					break;
				}
			}
		}
		 
		_data = new Hashtable();
		_data["list"] = currList;
		
		// Going back through setListData re-sorts, re-filters and reselects with the updated
		// states.
		setListData(_data);
	}

	public void setActDetail(int actID)
	{
		// Selecting this activity also asks for its qualification, and setJoinBtn can later
		// relabel the join button from the result.
		if(actID == TowardsWelkinVO.activityId)	AppFacade.getInstance().SendNotification("s_GetTowardsWelikinQulify");
		currConfig = JsonUtil.getMiniObject(objData,actID.ToString()) as Dictionary<string,object>;
		detailY = 0;
		// Resets the scroll pane to its top. The clip centre (171,-211) is half of the 342x422
		// container, and the collider is matched to that same rect.
		scontainer.content.transform.localPosition = new Vector3(0, 0, 0);
		scontainer.content.baseClipRegion = new Vector4(171,-211,scontainer.w,scontainer.h);
		scontainer.content.clipOffset = Vector2.zero;
		scontainer.content.transform.localScale = Vector3.one;
		scontainer.spritepanel.target = Vector3.zero;
		BoxCollider box = scontainer.content.GetComponent<BoxCollider>();
		box.center = new Vector3(171,-211,0);
		box.size = new Vector3(scontainer.w,scontainer.h);
		int s = 0;//当前选择列表选项的指针
		int cellcount = 4;
		tempTileList = this.dragList.getTileList;
		ActivityListCell ac;
		// Highlights the cell whose index equals actID and records its position in s. If no cell
		// matches, s stays 0.
		for (int i = 0; i < tempTileList.cellList.Count; i++)
		{
			ac = tempTileList.cellList[i] as ActivityListCell;
			if(actID != ac.index){		
				ac.showLightBg(false);
				continue;
			}else{
				ac.showLightBg(true);
				s = i;
			}
		}
		
		// Scrolls so that the selected cell's group of four is visible. For example, with s = 5
		// and 12 cells, pos = 2 and 12 >= 8, so y = 440. With s = 5 and only 6 cells, the
		// short-tail branch gives y = 110*(6-4) = 220.
		if(s<=(cellcount-1))
		{
			SpringPanel.Begin(dragList.uiPanel.gameObject,new Vector3(1,0,-1),15);
		}
		else
		{
			int pos = (s/4 )+ 1;
			if((tempTileList.cellList.Count)< pos * cellcount)//底部循环不足
			{
				SpringPanel.Begin(dragList.uiPanel.gameObject,new Vector3(1,(110 * (tempTileList.cellList.Count - cellcount) ),-1),15);
			}
			else//中部循环有余
			{
				SpringPanel.Begin(dragList.uiPanel.gameObject,new Vector3(1,(110 * 4*(pos-1)),-1),15);
			}
		}
		// Widgets from the previous selection are removed before the new detail is built.
		removeDetail();


		// For infoType 1 the image is loaded from activity_id. If the image already shows that
		// URL, layout continues directly; otherwise it continues in the onLoadComplete callback.
		if(JsonUtil.getInt(currConfig,"infoType") == 1){
			infoImage.gameObject.SetActive(true);
			infoText.gameObject.SetActive(false);
			if(infoImage.Url == UrlManager.GetImagesPath("activity/" + JsonUtil.getInt(currConfig,"activity_id") + ".png")) actImageComplete(infoImage.gameObject);
			else infoImage.Url = UrlManager.GetImagesPath("activity/" + JsonUtil.getInt(currConfig,"activity_id") + ".png");
		}
		else{
			infoImage.gameObject.SetActive(false);
			infoText.gameObject.SetActive(true);
			infoText.text = currConfig["infoDesc"].ToString();
			// detailY goes below the info text. For example, a 60-high label at scale 1 gives -60
			// - 6 - 17 = -83.
			detailY = -infoText.height * infoText.transform.localScale.y - lineGap * 2 -17;

			continueDetail();
		}
	}

	private void actImageComplete(GameObject gameObject){
		// Sizes the image to its texture and puts its top-left corner at (5,-5). For example, a
		// 200-high texture leaves detailY at -206.
		infoImage.setSize(infoImage.MainTexture.width,infoImage.MainTexture.height);
		infoImage.setLocation(infoImage.MainTexture.width / 2 + 5,-infoImage.MainTexture.height / 2 - 5,0);

		detailY = -infoImage.MainTexture.height - lineGap * 2;
		
		continueDetail();
	}

	private void continueDetail(){
		// award_list holds one row per award tier. Each row is a list of entries with an id, a
		// count and, for packed items, a bind flag.
		awardList = JsonUtil.getMiniObject(currConfig,"award_list") as List<object>;
		if(awardList != null){
			UISprite spritetitles;
			UISprite spritelines;
			GameObject go = scontainer.content.gameObject;
			// spritetitles stays at a fixed position. spritelines is moved below the awards once
			// the loop ends.
			spritetitles = UICreate.createUISprite(go, "titleBg4", 172, -99);
			spritetitles.SetDimensions(410,37);
			spritetitles.depth = 0;
			spritetitles.gameObject.name = "infoTitle";
			spritelines = UICreate.createUISprite(go, "titleBg4", 187, -99);
			spritelines.SetDimensions(410,37);
			spritelines.depth = 0;
			spritelines.gameObject.name = "infoTitle";

			awardImageArr.Add(spritetitles);
			for(int i = 0; i < awardList.Count; i++){
				List<object> itemArr = JsonUtil.getMiniObject(awardList,i.ToString()) as List<object>;

				// Although created at detailY, the label ends up at the fixed position (182,-90);
				// only its height moves detailY.
				UILabel label = UICreate.createLabel(go,"",0,(int)detailY,100,30,20);
				label.gameObject.name="awardLabel";
				label.pivot = UIWidget.Pivot.TopLeft;
				label.multiLine = true;
				label.overflowMethod = UILabel.Overflow.ResizeHeight;
				label.pivot = UIWidget.Pivot.Center;
				label.transform.localPosition = new Vector3(182, -105, 0);
				label.SetDimensions(340, 40);
				label.fontSize = 24;
				label.spacingY = 7;
				int count = 0;
				// award_Desc must exist as a list. With 0 entries every label is empty, with 1
				// entry every row shares that text, and with more, row i uses entry i.
				count = (JsonUtil.getMiniObject(currConfig, "award_Desc") as List<object>).Count;
				switch(count){
					case 0:
                        label.text = "";
						break;
					case 1:
						label.text = JsonUtil.getString(currConfig, "award_Desc" + ".0");
						break;
					default:
                        label.text = JsonUtil.getString(currConfig, "award_Desc" + "." + i);
						break;
				}
                label.pivot = UIWidget.Pivot.Top;
                label.transform.localPosition = new Vector3(182, -90, 0);

				detailY -=  label.height * label.transform.localScale.y + lineGap ;

				awardImageArr.Add(label);
				ToolVO itemVO;
				ToolImage imageTool;
				for(int j = 0; j < itemArr.Count; j++){
					int ao = JsonUtil.getInt(itemArr,j + ".0");
					// Ids above 10 become packed items with a count and a bind flag. Smaller ids
					// become plain ToolVOs, and their icons load from the daoju atlas.
					if (ao > 10)
					{
						itemVO = MoreUtil.PackVo(ao.ToString());
						itemVO.counts = JsonUtil.getInt(itemArr,j + ".1");
						itemVO.bind = JsonUtil.getInt(itemArr,j + ".2");
					}
					else
					{
						itemVO = new ToolVO();
						itemVO.id = ao.ToString();
						itemVO.counts = JsonUtil.getInt(itemArr,j + ".1");
					}
					

					imageTool = new GameObject().AddComponent<ToolImage>();
					imageTool.gameObject.name = "itemImage";
					imageTool.gameObject.layer = go.layer;
					imageTool.gameObject.transform.parent = go.transform;
					imageTool.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
                    imageTool.setPackImageDepth(2);
					
					// Lays icons out on a grid: x = 35 + (j % 4)*80, and y drops by 70 for each
					// row of four. For example, j = 5 sits at x = 115 in the second row.
					imageTool.setLocation(35 + j % perLineitem * 80,detailY - imageTool.h / 2 - lineGap - j / perLineitem * 70,-2);
					if (ao > 10)
						imageTool.Value = itemVO;
					else
					{
						imageTool.counts = itemVO.counts;
						imageTool.Url = UrlManager.ModuleAtlasPath("daoju", itemVO.id);
					}
					imageTool.cellType = PackConfig.cellClickType.DEFAULT;
					awardImageArr.Add(imageTool);

                    // The grid frame is placed at the same point as the icon, one depth below it.
                    UISlicedSprite sp = UICreate.createImageGrid(go, imageTool.transform.localPosition.x, imageTool.transform.localPosition.y);
                    sp.depth = 1;
					awardImageArr.Add(sp);
				}
				// After each tier, detailY drops 55 per icon row plus 23. For example, 5 items
				// need 2 rows, so detailY drops 133.
				detailY = detailY - 55*((itemArr.Count-1)/perLineitem + 1) - lineGap - 20;
			}
			UILabel titles;
			// A title label and the second title sprite close the award section just below the
			// last tier.
			titles = UICreate.createLabel(go, LanUtil.getValue("110558"),0,0,100,30,20);
			titles.gameObject.name = "titleshow";
			titles.transform.localPosition = new Vector3(130,detailY-22);
			titles.fontSize = 24;
			spritelines.gameObject.transform.localPosition = new Vector3(172,detailY-20,0);
			awardImageArr.Add(titles);
			awardImageArr.Add(spritelines);
		}
		
		// The description goes wherever the awards ended, or directly under the info block when
		// the config has no award_list.
		detailText.transform.localPosition = new Vector3(-8.5f, detailY, 0);
		detailText.gameObject.SetActive(true);
		detailText.text = currConfig["actDesc"].ToString();
		detailY -= detailText.height * detailText.transform.localScale.y + lineGap;
		
		addEnterBtn();
		// Only activity 100000002 gets a ranking button.
		if(System.Convert.ToInt32(currConfig["activity_id"])==100000002)
		{
			addRankBtn();
		}

		#region 拖动滚动
		scontainer.dragContent.enabled = canDragableIfFits();
		#endregion
	}

	/// <summary>
	/// Dragging is turned on only when the content is taller than the view. For example, detailY
	/// -400 gives 379 &gt;= 362, so dragging is enabled; detailY -300 gives 279, so it is not.
	/// </summary>
	private bool canDragableIfFits(){
		bool bol = true;
		if (-(detailY + 21) < 362)
				bol = false;
		return bol;
	}
	//加入活动按钮
	private void addEnterBtn(){
		// Placed on the window content rather than inside the scroll pane, but listed in
		// awardImageArr so it is removed with the detail. Activity 100000007 gets a different
		// label.
		joinBtn = UICreate.createButton(content.gameObject, LanUtil.getValue(101122), 725, -477,129, 52,28);
		if(System.Convert.ToInt32(currConfig["activity_id"])==100000007)
		{
			joinBtn.setText(LanUtil.getValue(104817));
		}
		joinBtn.setLocation(725, -477-1, -1);
		joinBtn.onClick = onEnterActivity;
		joinBtn.setDepth(3);
		awardImageArr.Add(joinBtn);
	}
	//下一步排行显示
	private void addRankBtn(){
		rankBtn = UICreate.createButton(content.gameObject, LanUtil.getValue(101123), 565, -477, 104, 52,28);
		rankBtn.setLocation(565, -477-1, -1);
		rankBtn.onClick = onOpenRanking;
		// The ranking button is enabled only when this activity's state in ActivityUtil.actList is
		// 3.
		if(ActivityUtil.actList[System.Convert.ToInt32(currConfig["activity_id"])].state==3)
		{
			rankBtn.enable = true;
		}else{
			rankBtn.enable = false;
		}
		awardImageArr.Add(rankBtn);
	}
	private void onEnterActivity(GameObject go){
		int actId = System.Convert.ToInt32(currConfig["activity_id"]);
		// Refuses when the matching currList entry has a state other than 1 or 2. An activity
		// missing from currList passes through this check.
		foreach(ActivityListVO a in currList){
			if(a.index == actId && (a.state != 2 && a.state != 1)){
				OperateAlert.getInstance().show(LanUtil.getValue(110229));
				return;
			}
		}
		// Each id maps to its own entry action; ids not listed here do nothing.
		switch (actId)
		{
			case 100000001:
				AppFacade.getInstance().SendNotification("sClickActivity", 100000001);
				break;
			case 100000002:
				AppFacade.getInstance().SendNotification("sClickActivity", 100000002);
				break;
			case 100000005:
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionProtect", 0, 1));
				break;
			case 100000006://大闹天宫 
				AppFacade.getInstance().SendNotification("sClickActivity", 100000006);
				break;
			case 100000007://天罡城战
			    FactionHegemontRankWindow.getInstance().show();
				break;
			case 100000004://炼金活动，满级可进（优先度低）
				AppFacade.getInstance().SendNotification("sClickActivity", 100000004);
				break;
			case 100000019:
				// Joins directly or opens the window depending on isCanJoin. In both cases this
				// window is destroyed afterwards.
				if(TowardsWelkinVO.isOpen){
					if(TowardsWelkinVO.isCanJoin)
						AppFacade.getInstance().SendNotification("s_EnterTowardsWelkin");
					else
						AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TowardsWelkinWindow" ));
					destroy();
				}
				else{
					OperateAlert.getInstance().show(LanUtil.getValue(101121));
				}
				break;
			case 100000020:
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FECarInfoWindow"));
				break;
			case 100000030:
				AppFacade.getInstance().SendNotification("sEnterTopWar");
				break;
			case 100000031://阵营问答

				// Auto-routes the player to a fixed NPC, scene and coordinates. endPoint is set
				// before moveTo starts the route.
				AutoRouteVO autoRouteVO = new AutoRouteVO();
				autoRouteVO.action = RolePlayer.NPC_TALK;
				autoRouteVO.thingId = 803040101;
				autoRouteVO.sceneId = 10200;
				autoRouteVO.absolute = new Vector2(6450, 6926);
				WorldMapUtil.endPoint = autoRouteVO;
				WorldMapUtil.moveTo(autoRouteVO);
				break;
			case 100000034:
			    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionsiegeaction", 0, 1));
			    break;
			case 100000038:
			    BossMainWindow.currentSelect = 4;
			    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BossMainWindow"));
			    break;
			case 100000035:
			   BossMainWindow.currentSelect = 1;
			   AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BossMainWindow"));
			   break;
			case 100000040:

				// Refused while in the main city. Otherwise it requests a transfer to a fixed
				// scene and position.
				if (FuBenUtil.isMainCity())
					OperateAlert.getInstance().show(LanUtil.getValue(11023));
				else
				{
					BaseVo baseVo = new BaseVo();
					baseVo.sceneId = 10400;
					baseVo.posX =  2100;
					baseVo.posY =  5050;
					AppFacade.getInstance().SendNotification("sTransferNewBie", baseVo);
				}
				break;
		}
	}

	private void onOpenRanking(GameObject go){
			// Acts only for 100000002, and opens the ranking window only when that activity's
			// state is 3.
			if(System.Convert.ToInt32(currConfig["activity_id"])==100000002){
				if(ActivityUtil.actList[System.Convert.ToInt32(currConfig["activity_id"])].state==3)
				{
					AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionWarWindow"));//帮派战排行
				}else{
					OperateAlert.getInstance().show(LanUtil.getValue(101124));
				}
			}
	}
	private void removeDetail(){
		// Disposes only the widgets tracked in awardImageArr; the reused info and detail labels
		// survive.
		DestoryUtil.disposeMonoBehaviour(awardImageArr);
	}

	private bool findActStatus0(object vo){
		// The four findActStatus predicates differ only in the state value they test. Each keeps
		// an entry when it has that state and the player level lies inside the inclusive display
		// range; for example, level 30 with a range of 20–40 is kept.
		tempConfig = JsonUtil.getMiniObject(objData,(vo as ActivityListVO).index.ToString()) as Dictionary<string,object>;
		if( (vo as ActivityListVO).state == 0 ){
			if(PlayerData.getInstance().data.lvl >= JsonUtil.getInt(tempConfig,"display_lvl_low") && PlayerData.getInstance().data.lvl <= JsonUtil.getInt(tempConfig,"display_lvl_top"))
				return true;
			else
				return false;
		}else{
			return false;
		}
	}
	private bool findActStatus1(object vo){
		tempConfig = JsonUtil.getMiniObject(objData,(vo as ActivityListVO).index.ToString()) as Dictionary<string,object>;
		if( (vo as ActivityListVO).state == 1 ){
			if(PlayerData.getInstance().data.lvl >= JsonUtil.getInt(tempConfig,"display_lvl_low") && PlayerData.getInstance().data.lvl <= JsonUtil.getInt(tempConfig,"display_lvl_top"))
				return true;
			else
				return false;
		}else{
			return false;
		}
	}
	private bool findActStatus2(object vo){
		tempConfig = JsonUtil.getMiniObject(objData,(vo as ActivityListVO).index.ToString()) as Dictionary<string,object>;
		if( (vo as ActivityListVO).state == 2 ){
			if(PlayerData.getInstance().data.lvl >= JsonUtil.getInt(tempConfig,"display_lvl_low") && PlayerData.getInstance().data.lvl <= JsonUtil.getInt(tempConfig,"display_lvl_top"))
				return true;
			else
				return false;
		}else{
			return false;
		}
	}
	private bool findActStatus3(object vo){
		tempConfig = JsonUtil.getMiniObject(objData,(vo as ActivityListVO).index.ToString()) as Dictionary<string,object>;
		if( (vo as ActivityListVO).state == 3 ){
			if(PlayerData.getInstance().data.lvl >= JsonUtil.getInt(tempConfig,"display_lvl_low") && PlayerData.getInstance().data.lvl <= JsonUtil.getInt(tempConfig,"display_lvl_top"))
				return true;
			else
				return false;
		}else{
			return false;
		}
	}

    internal void setJoinBtn()
    {
        // Does nothing until a join button exists. Otherwise the label follows
        // TowardsWelkinVO.isCanJoin.
        if (joinBtn != null)
        {
            if (!TowardsWelkinVO.isCanJoin)
                joinBtn.setText(LanUtil.getValue(101125));
            else
                joinBtn.setText(LanUtil.getValue(101122));
        }
    }
}
