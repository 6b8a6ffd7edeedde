/*
 * A holiday-activity panel that builds its widgets once and shows progress of the player's
 * costRemain toward the gift bag's cost. Data flows one way, from the ChargifManeger singleton
 * into the award list, labels, progress bar, number image and claim button. updateLabel redraws
 * all of these except the award list. It runs at the end of the build and again whenever
 * ChargifMediator receives "u_tactivity_choselabel". The claim button sends "chargif_award" only
 * when the manager reports state 1; otherwise it shows a floating message.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class ChargifPanel : HoliDayBasePanel
{
	ChargifMediator mediator;
	private UILabel Timelabel;
	private UILabel msg;
	private UILabel msgmoney;
	private UILabel havespend;
	private UILabel gettimelab;
	private Button getbtn;
	private Button gocharge;
	private DragList itemdragList;
	private NumberImage fightingImage;
	private StyleProgressBar progressBar;
	/// <summary>
	/// The mediator is registered before OnInitUI runs. OnInitUI calls Updatelist and updateLabel,
	/// which read getitem(), ActivityCostGiftBag and ActivityCostGiftBagValue without null checks,
	/// so the manager must hold all of them before this panel starts.
	/// </summary>
	protected override void OnStart ()
	{
		type = HoliDayActivity_Enum.Chargif;
		base.OnStart ();
		mediator = new ChargifMediator (this);
		AppFacade.getInstance().RegisterMediator(mediator);
		OnInitUI ();
	}
	void OnInitUI()
	{
		//活动背景图
		SimpleBg bgImageBg = UICreate.createSimpleBg (base.gameObject, 
		                                              UrlManager.GetImagesPath ("bg/xiaofeilibao_bj.png"), 
		                                              609, -225, 746, 440,0);
		bgImageBg.depth = 0;
		SimpleBg bgImage = UICreate.createSimpleBg (base.gameObject, 
		                                            UrlManager.GetImagesPath ("bg/Kfjnh_icon_lanlibao.png"), 
		                                            415, -298, 233, 190,0);
		bgImage.depth = 1;

		UISprite tianKuang = UICreate.createUISprite(base.gameObject,"board1",776,-40);
		tianKuang.depth = 1;
		tianKuang.SetDimensions(400,55);

		// updateLabel rewrites these four labels at the end of OnInitUI, so the format arguments
		// given here show only until then.
		msg = UICreate.createLabelType (base.gameObject, LanUtil.getValue(241032), 101024,785,-40 ,1,1,20); 
		msgmoney = UICreate.createLabelType (base.gameObject, string.Format(LanUtil.getValue(241033),0), 101022,762,-191 ,1,1,20); 
		havespend = UICreate.createLabelType (base.gameObject, string.Format( LanUtil.getValue(241034),0,100), 101022,754,-255,1,1,20); 
		gettimelab = UICreate.createLabelType (base.gameObject, string.Format(LanUtil.getValue(241035),200), 101024,700,-477 ,1,1,20); 

		// This list uses RechargeitemCell and sits one depth step above the holiday window's
		// parent depth.
		itemdragList = new DragList (base.gameObject, new Vector4 (145f, -1, 382f, 84f), DragList.Vertical, "dragList");
		itemdragList.setCell<RechargeitemCell> (96, 92, 1, 20);
		itemdragList.setLocation (630, -125);
		itemdragList.setBarVisible (false);
		itemdragList.depth = BaseHoliDayWindow.instance.getParentDepth ()+1;

		Timelabel = UICreate.createLabelType(base.gameObject,"",101021,72,-472,700,100,20);
		Timelabel.name = "Timelabel";
		// A TopLeft pivot with ResizeHeight lets longer time text grow downward from its anchor
		// instead of being cut off.
		Timelabel.pivot = UIWidget.Pivot.TopLeft;
		Timelabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		Timelabel.transform.localPosition = new Vector3(72,-472);
		Timelabel.depth = 3;

		getbtn = UICreate.createButton (base.gameObject, string.Format( LanUtil.getValue(241044),0), 900, -477, 154, 56, 28);
		getbtn.FontSize = 24;
		getbtn.name = "getbtn";
		getbtn.onClick = clicknow;
		getbtn.styleName = "ButtonOrange";

		UISprite zhanliimage = UICreate.createUISprite(base.gameObject,"jianbian_zhanli",422,-397);
		zhanliimage.depth = 2;
		zhanliimage.SetDimensions(290,60);
		fightingImage = UICreate.create<NumberImage> (zhanliimage.gameObject, 0f, 0f);
		fightingImage._depth = 3;
		fightingImage.name = "fightingImage";
		fightingImage.numWidth = 15;
		fightingImage.setDimensions (22, 26);
		fightingImage.prefix ="Num_zhandouli_";
		fightingImage.setNum(0, "");
		fightingImage.setLocation (-36, 1);

		progressBar = UICreate.create<StyleProgressBar>(base.gameObject,780,-223);
		progressBar.styleName = "ProgressBarInfoExp";
		// The setDepth(2) call further down replaces the depth computed here.
		progressBar.setDepth(NGUITools.CalculateNextDepth (base.gameObject));
		progressBar.setBgSize(370, 25);
		progressBar.setFgSize(365, 20);
		progressBar.setFgPosition(-184, 0);
		progressBar.setLabelPosition(new Vector3(0, 0));
		progressBar.setValue(0);
		progressBar.setDepth(2);
		progressBar.setEffectColor(new Color(130f/255, 70f/255, 10f/255, 1f));
		Updatelist ();
		updateLabel ();
	}

	List<char> arry = new List<char>();
	List<UISprite> sprCardsRight = new List<UISprite>();
	public void updateLabel()
	{
		// The window's red point for this activity follows checkred, so it is on only while the
		// value's state is 1.
		BaseHoliDayWindow.instance.UpdateRedPoint (HoliDayActivity_Enum.Chargif,ChargifManeger.getInstance ().checkred ());
		// The amount still needed is cost minus costRemain, clamped to 0 once costRemain passes
		// cost. For example, cost 100 with costRemain 30 gives 70, and costRemain 120 gives 0.
		msgmoney.text = string.Format ( LanUtil.getValue(241033),ChargifManeger.getInstance().ActivityCostGiftBagValue.costRemain>ChargifManeger.getInstance().ActivityCostGiftBag.cost?0:ChargifManeger.getInstance().ActivityCostGiftBag.cost-ChargifManeger.getInstance().ActivityCostGiftBagValue.costRemain);
		havespend.text = string.Format ( LanUtil.getValue(241034),ChargifManeger.getInstance().ActivityCostGiftBagValue.costRemain,ChargifManeger.getInstance().ActivityCostGiftBag.cost);
		// This label reads cost from the progress value, not from the bag definition used on the
		// lines around it.
		gettimelab.text = string.Format ( LanUtil.getValue(241035),ChargifManeger.getInstance().ActivityCostGiftBagValue.cost);
		// The bar's maximum is the bag's cost and its value is costRemain, so it fills as
		// costRemain approaches cost.
		progressBar.setMax(ChargifManeger.getInstance().ActivityCostGiftBag.cost);
		progressBar.setValue(ChargifManeger.getInstance().ActivityCostGiftBagValue.costRemain);
		fightingImage.setNum((int)ChargifManeger.getInstance().ActivityCostGiftBag.ce,"");
		// The button shows costRemain divided by cost, with a cost of 0 replaced by 1 so the
		// division cannot fail. With integer fields, 250 and 100 give 2.
		getbtn.setText(string.Format( LanUtil.getValue(241044),ChargifManeger.getInstance().ActivityCostGiftBagValue.costRemain/(ChargifManeger.getInstance().ActivityCostGiftBag.cost==0?1:ChargifManeger.getInstance().ActivityCostGiftBag.cost)));
	}


	/// <summary>
	/// The awards are copied into a List&lt;object&gt; because setListData takes that type. A null
	/// getitem() result would throw in the foreach, so the bag definition must be set first.
	/// </summary>
	void Updatelist()
	{
		List<object> di = new List<object> ();
		foreach(global::msg.ActivityAward d in ChargifManeger.getInstance().getitem())
		{
			di.Add(d);
		}
		itemdragList.setListData (di);
	}

	/// <summary>
	/// The client checks checkred first, so no notification is sent while nothing is claimable.
	/// </summary>
	void clicknow(GameObject go)
	{
		if(!ChargifManeger.getInstance().checkred())
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue(241042));
			return;
		}
		AppFacade.getInstance().SendNotification("chargif_award");
	}

	/// <summary>
	/// Removing the mediator by name stops "u_tactivity_choselabel" from calling updateLabel on a
	/// destroyed panel.
	/// </summary>
	public void OnDestroy()
	{
		if (this.mediator != null) 
		{
			AppFacade.getInstance().RemoveMediator(this.mediator.MediatorName);
		}
	}
}
