using System;
using UnityEngine;
using Object = UnityEngine.Object;


namespace AssemblyCSharp
{
	/// <summary>
	/// Singleton notice icon. getInstance creates a GameObject carrying this component, Start
	/// builds a 50x50 icon placed at half the virtual width and height, and a click sends menuOpen
	/// for fashionauto and then destroys the window.
	/// </summary>
	public class NoticeWindow : Window
	{
		private static NoticeWindow instance;
		
		CustomButton btnNoticeIcon;//左边图标

		
		public void Start () {
			Style.init();
			gameObject.transform.localScale = Vector3.one;
			gameObject.name = "noticewindow";
			initUI();
		}


		//界面基础
		private void initUI() {
			// Guard so a second initUI call does not add another icon.
			if (btnNoticeIcon == null) {
				btnNoticeIcon = MainWinUtil.getIcon(gameObject, "notice", "icon_peace.png", "icon_peace_click.png", "",
				                                             50, 50);
    		    btnNoticeIcon.setLocation(MapConfig.V_width/2,MapConfig.V_height/2,-1);
			    btnNoticeIcon.gameObject.SetActive(true);
			    btnNoticeIcon.onClick = showNoticeTips;
			}
		}

		//点击打开界面
		private void showNoticeTips(GameObject btn){
			AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam ("fashionauto", 0, 0));
			// After Destroy, Unity's overloaded == makes instance compare equal to null, so
			// getInstance builds a fresh window.
			Destroy(gameObject);
		}
		

		
		
		public static NoticeWindow getInstance ()
		{
			if (instance == null) {
				instance = new GameObject ("noticewindow").AddComponent<NoticeWindow> ();
			}
			return instance;
		}
	}
}
