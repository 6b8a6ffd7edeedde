/*
 * Shows a ranking window for one AI dungeon mode, driven by the shared AIFuBenData singleton and
 * the "seven_script_rank" config. OnStart loads the config, registers a mediator and starts the
 * initUI coroutine. initUI lays out backgrounds, labels, a ranking drag list, a reward button and
 * reward icons for the current config entry. It then waits one frame, scales the window to the
 * screen and fills the player's own row. setListData later refreshes that row and the list.
 * destroy tears the UI down, clears the selection state kept on AIFuBenData and sends "menuOpen".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using System.Collections;

/// <summary>
/// 极限副本排行榜
/// </summary>
public class AIFuBenRankWindow : Window
{
	/// <summary>
	/// Resolved once, when the class is first initialised, so the button text is looked up only a
	/// single time.
	/// </summary>
	static string TXT_REWARD = LanUtil.getValue("105322");
	
	private const string descKey="aiFubenRankDesc";
	private const string descNo="102301";
	
    private DragList dragList;
    private UISprite bgSprite, dragBgSprite;

    private UILabel todayFuBenLabel;
    private UILabel titleLabel;
    private UILabel descLabel;
    private UILabel scoreLabel;
    private UILabel rankLabel;

    private Button rewardButton;

    private SimpleBg centerBg;
	
	private UILabel indexLabel;
	private UILabel nameLabel;
	private UILabel modelLabel;
	private UILabel timeLabel;
	
	protected override void OnStart ()
	{
		// Must be loaded before initUI runs, because initUI indexes this dictionary by
		// AIFuBenData's index. An index with no entry makes the Dictionary indexer throw.
		configDic=ConfigManager.getInstance().getMiniJson("seven_script_rank") as Dictionary<string, object>;
		
		AppFacade.getInstance().RegisterMediator(new AIFuBenRankMediator(this));
		isScale=false;
		setSize(886,640);
		StartCoroutine(initUI());
	}
	
	protected override void OnLaterStart (){
		
        base.OnLaterStart();
        btnClose.setLocation(881, -30, -10);
        setBGStyle("cellbg1");
	}
	
	private IEnumerator initUI ()
	{
		//竖线背景
        UISprite uiSprite = UICreate.createUISprite(content, "defaultBaseboard2", 308, -208);
        uiSprite.SetDimensions(601, 492);
        //竖背景
		UISprite uiSprite2=UICreate.createUISprite(content,"defaultBaseboard6",308,-215);
        uiSprite2.SetDimensions(586, 410);
        //标题背景
		UISprite uiSprite3=UICreate.createUISprite(content,"titleBg4",301,14);
        uiSprite3.SetDimensions(360, 33);
        //奖励背景
		UISprite uiSprite4=UICreate.createUISprite(content,"defaultBaseboard6",750,-270);
        uiSprite4.SetDimensions(265, 619);
        //自己信息
        UISprite uiSprite5 = UICreate.createUISprite(content, "defaultBaseboard6", 308, -521);
        uiSprite5.SetDimensions(601, 117);
        //分割线
		UISprite uiSprite6=UICreate.createUISprite(content,"cutoffRule2",307,-44);
        uiSprite6.SetDimensions(576, 3);
        //分割线
		UISprite uiSprite7 = UICreate.createUISprite(content, "cutoffRule2", 746, 3);
        uiSprite7.SetDimensions(241, 3);

		descLabel=UICreate.createLabel(content, LanUtil.getValue(110224), 712, 16, 100, 30, 20);
		descLabel.applyGradient = true;
        descLabel.gradientBottom = new Color(1, 0.5568628f, 0, 1); //这个颜色是根据美工的值转换得来的
		
		descLabel=UICreate.createHyLabel(content,LanUtil.getValue(descNo),825,-564,descClickHandler);
		descLabel.fontSize = 22;
        descLabel.effectStyle = UILabel.Effect.None;

        // Joins a fixed prefix, the "desc" of today's config entry, and one of two strings. The
        // third part is chosen by whether chargeSingle is 0.
        todayFuBenLabel = UICreate.createLabel(content, LanUtil.StringProfile(new string[] 
        {
            LanUtil.getValue("105318"),
            JsonUtil.getString((Dictionary<string, object>)configDic[AIFuBenData.getInstance().index.ToString()], "desc"),
            AIFuBenData.getInstance().chargeSingle == 0 ? LanUtil.getValue("105319") : LanUtil.getValue("105320")
        }), 0, 0, 100, 30, 20);
        todayFuBenLabel.transform.localPosition = new Vector3(196, 12, 0);
        todayFuBenLabel.name = ("todayFuBenLabel");


        //TitleLabel
        titleLabel = UICreate.createLabel(content, LanUtil.getValue("105321"), 0, 0, 100, 30, 20);
        titleLabel.transform.localPosition = new Vector3(30, -30, 0);
        titleLabel.name = ("TitleLabel");

        //本期排名，姓名，上轮通关模式，上轮通关用时  - 蓝
        scoreLabel = UICreate.createLabel(content, AIFuBenUtil.getSocreTxt(AIFuBenData.getInstance().last_pass_time, AIFuBenData.getInstance().last_model - 1), 0, 0, 100, 30, 20);
        scoreLabel.transform.localPosition = new Vector3(30, -505, 0);
        scoreLabel.name = ("scoreLabel");
        scoreLabel.fontSize = 22;
        scoreLabel.effectStyle = UILabel.Effect.None;

        //上期我的名次
        rankLabel = UICreate.createLabel(content, AIFuBenUtil.getCurrRankTxt(AIFuBenData.getInstance().last_rank), 0, 0, 100, 30, 20);
        rankLabel.transform.localPosition = new Vector3(30, -548, 0);
        rankLabel.name = ("rankLabel");
        rankLabel.fontSize = 22;
        rankLabel.effectStyle = UILabel.Effect.None;
		
        // The list holds a fixed set of rows: no horizontal paging, no scroll bar and no loading
        // of further data on scroll.
        dragList = new DragList(content, new Vector4(58F, -166F, 600F, 370F), DragList.Horizontal, "dragList");
        dragList.setCell<AIFuBenListCell>(43, 580, 1, 9, 60, 0);

        dragList.setLocation(249, -67, -1);
        dragList.isHorizontalPage = false;
        dragList.setBarVisible(false);
        dragList.isNeedToLoadNextData = false;


        // One level above the parent window, so the list and title draw over the window's own
        // background.
        int currentDepth = getParentDepth() + 1;
        dragList.depth = currentDepth;
        titleLabel.depth = currentDepth;

		rewardButton=UICreate.createButton(content,TXT_REWARD,535,-524,120,60,28);
		rewardButton.name="rewardButton";
		rewardButton.onClick=getRewardHandler;
		rewardButton.setDepth(1);
		// Starts disabled when nothing can be claimed. getRewardHandler checks isHasReward again
		// before sending.
		if(!AIFuBenData.getInstance().isHasReward)
			rewardButton.enable=false;

		initRewardInfo(configDic[AIFuBenData.getInstance().index.ToString()] as Dictionary<string, object>);
		
		// These four labels are parented to gameObject rather than content, so they are placed in
		// the window's own coordinates. They stay empty until setMyRankData fills them.
		indexLabel=UICreate.createLabel(gameObject,"",0,0,100,30,20);
		indexLabel.pivot = UIWidget.Pivot.Left;
		indexLabel.transform.localPosition=new Vector3(40,-488,0);
		indexLabel.name="myIndex";
		indexLabel.depth=3;
		
		nameLabel=UICreate.createLabel(gameObject,"",0,0,100,30,20);
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.name="myName";
		nameLabel.depth=3;
		nameLabel.transform.localPosition=new Vector3(169,-488,0);
		
		
		modelLabel=UICreate.createLabel(gameObject,"",0,0,100,30,20);
		modelLabel.pivot = UIWidget.Pivot.Center;
		modelLabel.depth=3;
		modelLabel.name="myModel";
		modelLabel.transform.localPosition=new Vector3(402,-488,0);
		
		timeLabel=UICreate.createLabel(gameObject,"",0,0,100,30,20);
		timeLabel.pivot = UIWidget.Pivot.Center;
		timeLabel.depth=3;
		timeLabel.name="myTime";
		timeLabel.transform.localPosition=new Vector3(513,-488,0);
		// Waits one frame before scaling. For a 1280x720 screen the scale is 1280/1136 ≈ 1.127 by
		// 720/640 = 1.125.
		yield return 0;
		gameObject.transform.localScale = new Vector3(GlobalVar.fullScreenWidth / 1136.0f, GlobalVar.fullScreenHeight / 640.0f, 1);
		// Runs only after every label it writes to exists.
		setMyRankData();
	}
	
	public void setMyRankData ()
	{
		// timeLabel is the last label initUI creates. If it is still null, the coroutine has not
		// reached that point, so a call coming early through setListData does nothing.
		if (timeLabel == null)
			return;
		AIFuBenData i = AIFuBenData.getInstance();
		indexLabel.text=i.current_rank_pos.ToString();
		nameLabel.text=PlayerData.getInstance().data.nickname;
		modelLabel.text=AIFuBenUtil.getModelStr(i.current_model - 1);
		timeLabel.text=AIFuBenUtil.formateTime(i.current_pass_time);
		//诡异之地 时间 = 在队列时间
		if(i.index == 7) {
			// For index 7 the raw pass-time value is shown without formatting. The title's column
			// caption is also swapped for a different string.
			timeLabel.text= i.current_pass_time.ToString();
			titleLabel.text = titleLabel.text.Replace(LanUtil.getValue(102316), LanUtil.getValue(107465));
		}
	}
	
    private System.Collections.Generic.Dictionary<string, object> configDic;

    private System.Collections.Generic.List<LockImage> rewardList;
    /// <summary>
    /// 初始化奖励信息
    /// </summary>
    /// <param name="obj"></param>
    private void initRewardInfo(Dictionary<string, object> obj)
    {
        // Awards come from the single or team list depending on teamFlag. At most five tiers are
        // drawn, each with at most three items. Tier i's title sits at y = -(i+1)*106+90, so tier
        // 0 is at -16. Its icons sit at y -76 and x 670, 752, 834.
        rewardList = new List<LockImage>();
        string rewardStr = AIFuBenData.getInstance().teamFlag == 0 ? "single_script_awards" : "team_script_awards";

        ToolVO vo = null;
        List<object> rewardList2 = obj[rewardStr] as List<object>;
        Dictionary<string, object> infoObj;
        bool first = false;
        
        int i = 0,j;
        int l = rewardList2.Count;
		
		for(i = 0;i < l;i++)
		{
			// Returns rather than breaks. Nothing follows the loop, so the effect is the same.
			if(i >= 5)
				return ;
			first=false;
			infoObj = rewardList2[i] as Dictionary<string, object>;
			
			// Inclusive range test. A tier with rank 4 and rank_max 10 matches a last_rank of 7.
			// It also matches last_rank values 4 and 10.
			if(JsonUtil.getInt(infoObj, "rank") <= AIFuBenData.getInstance().last_rank && JsonUtil.getInt(infoObj, "rank_max") >= AIFuBenData.getInstance().last_rank)
			{
				first = true;
			}
			
			int m;
			List<object> data;
			UISlicedSprite uiSlicedSprite;
			GameObject gobj3;
			LockImage vo2;
			
			
	        UILabel titleLabe = UICreate.createNormalLabel(content, JsonUtil.getString(infoObj, "title_txt"), 0, 0, 100, 30, 20);
	
	        titleLabe.transform.localPosition = new Vector3(630, -(i + 1) * 106 + 90, 0);
	        titleLabe.name = LanUtil.StringProfile("rewardTitleLabel", i + "");
	        titleLabe.SetDimensions(200, 30);
			
			data=infoObj["awards"] as List<object>;
			m=data.Count;
			for(j=0; j < m; j++)
			{
				if(j >= 3)
					break ;
				// The j-th award's id, count and bind flag are read through the keys "j.0", "j.1"
				// and "j.2". The same ToolVO object is then given to both the tier icon and the
				// own-reward icon.
				vo = MoreUtil.getVoById(JsonUtil.getString(data, LanUtil.StringProfile(j + "", ".0")));
				
				vo.counts = JsonUtil.getInt(data, LanUtil.StringProfile(j + "", ".1"));
				vo.bind=JsonUtil.getInt(data,LanUtil.StringProfile(j + "", ".2"));

				uiSlicedSprite=UICreate.createImageGrid(content,670+j*82,-(i+1)*106+30);
				uiSlicedSprite.depth=1;
				
                gobj3 = new GameObject();
                vo2=gobj3.AddComponent<LockImage>();
				gobj3.name=LanUtil.StringProfile("iconImage",i + "_",j + "");
                gobj3.layer = content.layer;
                gobj3.transform.parent = content.transform;
				
                vo2.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                vo2.setLocation(670 + j * 82, -(i + 1) * 106 + 30, -0.1f);
                vo2.cellType = PackConfig.cellClickType.DEFAULT;
                // Every LockImage created here is recorded so destroy can clean it up.
                this.rewardList.Add(vo2);
                vo2.Value = vo;
                vo2.setPackImageDepth(2);
				
				
				// The player's matching tier is drawn a second time in the own-info area, at x
				// 400+j*106 and y -530. If more than one tier matches, their icons are placed at
				// the same spots.
				if (first == true)
                {
                    //绘制底,说明你领了这个物品
                    uiSlicedSprite = UICreate.createImageGrid(content, 400 + j * 106, -530);
					uiSlicedSprite.depth = 1;
                    gobj3 = new GameObject();
                    vo2=gobj3.AddComponent<LockImage> ();
					gobj3.name=LanUtil.StringProfile("myReward",i + "_",j + "");
                    gobj3.layer = content.layer;
                    gobj3.transform.parent = content.transform;
					
                    vo2.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                    vo2.setLocation(400 + j * 106, -530f, -0.1f);
                    vo2.cellType = PackConfig.cellClickType.DEFAULT;
                    this.rewardList.Add(vo2);
                    vo2.Value = vo;
                    vo2.setPackImageDepth(2);
				}
			}

		}
    }

    private void descClickHandler(GameObject go)
    {
		IntroduceWindow.getInstance(FactionUtil.config[descKey].ToString(),-1).show();
    }
	
    public void setListData()
    {
        // Refreshes the player's row first, then hands the ranking rows to the list.
        setMyRankData();
        dragList.setListData(AIFuBenData.getInstance().rankData);
        //如果数据比显示的数据大
        if (AIFuBenData.getInstance().rankData.Count > 9)
        {
            dragList.uiDPanel.enabled = true;
            dragList.SetDragIfFit(true);
        }
        else
        {
            dragList.SetDragIfFit(false);
            dragList.uiDPanel.enabled = false;
        }
    }

    /// <summary>
    /// 如果没有可领取的奖励。就不要有领取奖励按钮哦..
    /// </summary>
	public void setRewardTxt()
    {
		// Only ever disables the button; nothing in this class re-enables it afterwards.
		rewardButton.enable=false;
    }

    private void getRewardHandler(GameObject go)
    {
        if (AIFuBenData.getInstance().isHasReward)
        {
			// The body carries teamFlag, so whoever handles the claim can tell single rewards from
			// team rewards.
			AppFacade.getInstance().SendNotification("S_AIFUBEN_REWARD",AIFuBenData.getInstance().teamFlag);
        }
    }
	
    public override void destroy()
    {
        // Removed by name, so this string must match the name the mediator registered with in
        // OnStart.
        AppFacade.getInstance().RemoveMediator("AIFuBenRankMediator");
        if (centerBg != null)
        {
            centerBg.Unload();
            centerBg = null;
        }
        if (dragList != null)
        {
            dragList.dispose();
            dragList = null;
        }
        if (titleLabel != null)
        {
            Destroy(titleLabel);
            titleLabel = null;
        }
		
        if (bgSprite != null)
        {
            Destroy(bgSprite);
            bgSprite = null;
        }
        if (dragBgSprite != null)
        {
            Destroy(dragBgSprite);
            dragBgSprite = null;
        }
        // Clears the selection kept on the shared singleton, so the next time the window opens no
        // stale cell or image is selected.
        AIFuBenData.getInstance().currentSelectedIndexCell =null;
        AIFuBenData.getInstance().currentSelectedImageCell =null;
        AIFuBenData.getInstance().currentSelectedImage =-1;
        AIFuBenData.getInstance().currentSelectedIndex =-1;
		// Each LockImage is cleaned before its component is destroyed. A null list counts as zero
		// items.
		int i = 0, l = rewardList != null ? rewardList.Count : 0;
		for (i = 0; i < l; i++)
		{
			LockImage a = rewardList[i];
			if (a != null)
			{
				a.Clean();
				Destroy(a);
				a = null;
			}
		
		}
		if (rewardList != null)
		{
			rewardList.Clear();
			rewardList = null;
		}
        
        base.destroy();
        // Sent after base teardown, as a "menuOpen" notification carrying the "aiFuBen" module
        // parameter.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("aiFuBen", 0, 0));
    }
}
