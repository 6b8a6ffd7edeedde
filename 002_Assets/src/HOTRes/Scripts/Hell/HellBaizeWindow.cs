/*
 * Shows one season's Baize, chosen by the season id passed to SetOpenData, and lets the player
 * toggle whether it is worn. On start it builds the label and button and registers
 * HellBaizeMediator, which calls updateInfo on rHellBaizeWear; destroy removes that mediator.
 * updateInfo and onWear both look the entry up in HellManager on every call, so they always act on
 * the state held there.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 白泽 (一季的成绩) 窗口: 打开时给季号 (SetOpenData); 显示等阶、积分和加的属性, 穿戴/卸下 (sHellBaizeWear)
/// </summary>
public class HellBaizeWindow : Window
{
	private HellBaizeMediator mediator;
	private UILabel infoLabel;
	private Button wearBtn;
	private int seasonId;

	protected override void OnStart()
	{
		setSize(560, 420);
		gameObject.name = "HellBaizeWindow";
		infoLabel = UICreate.createLabelType(content, "", 101, 40, -40, 480, 260, 22);
		wearBtn = UICreate.createButton(content, "", 280, -340, 154, 56, 24);
		wearBtn.onClick = onWear;
		mediator = new HellBaizeMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
	}

	public override void SetOpenData(object data)
	{
		base.SetOpenData(data);
		seasonId = System.Convert.ToInt32(data);
		updateInfo();
	}

	/// <summary>显示这一季的白泽 (穿戴后服务器会更新 HellManager.dataBaize)</summary>
	public void updateInfo()
	{
		HellBaizeVO vo = HellManager.GetInstance().GetBaizeVO(seasonId);
		// An unknown season returns early and leaves the previous text and button as they were.
		if (vo == null) return;
		bool finish = vo.state == HellState.FINISH;
		string text = finish ? vo.rankVO.name + "  " + vo.score : vo.gradeName;
		// Only a finished season lists its properties, one per line after the rank name and score.
		if (finish)
			foreach (HellBaizeRankPropertyVO p in vo.rankVO.propertyList)
				text += "\n" + p.ToString();
		infoLabel.text = text;
		wearBtn.gameObject.SetActive(finish);
		wearBtn.setText(vo.isWear == 1 ? LanUtil.getValue("해제") : LanUtil.getValue("착용"));
	}

	private void onWear(GameObject go)
	{
		HellBaizeVO vo = HellManager.GetInstance().GetBaizeVO(seasonId);
		if (vo == null || (vo.isWear == 0 && !HellManager.GetInstance().CanWearBaize()))
			return;
		HellBaizeWearVO wearVO = new HellBaizeWearVO();
		wearVO.seasonId = seasonId;
		wearVO.opt = vo.isWear == 1 ? 0 : 1;
		AppFacade.getInstance().SendNotification("sHellBaizeWear", wearVO);
	}

	public override void destroy()
	{
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		base.destroy();
	}
}
