/*
 * Lists the legions applying for the siege, using FactionListBase's paging and list. getInstance
 * creates the window on a new GameObject when none exists. OnStart sets up the cells and
 * background and requests the current page; reqData sends currentPageIndex with
 * sGetFactionSiegeApply.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>The legions that applied for the siege (FactionSiegeActionWindow.setApplyList fills it).</summary>
	public class ApplyForFactionSiegeWindow : FactionListBase
	{
		private static ApplyForFactionSiegeWindow instance;

		private UISprite bg;
		private UISprite titleBg;

		public static ApplyForFactionSiegeWindow getInstance ()
		{
			if (instance == null) {
				GameObject go = new GameObject ();
				instance = go.AddComponent<ApplyForFactionSiegeWindow> ();
				go.name = "ApplyForFactionSiegeWindow";
				go.transform.localPosition = new Vector3 (0, 0, -5);
			}
			return instance;
		}

		public override void reqData ()
		{
			// The page index reaches FactionSiegeActionProxy.sGetFactionSiegeApply, which sends it
			// as page_index.
			AppFacade.getInstance ().SendNotification ("sGetFactionSiegeApply", currentPageIndex);
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			dragList.setCell<OtherFactionListItem> (56,785);
			dragList.setBarLocation (923, -321,-1);

			bg = UICreate.createUISprite (imageContain.gameObject, "defaultBaseboard2", 508, -320);
			bg.SetDimensions (872, 440);
			titleBg = UICreate.createUISprite (bg.gameObject, "titleBg4", 0, 193);
			titleBg.SetDimensions (840, 40);

			reqData();
		}

		public override void destroy ()
		{
			dragList.dispose();
			this.dragList = null;
			// Clearing the static lets getInstance build a new window next time.
			instance = null;
			base.destroy ();
		}
	}
}
