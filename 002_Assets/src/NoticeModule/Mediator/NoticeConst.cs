/*
 * Names five general notifications; each value equals its field name, and menuOpen matches the
 * literal string the Baize panel sends.
 */
namespace AssemblyCSharp
{
	/// <summary>
	/// 通知名 (值即名字)
	/// </summary>
	public class NoticeConst
	{
		public const string rUpdateFashionTime = "rUpdateFashionTime";
		public const string noticeIconOpen = "noticeIconOpen";
		public const string updateSingleItem = "updateSingleItem";
		public const string taskTracePanelFingerState = "taskTracePanelFingerState";
		public const string menuOpen = "menuOpen";
	}
}
