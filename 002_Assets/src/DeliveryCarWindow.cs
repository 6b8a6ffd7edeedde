/*
 * Runs the car selection window for a self delivery. OnStart registers a DeliveryMediator before
 * asking for the remaining run count, so the reply reaches SetLeftTimes through that mediator.
 * InitUI builds one DeliveryCarCell per config car and keeps their check boxes mutually exclusive
 * through OnCheckBoxSelect, which also records the choice in DeliveryData.selectType. The start
 * button sends that choice and closes the window; destroy tears down the cells, the mediator and
 * the atlas.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class DeliveryCarWindow : Window
{
	private DeliveryMediator mediator;
	private UISprite titleBg;
	private UILabel titleLabel;
	private List<DeliveryCarCell> carCellList;
	private Dictionary<string, object> config;
	private UILabel tipsLabel;
	private Button startBtn;
	private UILabel leftTimesLabel;
	private Button awardBtn;
	private GameObject cars;
	private string awardStr;

	protected override void OnStart()
	{
		base.OnStart ();
		
		mediator = new DeliveryMediator (this);
		AppFacade.getInstance ().RegisterMediator (mediator);

		setSize (1000, 570);
		name = "SelfDeliveryWindow";
		
		InitUI ();
		// Sent after InitUI so leftTimesLabel exists when the answer arrives; SetLeftTimes skips
		// the update while the label is null.
		AppFacade.getInstance ().SendNotification ("s_OpenCarChooseWin");
	}
	
	private void InitUI()
	{
        config = JsonUtil.getMiniObject(DeliveryData.getConfig(), "cars") as Dictionary<string, object>;

		titleBg = UICreate.createUISprite (content, "titleBg4", 505, -59);
		titleBg.SetDimensions (317, 33);
		titleBg.name = "TitleBg";
		
		titleLabel = UICreate.createLabel (content, LanUtil.getValue (102422));
		titleLabel.name = "TitleLabel";
		titleLabel.pivot = UIWidget.Pivot.Center;
		titleLabel.transform.localPosition = new Vector3 (501, -60, 0);
		titleLabel.fontSize = 24;
		titleLabel.depth = 1;
		
		carCellList = new List<DeliveryCarCell> ();
		cars = UICreate.createGameObject (content, 497, -290);
		cars.name = "Cars";
		
		CreateCarCell ();
		
		tipsLabel = UICreate.createNormalLabel (content, string.Format (LanUtil.getValue (107300), 0), 354, -456);
		tipsLabel.name = "tipsLabel";
		tipsLabel.depth = 2;
		tipsLabel.SetDimensions (300, 26);
		
		startBtn = UICreate.createButton (content, LanUtil.getValue (102410), 891, -487, 154, 56);
		startBtn.name = "startBtn";
		startBtn.onClick = OnButtonClick;
		startBtn.setDepth (2);
		
		leftTimesLabel = UICreate.createNormalLabel (content, string.Format (LanUtil.getValue (102413), 3), 640, -497);
		leftTimesLabel.name = "LeftTimeLabel";
		leftTimesLabel.depth = 2;
		leftTimesLabel.SetDimensions (200, 26);
		
		awardBtn = UICreate.createButton (content, LanUtil.getValue (107306), 103, -487, 154, 56);
		awardBtn.name = "awardBtn";
		awardBtn.setDepth (2);
		awardBtn.onClick = OnButtonClick;
		
		// Preselects the Bronze car so a choice exists even if the player never ticks a box.
		OnCheckBoxSelect (CarType.Bronze, true);
	}
	
	private void CreateCarCell()
	{
		int length = config.Count;

		for (int i = 0; i < length; i++) 
		{
			// Cells sit 312 units apart around the Cars object: i = 0, 1 and 2 give x -312, 0 and
			// 312.
			DeliveryCarCell cell = UICreate.create<DeliveryCarCell> (cars, -312 + i * 312, 25);
			cell.transform.localPosition = new Vector3 (-312 + i * 312, 25);
			cell.InitUI ();
			cell.name = "Car_" + i;

            CarVo vo = new CarVo();
            vo.name = JsonUtil.getString(config, i + ".name");
            vo.type = i;
            vo.health = JsonUtil.getInt(config, i + ".health");
            vo.money = JsonUtil.getInt(config, i + ".money.1");
            vo.moneyType = JsonUtil.getInt(config, i + ".money.0");

            cell.vo = vo;
			cell.SetData ();
			// Assigned after InitUI, so the select call inside InitUI stays inert while vo is
			// still unset.
			cell.OnSelectHandler = OnCheckBoxSelect;
			carCellList.Add (cell);
		}
	}
	
	private void OnCheckBoxSelect(CarType type, bool state)
	{
		DeliveryData.selectType = (int)type;

		foreach (DeliveryCarCell cell in carCellList)
		{
			// The given type gets state and every other cell the opposite, so ticking one car
			// unticks the rest.
			cell.selectBox.Selected = (cell.vo.type == (int)type? state: !state);
		}
	}
	
	public void SetLeftTimes(int time)
	{
		if (leftTimesLabel != null) 
		{
			// A count of zero or less switches to the no-runs-left message.
			if (time > 0)
				leftTimesLabel.text = string.Format (LanUtil.getValue (102413), time);
			else
				leftTimesLabel.text = string.Format (LanUtil.getValue(107310));
		}
	}
	
	private void OnButtonClick(GameObject go)
	{
		// Dispatch goes by GameObject name, so these cases must match the names given in InitUI.
		switch (go.name) {
		case "startBtn":
			bool isCarSelected = false;
			foreach (DeliveryCarCell cell in carCellList)
			{
				if (cell.selectBox.Selected)
				{
					isCarSelected = true;
				break;
				}

			}
			if (isCarSelected)
			 	 {
				// Without the double-reward activity the player confirms first; StartSelfDelivery
				// is passed as the alert's callback.
				if (!ActivityUtil.isSelfDouble)
				{
					MyAlert.getInstance().showWindow(LanUtil.getValue("107316"), StartSelfDelivery); 
				}
				else
				{
					StartSelfDelivery();
				}
			}
		else
			OperateAlert.getInstance().show(LanUtil.getValue (102421));
			break;
		case "awardBtn":
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("DeliveryAwardWindow", 0));
			break;
		default:
			break;
		}
	}

	private void StartSelfDelivery()
	{
		// The body is a boxed int because DeliveryCommand unboxes it with (int).
		AppFacade.getInstance().SendNotification("s_StartDelivery", DeliveryData.selectType);
		destroy ();
	}
	
	public override void destroy ()
	{
		base.destroy();
		
		if (carCellList != null) {
			int length = carCellList.Count;
			for (int i =0;i<length;i++)
			{
				carCellList[i].Destroy();
				carCellList[i] = null;
			}
			carCellList.Clear();
			carCellList = null;
		}
		
		// Unregisters the mediator created in OnStart so later count replies are not routed to
		// this closed window.
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName); 
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("factionExpress", "uiatlas"));
	}
}
