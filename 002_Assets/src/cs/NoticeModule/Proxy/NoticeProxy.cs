/*
 * PureMVC proxy: its constructor takes the "default" connection and subscribes rUpdateFashionTime
 * to message "81400602", which sends menuOpen for noticewindow; noticeIconOpen only makes sure the
 * NoticeWindow singleton exists.
 */
namespace AssemblyCSharp
{
	using UnityEngine;
	using PureMVC.Patterns;
	using PureMVC.Interfaces;
	using msg;

	public class NoticeProxy : Proxy{
		public static string NAME = "NoticeProxy";
		IConnection con;

		public NoticeProxy()
			: base(NAME)
		{
			
			con = ConnectionManager.getConnection("default");
			MsgUtil.addEventListener("81400602",rUpdateFashionTime);
		}
		
//响应缓动开启
		public void rUpdateFashionTime(object bc){
			 AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam ("noticewindow", 0, 0));
		}
		
//响应图标打开
		public void noticeIconOpen(object bc){
			NoticeWindow.getInstance();
		}
	}
}
