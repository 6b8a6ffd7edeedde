/*
 * Shows a paged list of other factions with a fixed title, the player's own faction rank and a
 * button that switches to the player's own faction module. A lazily created singleton holds the
 * window. OnStart builds the widgets, hides the hall salary display and requests page data.
 * destroy restores the salary display, disposes the list and clears the singleton.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class OtherFactionListWindow : FactionListBase
	{
		private Button myBtn;
		private UILabel myFactionRankTxt;
		private UILabel myFactionRankTip;
		private UILabel titleLabel;
		
		private static OtherFactionListWindow instance;

		private UISprite bg;
		private UISprite titleBg;
		
		public OtherFactionListWindow ()
		{
		}

		/// <summary>
		/// Creates the GameObject on first call, with z set to -5. Later calls return the same
		/// instance until destroy clears it.
		/// </summary>
		public static OtherFactionListWindow getInstance ()
		{
			if (instance == null) {
				GameObject go = new GameObject ();
				instance = go.AddComponent<OtherFactionListWindow> ();
				go.name = "OtherFactionListWindow";
				go.transform.localPosition = new Vector3 (0, 0, -5);
			}
			return instance;
		}

		/// <summary>
		/// The second value, 0, is the same unfiltered-list flag that FactionListWindow.reqData
		/// sends.
		/// </summary>
		public override void reqData ()
		{
			int index = currentPageIndex;
			int is_show = 0;
				List<int> tp = new List<int> ();
				tp.Add (index);
				tp.Add (is_show);
				AppFacade.getInstance ().SendNotification ("sFactionList",tp);
			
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
			
			
			if (myBtn == null) {
				myBtn = UICreate.createButton (this.gameObject, "button", 0, 0, 154, 56, 28);
				myBtn.setText (LanUtil.getValue("100639"));
				myBtn.setLocation (860, -511, 0);
				myBtn.name = "myBtn";
				myBtn.setSize (105, 45);
				myBtn.onClick = new UIEventListener.VoidDelegate (onMyBtnClick);
				myBtn.setDepth (2);
				myBtn.effectStyle(UILabel.Effect.Outline ,new Color(96f/255f,36f/255f,0f/255f, 1f));
			}
			if (myFactionRankTip == null) {
				myFactionRankTip = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				myFactionRankTip.depth = NGUITools.CalculateNextDepth (this.gameObject);
				myFactionRankTip.name = "myFactionRankTip";
				myFactionRankTip.transform.localPosition = new Vector3 (87, -514, 0);
				myFactionRankTip.text =  LanUtil.getValue ("100640");
				myFactionRankTip.color = Color.white;
				myFactionRankTip.effectStyle = UILabel.Effect.None;
				myFactionRankTip.color = HtmlUtil.fontBule;
				myFactionRankTip.SetDimensions(153, 30);
			}
			
			if (myFactionRankTxt == null) {
				myFactionRankTxt = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				myFactionRankTxt.depth = NGUITools.CalculateNextDepth (this.gameObject);
				myFactionRankTxt.name = "myFactionRankTxt";
				myFactionRankTxt.transform.localPosition = new Vector3 (232, -513, 0);
				// The rank text is read once, when the label is first created, and is not
				// refreshed afterwards.
				myFactionRankTxt.text = PlayerData.getInstance ().data.factionVo.rank.ToString ();
				myFactionRankTxt.color = new Color (255f / 255f, 255f / 255f, 255f / 255f, 255f);
				myFactionRankTxt.transform.localScale = new Vector3 (1f, 1f, 1f);
				myFactionRankTxt.effectStyle = UILabel.Effect.None;
				myFactionRankTxt.color = HtmlUtil.fontBule;
				myFactionRankTxt.SetDimensions(100,30);
			}
			
			if (titleLabel == null) {
				titleLabel = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				titleLabel.depth = NGUITools.CalculateNextDepth (this.gameObject);
				titleLabel.name = "Titlelabel";
				titleLabel.transform.localPosition = new Vector3 (160, -126, 0);
				titleLabel.text = LanUtil.getValue("100683");
				titleLabel.color = Color.white;
			}
			
			// The salary display is hidden here and shown again in destroy, so the two calls must
			// stay paired.
			if(HallPanel.instance!=null) HallPanel.instance.ShowSalary(false);
			
			reqData();
			
		}
		
		/// <summary>
		/// Closes this window first and then asks for the faction module to open.
		/// </summary>
		private void onMyBtnClick (GameObject btn)
		{
			dispose();
			AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("faction", 0, 1));
		}

		public override void destroy ()
		{
			if(HallPanel.instance!=null) HallPanel.instance.ShowSalary(true);
			
			dragList.dispose();

			this.dragList = null;
			// Clearing the singleton makes the next getInstance build a fresh window.
			instance = null;

			LoadManager.UnloadUnusedAssets ();
			base.destroy ();
		}
	}
}
