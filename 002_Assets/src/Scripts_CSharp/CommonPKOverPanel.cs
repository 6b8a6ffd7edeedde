/*
 * Full-screen result window for a common PK match. OnStart loads the gameCopy atlas and builds the
 * view in initUI once it arrives: a name bar, two portraits placed off screen at x = ±1000, a VS
 * sprite, a reward board with the rank line and item cells, and a quit label. startTween then
 * chains iTween steps through named callbacks: the VS shrinks, the portraits slide in, the board
 * fades in and a frame timer starts the countdown. Reaching zero or leaving the PK map closes the
 * window, which requests the arena PK menu and then the copy exit.
 */
using UnityEngine;
using AssemblyCSharp;

class CommonPKOverPanel : FullWindow
{
	// 资源
	private UIAtlas _atlas;

	// 人物
	private Image _imgLeft;
	private Image _imgRight;
	private UILabel _lblMyName;
	private UILabel _lblOtherName;

	// vs
	private UISprite _spVS;

	// 物品
	private UISprite _spItem;
	private UISprite _spRewardParent;

	// Tap关闭
	private UILabel _labQuit;
	/// <summary>
	/// Starting value of the quit countdown; it drops by one per timer callback, and the window
	/// closes once it reaches 0.
	/// </summary>
	private int overCountDown = 15;

	protected override void OnStart() 
	{
		updateReaderQ(3400);
		gameObject.name = "CommonPKOverPanel";
		transform.localPosition = new Vector3(0, 0, -10);
		LoadManager.getInstance().LoadModuleResource( UrlManager.ModuleAtlasPath("gameCopy","").Replace("?",""), initUI);
	}
	public override void OnClose(GameObject gameobject) {
		// The timer is removed first so TimeCallBack cannot run again after the window begins
		// closing.
		FrameTimerManager.getTimer().remove(TimeCallBack);
		base.OnClose(gameobject);

		AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("ArenaPKWindow"));
		AppFacade.getInstance().SendNotification("sFubenExit");
	}
	public override void SetOpenData(object data)
	{
		base.SetOpenData(data);
	}

	//==================================================================================================
	private void initUI(LoadParam param)
	{
		_atlas = param.uiatlas;
		//背景
		UISprite bg = UICreate.createUISprite(content, "board2", 0, 284, null, _atlas);
		bg.depth = -3;
		bg.SetDimensions(1150,76);

		var lab = UICreate.createLabelType(bg.gameObject, "[ffe600]VS[-]", 101, 0, 0, 1, 1, 26);

		_lblMyName = UICreate.createLabelType(bg.gameObject, PlayerData.getInstance().data.nickname, 101, 0, 0, 1, 1, 26);
		_lblMyName.pivot = UIWidget.Pivot.Right;
		_lblMyName.transform.localPosition = new Vector3(-100f, 0f);
		_lblOtherName = UICreate.createLabelType(bg.gameObject, GameCopyManager.getInstance().getBasePKTargetName(), 101, 0, 0, 1, 1, 26);
		_lblOtherName.pivot = UIWidget.Pivot.Left;
		_lblOtherName.transform.localPosition = new Vector3(100f, 0f);

		//胜利的大图片背景
		_imgLeft = UICreate.createImage(content, UrlManager.GetImagesPath("fuben/pvp_bg1.png"), -1000, -34, 50, 50);
		_imgLeft.setSize(662, 570);
		_imgLeft.setDepth(-2);
		_imgLeft.setEnable(false, false);
		// The loser's portrait is grayed: the left side when the player lost, the right side when
		// the player won.
		_imgLeft.setGray(!GameCopyManager.getInstance().isCommonPKWin());
		_imgLeft.onLoadComplete = onRoleLoadFinish;
		loadRole(_imgLeft.gameObject, "pvp_npc" + getGender(PlayerData.getInstance().data.occCareer),
		         GameCopyManager.getInstance().isCommonPKWin() ? "pvp_melverix" : "pvp_fu", -166, !GameCopyManager.getInstance().isCommonPKWin());
		
		_imgRight = UICreate.createImage(content, UrlManager.GetImagesPath("fuben/pvp_bg2.png"), 1000, -34, 50, 50);
		_imgRight.setSize(662, 570);
		_imgRight.setDepth(-2);
		_imgRight.setEnable(false, false);
		_imgRight.setGray(GameCopyManager.getInstance().isCommonPKWin());
		_imgRight.onLoadComplete = onRoleLoadFinish;
		loadRole(_imgRight.gameObject, "pvp_npc" + getGender(GameCopyManager.getInstance().getBasePKTargetOCC()),
		         GameCopyManager.getInstance().isCommonPKWin() ? "pvp_fu" : "pvp_melverix", 96, GameCopyManager.getInstance().isCommonPKWin());
		
		//VS背景
		_spVS = UICreate.createUISprite(content, "pvp_vs", 0, 0, null, _atlas);
		_spVS.depth = 2;

		//胜利或者失败
		//创造物品背景
		int oldRank = GameCopyManager.getInstance().oldRank;
		int newRank = GameCopyManager.getInstance().getCommonPKOverResultScore();		
		_spRewardParent = UICreate.createUISprite (content, "board10", 0, 0, null, null);
		_spRewardParent.SetDimensions(500, 180);
		_spRewardParent.depth = 4;
		_spRewardParent.transform.localPosition = new Vector3 (-325f, -145 - 90, -250);
		//排名
		UILabel titleScore = UICreate.createLabelType(_spRewardParent.gameObject, string.Format(LanUtil.getValue(181160), newRank), 101, 0, 0, 1, 1, 22);
		titleScore.pivot = UIWidget.Pivot.TopLeft;
		titleScore.transform.localPosition = new Vector3(-235,51f,0f);
		if(oldRank == newRank)
		{
			titleScore.text = LanUtil.getValue(181161);
		}
		titleScore = UICreate.createLabelType(_spRewardParent.gameObject, LanUtil.getValue(181162), 101, 0, 0, 1, 1, 22);
		titleScore.pivot = UIWidget.Pivot.TopLeft;
		titleScore.transform.localPosition = new Vector3(-235,0f,0f);
		
		var itemList = GameCopyManager.getInstance().getCommonPKOverResultItemList();
		for(int i = 0; i < itemList.Count; i++)
		{
			// Item cells start at x = -123 inside the board and step by 90 units, e.g. -123, -33,
			// 57.
			createItem(_spRewardParent.gameObject, itemList[i].itemId.ToString(), -123+ 90*i, -30f, itemList[i].count);
		}
		
		//倒计时退出
		_labQuit = UICreate.createLabelType(content, string.Format(LanUtil.getValue(104001), overCountDown), 101, 0, 0);
		_labQuit.fontSize = 30;
		_labQuit.color =new Color(0, 0.5f, 1);
		_labQuit.transform.localPosition = new Vector3(0,-295f,-250);
		
		startTween();
	}
	
	/// <summary>
	/// Adds the role picture and the result sprite under a portrait. The sign of x decides whose
	/// gender is checked: a left image turns 180 degrees about y unless the player's value is 1,
	/// and a right one turns when the opponent's value is 1. isGray is true on the loser's side and
	/// is passed to setEnable.
	/// </summary>
	private void loadRole(GameObject go, string url,string resultStr,  int x, bool isGray)
	{
		Image img = UICreate.createImage(go, UrlManager.GetImagesPath("fuben/"+url+".png"), x, -18, 50, 50);
		img.setDepth(-1);
		img.setEnable(false, isGray);
		img.onLoadComplete = onRoleLoadFinish;
		if((x < 0 && getGender(PlayerData.getInstance().data.occCareer) != 1)
		   || (x > 0 && getGender(GameCopyManager.getInstance().getBasePKTargetOCC()) == 1))
		{
			img.transform.eulerAngles  = new Vector3(0, 180, 0);
		}

		UISprite bg = UICreate.createUISprite(go.gameObject, resultStr, 0, 0, null, _atlas);
		bg.depth = 0;
	}
	
	private void onRoleLoadFinish(GameObject go)
	{
		Image img = go.GetComponent<Image>();
		img.makePixelPerfect();
		// After sizing to the texture, the UV rect keeps the middle 98 percent, trimming one
		// percent from each edge of the picture.
		img.MainUITexture.uvRect = new Rect(0.01f, 0.01f, 0.98f, 0.98f);
	}
	
	private int getGender(int occ)
	{
		// Integer division keeps the hundreds digit of the occupation code, e.g. 203 gives 2;
		// loadRole uses it both in the file name and to decide mirroring.
		return occ / 100;
	}
	
	//依次执行
	//初始VS缩小、人物不显示、背景不显示、退出提示隐藏
	//VS缩小动画
	//启动人物动画  图片背景出现
	//背景出现动画   退出提示显示
	private void startTween()
	{
		// The VS starts at triple size and the board starts hidden at alpha 0, so the later steps
		// can reveal them.
		_spVS.transform.localScale = new Vector3(3,3,3);
		_spRewardParent.alpha = 0;
		_labQuit.gameObject.SetActive(false);
		// iTween calls the completion by method name on oncompletetarget, so renaming
		// vsAnimationEnd, imageAnimationEnd or OnValueUpdateTween breaks the chain without a
		// compile error.
		iTween.ScaleTo(_spVS.gameObject, iTween.Hash(
			"scale", new Vector3(1,1,1),
			"time", 0.4f,
			"islocal", true,
			"oncomplete","vsAnimationEnd",
			"oncompletetarget",gameObject
			));
	}
	
	private void vsAnimationEnd()
	{
		// Both portraits slide from ±1000 to ±237 in 0.3 s and keep their y; only the right tween
		// carries the next callback.
		iTween.MoveTo(_imgLeft.gameObject, iTween.Hash(
			"position", new Vector3(-237, _imgLeft.transform.localPosition.y, 0),
			"time", 0.3f,
			"islocal", true
			));
		
		iTween.MoveTo(_imgRight.gameObject, iTween.Hash(
			"position", new Vector3(237, _imgRight.transform.localPosition.y, 0),
			"time", 0.3f,
			"islocal", true,
			"oncomplete","imageAnimationEnd",
			"oncompletetarget",gameObject
			));
	}
	
	private void imageAnimationEnd()
	{
		_labQuit.gameObject.SetActive(true);

		//组合关系动画
		iTween.ValueTo(_spRewardParent.gameObject, iTween.Hash(
			"from", 0,
			"to", 1,
			"time", 0.15f,
			"islocal", true,
			"onupdate","OnValueUpdateTween",
			"onupdatetarget",gameObject
			));

		// The countdown starts only after the animations, so the label keeps its first value while
		// they play.
		FrameTimerManager.getTimer().add(1, 0, TimeCallBack);
	}

	private void OnValueUpdateTween(float value)
	{
		_spRewardParent.alpha = value;
	}

	private void TimeCallBack()
	{
		overCountDown--;
		_labQuit.text = string.Format(LanUtil.getValue(104001), overCountDown);
		// Leaving the PK map ends the window early, whatever count remains.
		if(overCountDown <= 0 || !FuBenUtil.isPKMap())
		{

			OnClose(null);
		}
	}

	private void createItem(GameObject parent, string id, float x, float y, long count)
	{
		ToolImage packImage = UICreate.create<ToolImage>(parent, 0,0,0);
		packImage.Value = MoreUtil.PackVo(id);
		packImage.cellType = PackConfig.cellClickType.DEFAULT;
		packImage.setPackImageDepth(6);
		packImage.setLocation(x, y, 0);
		packImage.setDepth(6);
		packImage.counts = count;
		packImage.name = id;
	}
}
