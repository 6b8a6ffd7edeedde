/*
 * Draws a horizontal experience bar and plays queued experience-gain effects above it. Awake
 * registers the mediator, loads the "level" config and builds the sprites and panel. updateData
 * sizes the foreground from the player's experience against the next level's threshold.
 * ShowAddExpEffect only queues an item; Update plays one queued item per interval. The mediator
 * empties that queue when it receives "sceneEnterAfter".
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;

public class ExpProgress : MonoBehaviour {
	
	/// <summary>
	/// A left-pivoted foreground at x -433 and 868 wide has its right edge at 435, which is also
	/// the right edge of the 870-wide background centred on 0.
	/// </summary>
	private int FULL_EXP_WIDTH = 868;
	private UIPanel uipanel;

	private UISprite bg;

	private GameObject geBg;
	protected UISlicedSprite pro;

	/// <summary>
	/// Filled by ShowAddExpEffect and drained from the front by Update.
	/// </summary>
	private List<ExpAddVO> expAddList;

	private Dictionary<string, object> config;


    private static ExpProgress instance;
	/// <summary>
	/// Seconds between two played effects.
	/// </summary>
	private float deltaTime = 0.7f;
	private float totalTime = 0f;

	/// <summary>
	/// Local position that showEverything tweens back to; getInstance overwrites it from the
	/// bottom-left anchor.
	/// </summary>
	private static Vector3 pos = new Vector3(-134,-326,0);

	private ExpProgressMediator ExpMediator;
	void Awake () {
		ExpMediator = new ExpProgressMediator(this);
		AppFacade.getInstance().RegisterMediator(ExpMediator);
		
		config = ConfigManager.getInstance().getMiniJson("level") as Dictionary<string,object>;
		expAddList = new List<ExpAddVO>();
		
		// 屏幕中的经验条
		if (bg == null) {
			bg = UICreate.createUISprite(this.gameObject, "expBg", 0f, 11, null, null);
			bg.SetDimensions(870, 10);
			bg.name = "expBg";
			bg.transform.localPosition = new Vector3(0, 11, -10);
		}
		//背景下的格子。。用来标示等级
		if (pro == null) {
			pro = NGUITools.AddWidget<UISlicedSprite>(this.gameObject);
			pro.name = "Foreground";
			pro.pivot = UIWidget.Pivot.Left;
			// 进度的材质、图片
			pro.atlas = MyUISettings.atlas;
			pro.spriteName = "expFg";
			pro.transform.localPosition = new Vector3(-433, 11, 0);
			pro.depth = 1;
			pro.SetDimensions(1,10);
		}
		if (geBg == null) {
			geBg = UICreate.createGameObject(this.gameObject, -435f, 11f, 0);
			geBg.name = "lineArray";
			UISprite[] lines = new UISprite[9];
			int posLine = 0;
			// The nine marks sit at 87, 174 … 783 from x -435, so the 870-wide background is split
			// into ten 87-pixel segments.
			for (int i = 0; i < 9; i++) {
				posLine += 87;
				lines [i] = UICreate.createUISprite (geBg.gameObject, "black_bg", posLine, 0f, null, null);
				lines [i].transform.localScale = Vector3.one;
				lines [i].SetDimensions (3, 10);
				lines [i].depth = 3;
				lines [i].color = new Color (1f, 1f, 1f, .5f);
			}
		}
		
		
		if (uipanel == null){
			uipanel = this.gameObject.AddComponent<UIPanel>();
			uipanel.depth = 14;
		}

	}

	public void updateData(){
		int playerLevel = PlayerData.getInstance().data.lvl;//当前等级
		// Values above 1000 are reduced modulo 1000, so 1205 becomes 205; exactly 1000 is kept as
		// is.
		if (PlayerData.getInstance().data.lvl > 1000)//判断是否转生系统
			playerLevel = PlayerData.getInstance().data.lvl % 1000;//转生后等级
		//未满级
		if (playerLevel < Convert.ToInt32(config["top_level"])) {    //未满级
			// The config entry is keyed by the next level as a string, and its first element is
			// the experience needed to reach it.
			List<object> upData=JsonUtil.getMiniObject (config,(playerLevel+1).ToString()) as List<object>;
			long expMax=long.Parse (upData[0].ToString ());//满经验
			
			//计算经验条长度
			float fullness = (float)((double)PlayerData.getInstance().data.exp / expMax);
			float barWidth = FULL_EXP_WIDTH * (fullness > 1? 1 : fullness);
			pro.SetDimensions ((int)barWidth, 10);
		} else {
			pro.SetDimensions (FULL_EXP_WIDTH, 7);//满级经验长度
		}
		
	}

	public void ShowAddExpEffect(ExpAddVO expAddVO ) {
		expAddList.Add(expAddVO);
	}


	public void Update() {
		if(expAddList == null) {
			expAddList = new List<ExpAddVO>();
		}

		// The timer advances only while items are waiting, and subtracting the interval keeps any
		// overshoot. At most one item plays per frame.
		if (expAddList.Count > 0) {
			
			totalTime +=  Time.deltaTime;
			if(totalTime < deltaTime) {
				return;
			} else {
				totalTime -= deltaTime;
			}
			
			float offsetX = 330;
			
			ExpAddVO expAddVO = expAddList[0];//播动画
			expAddList.RemoveAt(0);
			ExpEffect expProgressAni = UIPool.getMono<ExpEffect>(gameObject, offsetX, 125f*GlobalVar.winScale);
			SkillPointEffect skillPointEffect = UIPool.getMono<SkillPointEffect>(gameObject, -80, 125f*GlobalVar.winScale);
			// Passes the foreground's right edge relative to the effect's x of 330; with a width
			// of 217 that is -433 + 217 - 330 = -546.
			expProgressAni.Show(expAddVO, (int)(pro.transform.localPosition.x + pro.width - offsetX));
			skillPointEffect.Show(expAddVO);
		}
	}
		
	/// <summary>
	/// The lazy singleton is parented to the main panel and scaled by winScale, and pos is
	/// recomputed here before it is applied.
	/// </summary>
	public static ExpProgress getInstance() {
		if (instance == null) {
			GameObject go = new GameObject ();
			GameObject father = DataUtils.getMainPanelGo;
			
			instance = go.AddComponent < ExpProgress > ();
			go.name = "ExpProgress";
			go.transform.parent = father.transform;
			pos = MainPanel.bottomLeft.transform.localPosition + new Vector3(434 * GlobalVar.winScale, -6, 0);
			go.transform.localPosition = new Vector3 (0, 0, 0);
			go.transform.localScale = new Vector3 (GlobalVar.winScale, GlobalVar.winScale, GlobalVar.winScale);
			
			instance.gameObject.transform.localPosition = pos;
			
		}
		return instance;
	}
	
	public void showEverything(bool isShow) {
		if(isShow){
			// Showing tweens back to pos and hiding tweens 400 units lower, both in local space.
			iTween.MoveTo(this.gameObject, iTween.Hash("position",pos,"time",MainWinUtil.flashShowTime,
			                                           "islocal",true,"oncomplete","SwithOutEnd"));
		}else{
			iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(pos.x,pos.y-400,pos.z),"time",MainWinUtil.flashHideTime,
			                                          "islocal",true,"oncomplete","SwithOutEnd"));
		}
	}
	
	void OnDestory () {
		// The string matches ExpProgressMediator.NAME.
		AppFacade.getInstance().RemoveMediator("ExpProgressMediator");
		
		
	}

	// 清理UI缓存数据
	public void clear(){
		if(expAddList != null) {
			expAddList.Clear();
		}
	}
}

/// <summary>
/// On "sceneEnterAfter" it clears the view's queue, so effects queued before a scene change are not
/// played after it.
/// </summary>
public class ExpProgressMediator : Mediator
{
    public new const string NAME = "ExpProgressMediator";

    // 构造函数
    public ExpProgressMediator(System.Object viewComponent)
        : base(NAME, viewComponent)
    {

    }

    public ExpProgress getView() {
        return ViewComponent as ExpProgress;
    }

    // 列举消息
    public override IList<string> ListNotificationInterests()
    {
        List<string> list = new List<string>();
		list.Add("sceneEnterAfter");
        return list;
    }

    // 收到响应
    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        String name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
			case "sceneEnterAfter":{
				getView().clear();
				break;
			}
            default:
                break;
        }
    }
}
