/*
 * Shows the party rewards in one label and sends a peach pick-up request from a button. A mediator
 * is registered for the window's lifetime. At start, "sPartyRewardInfo" is sent to ask for fresh
 * data, while the label shows what the manager already holds.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 帮派宴会窗口: 宴会得到的经验/贡献和蟠桃数 (FactionMeetingManager.PartyRewardInfo), 拾取蟠桃
	/// </summary>
	public class FactionMeetingWindow : Window
	{
		private FactionMeetingMediator mediator;
		private UILabel infoLabel;

		protected override void OnStart()
		{
			setSize(560, 300);
			gameObject.name = "FactionMeetingWindow";
			infoLabel = UICreate.createLabelType(content, "", 101, 40, -60, 480, 120, 22);
			Button pick = UICreate.createButton(content, "", 280, -220, 154, 56, 24);
			pick.name = "btnPick";
			pick.onClick = onPickPeach;
			mediator = new FactionMeetingMediator(this);
			AppFacade.getInstance().RegisterMediator(mediator);
			AppFacade.getInstance().SendNotification("sPartyRewardInfo");
			updateInfo();
		}

		/// <summary>显示当前的宴会奖励</summary>
		public void updateInfo()
		{
			msg.PartyRewardInfo info = FactionMeetingManager.GetInstance().PartyRewardInfo;
			if (info == null) return;
			// Three lines: exp formatted by NumberUtil.FormatCount, then contribution, then peach
			// count. With no info yet, the label keeps its old text.
			infoLabel.text = NumberUtil.FormatCount((long)info.exp) + "\n" + info.contribution + "\n" + info.peachCount;
		}

		private void onPickPeach(GameObject go)
		{
			AppFacade.getInstance().SendNotification("getpickUpPeach");
		}

		public override void destroy()
		{
			AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
			base.destroy();
		}
	}
}
