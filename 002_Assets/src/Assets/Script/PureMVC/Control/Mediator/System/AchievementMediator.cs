/*
 * Links AchievementWindow to PureMVC notifications under the name "AchievementMediator". It
 * subscribes to eleven names, but HandleNotification acts on just three: "reqAchievementOverview"
 * refreshes the point info, and "clickAchievement_Type_List" and "resetAchievementList" pass their
 * body to the window. The other subscribed names are accepted and ignored.
 */
using PureMVC.Patterns;
using System.Collections.Generic;
using PureMVC.Interfaces;


namespace AssemblyCSharp
{
	public class AchievementMediator:Mediator
	{
		/// <summary>
		/// Declared with new to hide the base NAME, so the constructor registers under this value.
		/// </summary>
		public new const string NAME = "AchievementMediator";

        public AchievementMediator(object viewComponent) : base(NAME, viewComponent)
        {
        }

        /// <summary>
        /// Casts ViewComponent with as, giving null when the component is not an AchievementWindow.
        /// </summary>
        public AchievementWindow view {
			get {
				return ViewComponent as AchievementWindow;
			}
		}
		public override IList<string> ListNotificationInterests ()
		{
			return new List<string> { "reqAchievementOverview",
				"clickAchievement_Type_List",
				"rGetAchievementAward",
				"newAchievementNoti",
				"reqPersonGrownUp",
				"reqPetCulture",
				"reqEquipBuild",
				"reqActivityDaily",
				"reqSocialRelation",
				"reqKindJourney",
                "resetAchievementList"
            };
		}

		public override void HandleNotification (PureMVC.Interfaces.INotification notification)
		{
			string name = notification.Name;
			object body = notification.Body;
			switch (name) {
			case "reqAchievementOverview":
                    view.updatePointInfo();
				break;
			case "clickAchievement_Type_List":
                    view.OnChangeMainType(body);
				break;
			case "rGetAchievementAward":
					break;
			case "newAchievementNoti":
					break;
			case "reqPersonGrownUp":
					break;
			case "reqPetCulture":
					break;
			case "reqEquipBuild":
					break;
			case "reqActivityDaily":
					break;
                case "reqSocialRelation":
                    break;
                case "reqKindJourney":
					break;
                case "resetAchievementList":
                    view.OnResetMainType(body);
                    break;
            }
		}
	}
}
