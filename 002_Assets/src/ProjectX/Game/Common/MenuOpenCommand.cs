/*
 * Opens, closes or toggles a module popup described by a ModuleParam notification body. While an
 * NPC talk popup is open, the request is deferred into MainWinUtil.openMenuParams. Modules that
 * FunctionManager reports as not open are skipped.
 */
using PureMVC.Interfaces;
using UnityEngine;

namespace AssemblyCSharp
{
	public class MenuOpenCommand:PureMVC.Patterns.SimpleCommand
	{
		public MenuOpenCommand()
		{
		}

		private void onLoadComplete(LoadParam param){
		}

		public override void Execute (INotification notification)
		{
			// The body must be a ModuleParam; anything else leaves moduleParam null and the type
			// check below throws.
			ModuleParam moduleParam = notification.Body as ModuleParam;
			if(moduleParam.type=="npcTalk"){
				if(moduleParam.action==1){
					NpcTalkPopup.Show();
				}else
					NpcTalkPopup.Close();
				return;
			}
			if (moduleParam.action == 1) {
				if(NpcTalkPopup.instance != null){
					MainWinUtil.openMenuParams=moduleParam;
					return;
				}
			}
			ModuleConfig moduleconfig = ModuleConfig.getInstance ();
			if ((!FunctionManager.GetInstance ().IsOpenedModule (moduleParam.type, true)) || FunctionManager.GetInstance ().isCantOpenMapPanel (moduleParam.type)) {
				return;
			}
			Popup popup = moduleconfig.getModule(moduleParam.type, false);
			
			// Index -1 or action 2 both mean close; the popup is destroyed only if it exists and
			// is showing.
			if(moduleParam.index == -1 || moduleParam.action == 2){//close
				if(popup!=null&&popup.isShow)
					popup.destroy();
				return;
			}
			if (moduleParam.action != 2) {
				if(NpcTalkPopup.instance != null){
					MainWinUtil.openMenuParams=moduleParam;
					return;
				}
			}
			popup = moduleconfig.getModule (moduleParam.type, true);
			popup.gameObject.name = moduleParam.type;
			// Action 1 only opens, so an already shown popup stays up; any other action toggles
			// and destroys a shown popup.
			if (popup.isShow) {
				if (moduleParam.action != 1)
					popup.destroy ();
			} else {			
				if(moduleParam.action != 2){
					popup.setTargetPos(moduleParam.targetPos);
					popup.show (moduleParam.index);
                    switch (moduleParam.type)
                    {
                        case "numberInput":
                            Base_ItemDetailWindow.isClose = false;
                            break;
						case "TaskDailyWindow":
							NewBieManager.GetInstance().ShowWindow( moduleParam.type);
							break;
                    }

				}
				popup.SetOpenData(moduleParam.openData);
			}

		}

	}
}
