/*
 * Builds a board, two text labels and two buttons, then fills the labels from the shared
 * SupplicateInfo. The fill, onCopper and onExp methods are static and read only that shared info,
 * so another window can reuse them with its own labels. A button click checks the remaining count
 * and the player's money before posting the request. On success PlayEffe shows the effect over the
 * matching button and asks for the info again, so the counts refresh.
 */
using UnityEngine;
using msg;

namespace AssemblyCSharp
{
	/// <summary>
	/// 福利窗口的祈愿页: 铜钱祈愿 (有免费时间) 和经验祈愿, 次数和花费来自 WelfareManager._SupplicateInfo
	/// </summary>
	public class PrayPanel : BasePanel
	{
		private UILabel copperLabel;
		private UILabel expLabel;
		private UIEffect effect;

		protected override void OnStart ()
		{
			base.OnStart ();
			this.transform.name = "PrayPanel";
			this.OnInitUI ();
		}

		private void OnInitUI ()
		{
			UISprite bg = UICreate.createUISprite(this.gameObject, "board2", 500, -235);
			bg.SetDimensions(966, 440);
			copperLabel = UICreate.createLabel(this.gameObject, "", 120, -120, 300, 120, 20);
			expLabel = UICreate.createLabel(this.gameObject, "", 580, -120, 300, 120, 20);
			UICreate.createUISprite(this.gameObject, "btn6", 270, -380, onCopper);
			UICreate.createUISprite(this.gameObject, "btn6", 730, -380, onExp);
		}

		public void Initdata ()
		{
			fill (copperLabel, expLabel);
		}

		//两个标签填上祈愿的次数和花费 (祈愿窗口也用)
		public static void fill (UILabel copperLabel, UILabel expLabel)
		{
			SupplicateInfo info = WelfareManager.GetInstance()._SupplicateInfo;
			if (info == null || copperLabel == null) return;
			// The third line is the copper prayer's cost, shown as "0" while freeRemainTm is zero
			// or less. For example, with freeRemainTm 0 and gold 20 it shows 0; with freeRemainTm
			// 30 it shows 20.
			copperLabel.text = info.copper.copper + "\n" + info.copper.num + "/" + info.copper.total + "\n"
				+ (info.copper.freeRemainTm <= 0 ? "0" : info.copper.gold.ToString());
			expLabel.text = info.exp.exp + "\n" + info.exp.num + "/" + info.exp.total + "\n" + info.exp.gold;
		}

		public static void onCopper (GameObject go)
		{
			SupplicateInfo info = WelfareManager.GetInstance()._SupplicateInfo;
			if (info == null || info.copper.num >= info.copper.total) return;
			// The money check applies only while freeRemainTm is above zero, matching the "0" cost
			// that fill shows otherwise; a full count (num reaching total) sends nothing.
			if (info.copper.freeRemainTm > 0 && !MoneyConfig.isEnoughMoney(info.copper.gold, 3))
			{
				ChargePromptWindow.getInstance().ShowWindow(info.copper.gold);
				return;
			}
			AppFacade.getInstance().SendNotification("sSupCopper");
		}

		public static void onExp (GameObject go)
		{
			SupplicateInfo info = WelfareManager.GetInstance()._SupplicateInfo;
			if (info == null || info.exp.num >= info.exp.total) return;
			if (!MoneyConfig.isEnoughMoney(info.exp.gold, 3))
			{
				ChargePromptWindow.getInstance().ShowWindow(info.exp.gold);
				return;
			}
			AppFacade.getInstance().SendNotification("sSupExp");
		}

		//祈愿成功的特效: 1 铜钱, 2 经验; 再要一次祈愿信息刷新次数
		public void PlayEffe (int type)
		{
			// The old effect is removed first, so quick repeated prayers never leave two effects
			// at once.
			DestroyEffe ();
			effect = UICreate.createEffect(this.gameObject, UrlManager.ModelPath("GUI_kuangbao", "effects/mainUI"), type == 1 ? 270 : 730, -300, 0);
			AppFacade.getInstance().SendNotification("sgetSupplicate");
		}

		//切页时去掉还在放的特效
		public void DestroyEffe ()
		{
			if (effect != null) Destroy (effect.gameObject);
		}
	}
}
