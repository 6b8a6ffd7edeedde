/*
 * Routes PureMVC notifications for the activity screen to the ActivityWindow it wraps.
 * ListNotificationInterests declares the names, and HandleNotification switches on those same
 * names. It passes the notification body to a window setter or refresh method, and
 * rGetActivityInfo and updateActivityList share one refresh path.
 */
using System;
using System.Collections.Generic;

namespace AssemblyCSharp
{
		public class ActivityMediator : PureMVC.Patterns.Mediator
		{
				public new const string NAME = "ActivityMediator";

				public ActivityMediator(System.Object viewComponent) : base(NAME , viewComponent)
				{

				}

				/// <summary>
				/// Null when the wrapped view component is not an ActivityWindow, so any handled
				/// notification would then throw.
				/// </summary>
				public ActivityWindow view {
						get
						{
								return (ViewComponent as ActivityWindow);
						}
				}

				/// <summary>
				/// Every name handled in the switch below must appear here, or the facade will not
				/// deliver it to this mediator.
				/// </summary>
				public override IList<string> ListNotificationInterests()
				{
						return new List<string>(){
								"rGetActivityListInfo",
								"rGetActivityInfo",
								"updateActivityList",
								"clickActivityList",
								"r_GetTowardsWelikinQulify",
								"r_updateYuling",
								"r_updateQitian",
								"R_updateKaifuKH",
								"R_updateJiziInfo",
								"rGetEquipMaxInfototip",
								"R_SingleRecharge",
								"R_SingleRechargeT",
                "ShowChoiceMes"
						};
				}
				/*******************************************
				 * 啪业务数据以及界面刷新
				 * ****************************************/
				public override void HandleNotification(PureMVC.Interfaces.INotification notification)
				{
					String name = notification.Name;
						Object obj = notification.Body;
					switch(name){
						case "rGetActivityListInfo":
							view.setListData(obj);
							break;
						case "rGetActivityInfo":
						case "updateActivityList":
							view.refreshListData(obj);
							break;
						case "clickActivityList":
							// The body must be a boxed int; a body of any other type throws
							// InvalidCastException when unboxed.
							view.setActDetail((int)obj);
							break;
						case "r_GetTowardsWelikinQulify":
							view.setJoinBtn();
							break;
						case "r_updateYuling":
							view.SetPowerdata();
							break;

						case "r_updateQitian":
							view.SetQitiandata();
							break;
						case "R_updateKaifuKH":
							view.SetKaifudata();
							break;
						case "R_updateJiziInfo":
							view.SetJizi();
							break;
						case "rGetEquipMaxInfototip":
							// A body of any other type reaches ShowTip as null.
							view.ShowTip(obj as List<EquipVO>);
							break;
						case "R_SingleRecharge":
							view.SetSingleRecharge();
							break;
						case "R_SingleRechargeT":
							break;
						case "ShowChoiceMes":
							view.SetGroupRechargeChoic();
							break;
						default:
								break;

					}
				}


		}
}
