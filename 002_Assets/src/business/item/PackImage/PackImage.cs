/*
 * Item cell that adds item-specific markers on top of CoolDownImage: a "new" logo, a requirement
 * icon, an up or down score arrow, a grey disable background and an optional glow effect. SetValue
 * decides which markers to show each time data is assigned. Markers are created lazily on first
 * need and afterwards only toggled. A single click starts a frame timer, and a double click only
 * sets a flag. When the timer fires, clickCountHandle reads that flag and the cell type to choose
 * between using the item, opening details or showing a notice, and then clears the timer state.
 */
using System;
using AssemblyCSharp;
using UnityEngine;
using msg;

public class PackImage : CoolDownImage
{
	/// <summary>
	/// Render queue used for the glow effect; it is kept as d + 30 by ShowAndHideEffect, so the
	/// default 3410 gives this starting value.
	/// </summary>
	public int Q = 3440;
	private UIAtlasSimpleBg diableBg;
	private UIAtlasSimpleBg newLogo;
	private UISprite scoreChange;
	private UISprite hotTagImg;
	private UILabel hotTxt;
	private UIEffect strongEffect;
	private IToolVO voData;
	private UISprite needIcon;
	/// <summary>
	/// Set by ShowNotUseIcon. SetValue shows the disable background only when this is true.
	/// </summary>
	public bool showdiableBg = false;
	private int clickCounts=0;
	private bool isClickcount ;
	private bool isDoubleClick ;
	private String spritename="tab_bq1";
	private bool showEffect = false;
	private bool isShow=false;
	
	public PackImage()
	{

	}

	override protected void createChildren()
	{
		base.createChildren();
		strongEffect=UICreate.createEffect(this.gameObject, UrlManager.ModelPath("GUI_bag","effects/mainUI"), -2, 2, 0, LoadFinish, true);
		// The effect is built at once but stays hidden until ShowAndHideEffect(true) is called.
		strongEffect.gameObject.SetActive(showEffect);
	}

	private void LoadFinish(GameObject go)
	{
		EffectUtil.SetClip(go);
	}

	/// <summary>
	/// showEffect is stored even when strongEffect does not exist yet, so createChildren can apply
	/// it later. Example: d = 3500 sets the render queue and Q to 3530.
	/// </summary>
	public void ShowAndHideEffect(bool show,int d = 3410)
	{
		showEffect = show;
		Q = d + 30;
		if(strongEffect != null)
		{
			strongEffect.gameObject.SetActive(showEffect);
			if(showEffect)
			{
				LoadFinish(strongEffect.gameObject);
				EffectUtil.SetRenderQueue(strongEffect.transform, d + 30);
			}
		}

	}

	protected override void onSingeClickHandle()
	{
		if(isLock) return;
		if(isEmpty) return;
		// Only the first click in a window registers the timer. Further clicks before it fires are
		// ignored, so a pending double click can still be detected.
		if(!isClickcount)
		{
			isClickcount=true;
			FrameTimerManager.getInstance().add(5, 1, clickCountHandle, null);
		}
		
	}
	
	private void OnDoubleClick(){
		onDoubleClickHandle();

	}
	
	private void onDoubleClickHandle()
	{
		if(isLock) return;
		if(isEmpty) return;
		// Read by clickCountHandle when the timer fires, turning the pending single click into a
		// "use".
		isDoubleClick = true;
	}
	
	private void clickCountHandle()
	{
		// The branches are tried in order. A double click counts only in PACK cells, and every
		// other cell type falls through to the single-click branches.
		if(isDoubleClick && cellType == PackConfig.cellClickType.PACK)
		{
			isDoubleClick = false;

			// Props flagged unUse == 1 show a notice instead of being used.
			if(Value is PropsVO && (Value as PropsVO).unUse == 1)
			{
				OperateAlert.getInstance().show (LanUtil.getValue("100207"));
			}
			else
			{
				PackUtil.getInstance().useThing(Value);
			}
			
		}
		else if(cellType == PackConfig.cellClickType.TREASURE_STOCK)
		{
			openDetail();
		}
		else if(cellType == PackConfig.cellClickType.PACK_IN_TRADE && Value.bind == 1)
		{
			OperateAlert.getInstance().show(LanUtil.getValue(110448));
		}else if(cellType<0||Value == null)
		{
		}else{
			// The first click on a new item sends the tips notification and clears the flag, so
			// this happens only once per item.
			if((Value as ToolVO).isNew)
			{
				
				AppFacade.getInstance().SendNotification("sOpenPackItemTips",Value.index);
				
				(Value as ToolVO).isNew=false;
				if(newLogo!=null)newLogo.gameObject.SetActive(false);
			}
			if(cellType!=PackConfig.cellClickType.NONE&&cellType!=PackConfig.cellClickType.DOUBLE)
			{
				openDetail();
			}
		}
		// Resets the counters and removes the timer so the next click starts a fresh cycle.
		stopCount();
	}
	
	private void stopCount()
	{
		clickCounts=0;
		isClickcount=false;
		FrameTimerManager.getInstance().remove(clickCountHandle);
	}
	
	
	
	public void HideScoreIcon()
	{
		if(this.scoreChange != null)
			this.scoreChange.gameObject.SetActive(false);	
	}

	/// <summary>
	/// Hides the markers but keeps them, so later SetValue calls can reuse them.
	/// </summary>
	protected override void Unload()
	{
		base.Unload();
		if(scoreChange != null)
			scoreChange.gameObject.SetActive(false);
		if(diableBg != null)
			diableBg.gameObject.SetActive(false);
		if(newLogo!=null)
			newLogo.gameObject.SetActive(false);
		if(needIcon!=null)
		{
			needIcon.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 显示职业需求icon
	/// </summary>
	public void ShowNeedIcon()
	{
		if(needIcon==null)
		{
			needIcon = UICreate.createUISprite(base.gameObject, "icona_no",0,0);
			// Kept one layer above the score arrow (6 + baseDepth + 1); setPackImageDepth later
			// shifts both by the same offset.
			needIcon.depth = 7 + baseDepth + 1;
			needIcon.pivot = UIWidget.Pivot.BottomRight;
			needIcon.transform.localPosition = new Vector2 (38, -38);
		}
		else
		{
			needIcon.gameObject.SetActive(true);
		}
	}

	override protected void SetValue(IToolVO data)
	{
		base.SetValue(data);
		// Markers left from the previous item are hidden first. With null data, only the
		// disable-background check below runs.
		if(newLogo!=null)
			newLogo.gameObject.SetActive(false);
		if(needIcon!=null)
		{
			needIcon.gameObject.SetActive(false);
		}
		if(data != null)
		{
			this.voData = data;
			setNew();
			int firstType = ToolUtil.getFirstType(data.id);
			// First type 1 is handled as equipment and cast to EquipVO. The career lookup is used
			// both for the requirement icon and the score arrow.
			if(firstType==1)
			{	
				showItemCount = false;
				EquipVO ev = data as EquipVO;

				if(PlayerData.getInstance().data.career != ev.career && ToolUtil.career[ev.career] != LanUtil.getValue(105138))
				{
					ShowNeedIcon();
				}
				//是否显示职业限时装备标记
				else if(ToolUtil.career[ev.career]==LanUtil.getValue(105138)&&ev.limitTime==-1)
				{
					ShowNeedIcon();
				}
				else
				{
					if(needIcon!=null)
					{
						needIcon.gameObject.SetActive(false);
					}
				}

				// No arrow for another career's gear or for gear with no score. Otherwise
				// createForceChange compares it with the equipped piece.
				if((ev.career != PlayerData.getInstance().data.career && ToolUtil.career[ev.career] != LanUtil.getValue(105138) ) || ev.score <= 0)
				{
					if(scoreChange != null)
						this.scoreChange.gameObject.SetActive(false);
				}
				else
				{
					createForceChange(ev);
			}
			}else{
				showItemCount=true;
				if(scoreChange != null)
					this.scoreChange.gameObject.SetActive(false);
			}
			if(ItemCommand.IsBind(data))
			{
				showBind = true;
			}
			ShowAndHideEffect(showEffect);
		}

		// Gear is unusable if its level is above the top level or its career is neither 0 nor the
		// player's. The background is created and sized, but stays visible only when showdiableBg
		// is true.
		if(data is EquipVO && ((data as EquipVO).use_lvl > PlayerInfoUtil.GetTopLevel() || ((data as EquipVO).career != PlayerData.getInstance().data.career && (data as EquipVO).career != 0) ) )
		{
			if(diableBg==null)
			{
				diableBg=UICreate.createUIAtlasSimpleBg(base.gameObject,UrlManager.ModuleAtlasPath("otherToolIcon","diableBg"),0,0,80,80);
			}
			diableBg.gameObject.SetActive(true);
			diableBg.SetDimensions(80, 80);
			diableBg.name = "diableBg";
			diableBg.depth = 6 + baseDepth + 1;
			diableBg.gameObject.SetActive(showdiableBg);
		}
		else if(diableBg != null)
		{
			diableBg.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Turns on the disable background for later SetValue calls too. If the background already
	/// exists, it is shown at once for unusable gear.
	/// </summary>
	public void ShowNotUseIcon()
	{
		showdiableBg = true;
		if(diableBg != null)
		{
			if(data is EquipVO && ((data as EquipVO).use_lvl > PlayerInfoUtil.GetTopLevel() || ((data as EquipVO).career != PlayerData.getInstance().data.career && (data as EquipVO).career != 0) ) )
			{
				diableBg.gameObject.SetActive(true);
			}
			else
			{
				diableBg.gameObject.SetActive(false);
			}
		}
	}

	private void createForceChange(EquipVO data)
	{
		if(scoreChange == null)
		{
			scoreChange = UICreate.createUISprite(this.gameObject, "icona_up",21 ,-20);
			scoreChange.depth = 6 + baseDepth + 1;
		}
		else
		{
			scoreChange.gameObject.SetActive(true);
		}
		int part = data.part;
		// Compares with the piece equipped in the same part; an empty slot counts as score 0. For
		// example, equipped 500 against this 620 shows "icona_up", 700 against 620 shows
		// "icona_down", and equal scores hide the arrow.
		EquipVO detail = PlayerData.getInstance().getEquipPart_Copy(part);
		int forceBefore = 0;
		if(detail != null)
		{
			forceBefore = detail.score;
		}
		int forceAfter = data.score;
		if(forceBefore > forceAfter)
		{
			scoreChange.spriteName = "icona_down";
		}
		else if(forceBefore < forceAfter)
		{
			scoreChange.transform.eulerAngles = Vector3.zero;
			scoreChange.spriteName = "icona_up";
		}
		else
		{
			scoreChange.gameObject.SetActive(false);
		}
		//精炼装备不显示光箭头
		if(data.limitTime < 0)
		{
			scoreChange.gameObject.SetActive(false);
			ShowNeedIcon();
		}
		scoreChange.pivot = UIWidget.Pivot.BottomRight;
		scoreChange.transform.localPosition = new Vector2(38,-35);
	}
	
	/// <summary>
	/// Only the two background widgets are cleaned here. The sprites stay with the GameObject.
	/// </summary>
	private void OnDestroy()
	{
		if(diableBg != null)
		{
			diableBg.Clean();
			diableBg = null;
		}
		
		if(newLogo != null)
		{
			newLogo.Clean();
			newLogo = null;
		}
	}
	
	public void setNew()
	{
		// Assumes SetValue has already stored a ToolVO in voData. The logo is created only once,
		// and a newly created logo is not toggled in the same call.
		bool isNew = (voData as ToolVO).isNew;
		if(isNew && newLogo == null)
		{
			newLogo = 
				UICreate.createUIAtlasSimpleBg(this.gameObject,UrlManager.ModuleAtlasPath("otherToolIcon","new"),-19 ,20,1,1);
			newLogo.depth = 5;
		}else if(newLogo!=null)newLogo.gameObject.SetActive(isNew);
	}

	public override void setPackImageDepth(int d)
	{
		base.setPackImageDepth (d);
		if(needIcon != null)
		{
			// Keeps both markers above the base layer by d. For example, with d = 6 and baseDepth
			// = -2, needIcon gets 12 and scoreChange gets 11.
			needIcon.depth = d + 7 + baseDepth + 1;
		}

		if(scoreChange != null)
		{
			scoreChange.depth = d + 6 + baseDepth + 1;
		}
	}

	/// <summary>
	/// 改变物品栏大小
	/// </summary>
	/// <param name="x">宽度</param>
	/// <param name="y">长度</param>
	public void ChangeItemFramSize(int x ,int y)
	{
		// The content is 10 pixels smaller than the frame. For example, 80x80 gives 70x70 content,
		// a 50x50 arrow at (50, -50) and a 45x45 requirement icon at the same spot.
		this.setSize(x-10,y-10);
		this.setFrameSize(x,y);
		if(diableBg != null)
		{
			diableBg.SetDimensions(x,y);
		}

		if(scoreChange != null)
		{
			scoreChange.SetDimensions(x - 30, y - 30);
			scoreChange.transform.localPosition = new Vector2(x-30, - y + 30);
		}

		if(needIcon != null)
		{
			needIcon.SetDimensions(x - 35, y - 35);
			needIcon.transform.localPosition = new Vector3(x - 30, - y + 30);
		}
	}
}
