/*
 * Faction-war copy info panel. Beside the base leave button it builds a score board with a star
 * sprite, a countdown label and a progress bar, plus a collapsible block with the copy's name and
 * tips. rUpdateStarInfo reads FuBenManager's factionCopyInfo to set the remaining seconds, the
 * total time, the star sprite and the label format, then shows the board. Update counts down once
 * per accumulated second, moving the bar and rewriting the label. Once the count drops below zero
 * it writes one fixed text (language key 310428).
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

/// <summary>
/// 阵营战副本界面
/// </summary>
public class CopyFactionInfoPanel : BaseCopyInfoPanel
{
	private GameObject objParent;
	private UISprite btnExpand;
	private UILabel lblInfo;
	private string strInfo;
	private UILabel scoreLabel;
	private string scoreLv;
	private long countDownT = 0;
	private float decTotalTime = 0;
	private UISprite xx;
	private float oneSecond = 0;
	private UIProgressBar pBar;
	private bool isFail = false;

	protected override void registerMediator() 
	{
		AppFacade.getInstance().RegisterMediator( new CopyFactionInfoMediator(this));
	}
	
	protected override void removeMediator() 
	{ 
		AppFacade.getInstance().RemoveMediator(CopyFactionInfoMediator.NAME);
	}
	
	protected override void initUI() 
	{
		base.initUI();

		// 倒计时背景
		scoreBG = UICreate.createUISprite(gameObject,"board10", MainPanel.bottomLeft.transform.localPosition.x + GameCopyConst.HALF_INFO_PANEL_WIDTH-10, 185, null, null);
		scoreBG.SetDimensions(254, 72);
		// 扫荡 星级
		xx = UICreate.createUISprite (scoreBG.gameObject, "1x", -83f, 5f, null,atlas);	//1-5 X
		xx.transform.localScale = new Vector3 (0.3f, 0.3f);
		xx.depth = 1;
		// 时间
		scoreLv = GameCopyConst.COPY_START_STR[0];
		scoreLabel = UICreate.createLabelType(scoreBG.gameObject,scoreLv, 101, 0 , 0, 1, 1, 20 );
		scoreLabel.pivot = UIWidget.Pivot.TopLeft;
		scoreLabel.transform.localPosition = new Vector3(-40,25);

		UISprite starImg = UICreate.createUISprite(scoreBG.gameObject, "jinducao", -1, -26 , null, atlas);
		starImg.depth = 1;
		starImg.SetDimensions(236, 9);
		
		// The progress bar uses the track sprite as its background, with a slightly smaller sprite
		// drawn over it as the foreground.
		pBar = starImg.gameObject.AddComponent<UIProgressBar>();
		pBar.backgroundWidget = starImg;

		UISprite spForeground = UICreate.createUISprite(scoreBG.gameObject, "jindutiao2", -1 , -26 , null, atlas);
		spForeground.depth = 1;
		spForeground.SetDimensions(234, 7);
		
		pBar.foregroundWidget = spForeground;
		// Stays hidden until rUpdateStarInfo finds factionCopyInfo set.
		scoreBG.gameObject.SetActive(false);


		// 副本说明
		objParent = new GameObject();
		objParent.name = "infoParent";
		objParent.transform.parent = gameObject.transform;
		objParent.transform.localPosition = Vector3.zero;
		objParent.transform.localScale = Vector3.one;
		
		spTitleBg = UICreate.createUISprite(objParent,"renwulan_Btn4" , MainPanel.bottomLeft.transform.localPosition.x + 15f , 34  , null ,MyUISettings.atlas2);
		spTitleBg.SetDimensions(40,237);
		UICreate.createLabelType (spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -13, 0, 26,200,24);
		
		UISprite renwuImg = UICreate.createUISprite (spTitleBg.gameObject, "renwuzhuizong",  150, 7);
		renwuImg.SetDimensions(260, 218);
		renwuImg.depth = 1;
		BoxCollider renwuCollider = renwuImg.gameObject.AddComponent<BoxCollider>();
		renwuCollider.size = new Vector3 (260, 218);

		strInfo = JsonUtil.getString(data, "tips");
		lblInfo = UICreate.createLabelType(renwuImg.gameObject, "", 101, 0, 0, 1 ,1 , 20);
		lblInfo.pivot = UIWidget.Pivot.TopLeft;
		lblInfo.transform.localPosition = new Vector3(-123f, 89f);
		lblInfo.depth = 2;
		lblInfo.spacingY = 4;

		updateInfo();
		
		btnExpand = UICreate.createUISprite(spTitleBg.gameObject,"renwulan_Btn1" , 0 , 100 , onArrowChange , MyUISettings.atlas2);
		btnExpand.depth = 2;
		btnExpand.SetDimensions(40,57);
		
		rUpdateStarInfo();
	}

	private void updateInfo(){
		// The tips text is a format string; placeholders {0} to {5} are filled with these fixed
		// values.
		lblInfo.text = string.Format(strInfo,1,10,1000,1,1,1);
	}

	private void onArrowChange(GameObject go){ 
		UISprite icon = go.GetComponent<UISprite>();
		if(icon.spriteName == "renwulan_Btn1"){
			icon.spriteName = "renwulan_Btn4right";
			TweenPosition.Begin(objParent, 0.1f, new Vector3(-300,0f,0)).method = UITweener.Method.EaseIn;
			// Same toggle as the story-map panel, but here the button's net x shift is -300 + 294
			// = -6, so it stays near its place while the block slides away.
			TweenPosition.Begin(icon.gameObject, 0.1f, new Vector3(294,100,0)).method = UITweener.Method.EaseIn;
		}else{
			icon.spriteName = "renwulan_Btn1";
			TweenPosition.Begin(objParent, 0.1f, new Vector3(0,0,0)).method = UITweener.Method.EaseIn;
			TweenPosition.Begin(icon.gameObject, 0.1f, new Vector3(0,100,0)).method = UITweener.Method.EaseIn;
		}
	}

	internal void rUpdateStarInfo() 
	{ 
		if(FuBenManager.getInstance().factionCopyInfo != null){
			// Remaining seconds are (decStarTime - now)/1000, e.g. a decStarTime 60000 ahead gives
			// 60. decTotalTime gets the same /1000 scaling so the bar ratio compares like units.
			scoreBG.gameObject.SetActive(true);
			// 剩余时间
			countDownT = ((long)FuBenManager.getInstance().factionCopyInfo.decStarTime  - TimeUtil.getNowTick())/1000;
			// 领取奖励副本扫荡时间
			decTotalTime = FuBenManager.getInstance().factionCopyInfo.decTotalTime/1000;
			// 扫荡星级更新  XX/5星
			xx.spriteName = FuBenManager.getInstance().factionCopyInfo.star+"x";
			// Stars 1 to 5 select COPY_START_STR[0..4]; e.g. 3 stars picks index 2, whose {0}
			// later takes the time text.
			scoreLv = GameCopyConst.COPY_START_STR[FuBenManager.getInstance().factionCopyInfo.star-1];
		}
	}

	private void updatescoreLabel(string time){ 
		// A null or empty time shows language text 310428 instead of a formatted time.
		if(string.IsNullOrEmpty(time)){ 
			if(scoreLabel != null) scoreLabel.text=LanUtil.getValue(310428); 
		}else{
			scoreLabel.text= string.Format(scoreLv,time);
		}
	}

	private void Update() {
		oneSecond+=Time.deltaTime;
		if(oneSecond >= 1){
			// Subtracting one second instead of resetting to zero keeps the leftover fraction, so
			// ticks do not drift with frame timing.
			oneSecond --;
			countDownT--;
			// A long divided by a float gives a float ratio; e.g. 59 seconds left of 120 sets the
			// bar to about 0.49. Once countDownT is negative the label stops updating.
			pBar.value = countDownT/decTotalTime;
			if(countDownT < 0) return;
			string str = DateUtil.MsToStr((int)countDownT, false);
			updatescoreLabel(str);
		}else if(!isFail && countDownT < 0){
			updatescoreLabel("");
			isFail = true;
		}
	}
}
