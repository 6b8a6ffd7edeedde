/*
 * Holds static guide flags and helpers. Both IsGuiding overloads return false and GuideOver does
 * nothing. closeAllWin cancels the player's auto-path and closes chat if it is open. It then sends
 * close notifications for npcTalk, area and, when open, shuShan, and finally closes the popups and
 * any alert.
 */
namespace AssemblyCSharp
{
	public class NewBieUtil
	{
		public const float MASK_Z = -10;

		public static bool isIngoreName = false;	//任务名称为单机任务
		public static string curGuideThingID;		//当前指向的事件ID
		public static int openWarehouse = 30;		//支付宝首充模块 打开仓库时 仓库按钮传值(追加该参数用以区分指引窗口按钮事件与正常调用仓库打开事件)
		public static INewBieButton closeBtn;

		public static bool IsGuiding()
		{
			return false;
		}
		//关闭所有窗口
		public static void closeAllWin()
		{
			// The player may not exist yet, so the auto-path is only cancelled when it does.
			if( GlobalVar.player != null )
				GlobalVar.player.cancelAutoPath();
			if(chatMsgData.isOpenChatWindow)
				AppFacade.getInstance().SendNotification("chatOpenClose",0);
			
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("npcTalk",-1,ModuleType.CLOSE));
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("area",-1,ModuleType.CLOSE));
			if(ShuShanWindow.IsOpen)
				AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("shuShan",-1,ModuleType.CLOSE));
			PopupUtil.closeAllWin();
			if(MyAlert.isWinShow)
				MyAlert.getInstance().destroy();
		}
		public static bool IsGuiding(string funName)
		{
			return false;
		}
		public static void GuideOver()
		{

		}
	}
}
