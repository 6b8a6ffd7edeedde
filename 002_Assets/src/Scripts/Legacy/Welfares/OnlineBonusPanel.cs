/*
 * On start it renames its object to "OnlineBonusPanel" and lays a 966 by 440 board sprite;
 * Initdata only posts sGetOnLineData through the facade and builds no widgets itself.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 福利窗口的在线奖励页: 底板; Initdata 向服务器要在线奖励数据 (回包刷新在线奖励的开启和红点)
	/// </summary>
	public class OnlineBonusPanel : BasePanel
	{
		protected override void OnStart ()
		{
			base.OnStart ();
			this.transform.name = "OnlineBonusPanel";
			UISprite bg = UICreate.createUISprite(this.gameObject, "board2", 500, -235);
			bg.SetDimensions(966, 440);
		}

		public void Initdata ()
		{
			AppFacade.getInstance().SendNotification("sGetOnLineData");
		}
	}
}
