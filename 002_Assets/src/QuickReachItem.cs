/*
 * Shows a bobbing cloud icon for a quick-travel shortcut. Clicking it either starts a quick-buy or
 * sends the player to the route target in the QuickReachVo. SetData may come before or after
 * OnStart: isCreated defers the sprite work until the sprite exists, and OnStart then applies the
 * stored data.
 */
using UnityEngine;
using AssemblyCSharp;

public class QuickReachItem : BasePanel
{
	
	private UISprite sprYun;
	private UIEffect effYun;
	public delegate void OnClick(object param);
	public OnClick onClick;
	
	private QuickReachVo flyVo;
	private bool isCreated = false;
	private string sprYunStr = "iconx_yun";

	/// <summary>
	/// Both ids are counted together for stock; the second is also the one quick-bought.
	/// </summary>
	private string[] shoeID = new string[]
	{
		"3180030000001","3180030010001"
	};

	protected override void OnStart ()
	{
		base.OnStart ();
		sprYun = UICreate.createUISprite (gameObject, sprYunStr, 0, -5, OnClickYun);
		isCreated = true;
		
		SetDepth (depth);

		UpdateData();
	}

	public override void dispose ()
	{
		base.dispose ();
		
		flyVo = null;
	}

	private void OnClickYun (GameObject go)
	{
		if(flyVo == null || flyVo.reach2DoVO == null)
			return;

		if(flyVo.state == 0)
		{
			FloatTextControl.Show (LanUtil.getValue(116011));
			return;
		}

		PackInfoVO pack = PackListUtil.getInstance().getDragInfoVO(shoeID);
		// With no stock and a VIP level of 0 or less, a quick-buy opens; otherwise the travel goes
		// ahead.
		if(pack.counts<=0 && VipInfoVO.getInstance().getVipLv()<=0)
		{
			MallConfig.QuickBuy(shoeID[1]);
		}
		else
		{
			PopupUtil.closeAllWin();
			BaseVo baseVo = new BaseVo();
			baseVo.sceneId = flyVo.reach2DoVO.sceneId;
			baseVo.posX = (int)flyVo.reach2DoVO.absolute.x;
			baseVo.posY = (int)flyVo.reach2DoVO.absolute.y;

			if(flyVo.reach2DoVO != null)
				WorldMapUtil.endPoint = flyVo.reach2DoVO;

			// Makes the route's task the tracked task and refreshes all tasks before sQuickReach
			// is sent with the truncated route coordinates.
			TaskManager.GetInstance().lastTrackTaskID = flyVo.taskID;
			TaskListenerManager.GetInstance().dispatchEvent(new TaskUpdateVO(TaskUpdateType.UPDATE_ALL, null));

			AppFacade.getInstance().SendNotification("sQuickReach",baseVo);
		}

	}
	
	private void openShopUI()
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0,1,null,"2"));
		MallWindow.instance.OpenWindow(double.Parse(shoeID[1]));
	}

	public void SetData(QuickReachVo vo)
	{
		flyVo = vo;
		if(!isCreated)
			return;

		UpdateData();
	}

	private void UpdateData()
	{
		TweenPosition tween = sprYun.GetComponent<TweenPosition>();
		// State 0 tints the cloud cyan. State 2 also shows a glow effect, which is created once
		// and afterwards only toggled.
		if(flyVo.state == 0)
		{
			sprYun.color = new Color(0,1,1);
		}
		else
		{
			sprYun.color = Color.white;
		}

		// The tween is created on the first call only; later calls reuse it and reapply
		// ease-in-out ping-pong.
		if(tween == null)
			tween = TweenPosition.Begin (sprYun.gameObject,3,new Vector3(0,5,0));

		tween.method = UITweener.Method.EaseInOut;
		tween.style = UITweener.Style.PingPong;

		tween.enabled = true;

		if(flyVo.state == 2)
		{
			if(effYun == null)
					effYun = UICreate.createEffect(sprYun.gameObject,
					                               UrlManager.ModelPath("GUI_task_jindouyun_faguang","effects/mainUI")
					                               ,540,-18f,0,LoadFinish,true);

			effYun.gameObject.SetActive(true);
		}
		else
		{
			if(effYun != null)
				effYun.gameObject.SetActive(false);
		}
	}

	private void LoadFinish(GameObject go)
	{
		// Reads the parent panel's corners with its z set to 0, restores the position, then clips
		// the effect to that vertical span with a ±1000 horizontal range.
		UIPanel goParent = NGUITools.FindInParents<UIPanel>(go);
		
		Vector3 parentPos = goParent.transform.position;
		goParent.transform.position = new Vector3(parentPos.x,parentPos.y,0);

		Vector3 clipLeft = goParent.worldCorners[0];
		Vector3 clipRight = goParent.worldCorners[2];
		
		goParent.transform.position = parentPos;

		float width = DataUtils.getMainUIGo.transform.localPosition.x;
		
		Vector4 viewRect = new Vector4(-1000,clipLeft.y,1000,clipRight.y);
		EffectUtil.SetClip(go,viewRect);
	}

	public void SetDepth(int depth)
	{
		this.depth = depth;
		if(!isCreated)
			return;

		// The sprite sits one depth above the stored value; before OnStart only the value is kept,
		// and OnStart applies it.
		sprYun.depth = depth+1;
	}

	public void SetSprYun(string yunStr)
	{
		sprYunStr = yunStr;
	}

}
