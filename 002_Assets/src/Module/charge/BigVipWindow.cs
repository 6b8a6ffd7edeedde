/*
 * Lists the recharge tiers from VipInfoVO, one row per tier with its range and contact, and
 * colours the player's own tier yellow. On start it registers BigVipMediator, requests the member
 * info and draws whatever is already held. Each later answer makes SetData destroy and rebuild the
 * rows.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

/// <summary>
/// 专属客服窗口: 按充值额分档 (VipInfoVO.RechMemberList: minGold~maxGold) 给出客服联系方式, 自己所在的档高亮
/// </summary>
public class BigVipWindow : Window
{
	private const int ROW_HEIGHT = 50;
	private BigVipMediator mediator;
	private GameObject rows;

	protected override void OnStart()
	{
		setSize(620, 420);
		gameObject.name = "BigVipWindow";
		mediator = new BigVipMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		AppFacade.getInstance().SendNotification("sgetMemberInfo");
		SetData();
	}

	/// <summary>按 VipInfoVO 里的分档重建各行</summary>
	public void SetData()
	{
		if (rows != null) Object.Destroy(rows);
		rows = UICreate.createGameObject(content, 30, -40, 0);
		VipInfoVO vip = VipInfoVO.getInstance();
		for (int i = 0; i < vip.RechMemberList.Count; i++)
		{
			RechMember m = vip.RechMemberList[i];
			// A maxGold of zero or less means no upper bound: with RMB 5000, a tier from 3000 to 0
			// matches.
			bool mine = vip.RMB >= m.minGold && (m.maxGold <= 0 || vip.RMB <= m.maxGold);
			UILabel label = UICreate.createLabel(rows, m.minGold + " - " + m.maxGold + "    " + m.contact, 0, -i * ROW_HEIGHT, 560, 30, 22);
			label.color = mine ? Color.yellow : Color.white;
		}
	}

	public override void destroy()
	{
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		base.destroy();
	}
}
