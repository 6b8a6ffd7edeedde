/*
 * Aliases NotiConst's notification names under older member names. Each is a compile-time constant
 * taken from NotiConst, so code using either name sends and matches the same string. Changing a
 * value means changing it in NotiConst.
 */
namespace AssemblyCSharp
{
	/// <summary>Notification names (NotiConst's under the older names).</summary>
	public class NotificationName
	{
		public const string MENU_Open = NotiConst.MENU_OPEN;
		public const string EnterToprightState = NotiConst.ENTER_TOPRIGHT_STATE;
		public const string TaskAndTeamVisible = NotiConst.TASK_AND_TEAM_VISIBLE;
		public const string UpdateExpPanel = NotiConst.R_EXP_PANEL;
		public const string UpdateGuwuInfo = NotiConst.UPDATE_GUWU_INFO;
		public const string rCopyInfo = NotiConst.R_COPYINFO;
		public const string rPetCopyTimes = NotiConst.R_PETCOPYTIMES;
		public const string r_XilianPanelInfo = NotiConst.R_XiLIANPANELINFO;
		public const string sEnter_Obtain_Treasure_Scene = NotiConst.S_ENTER_OBTAIN_TREASURE_SCENE;
		public const string sFocusBoss = NotiConst.S_FOCUSBOSS;
		public const string sGetBossInfo = NotiConst.S_GETBOSSINFO;
		public const string sGetDropList = NotiConst.S_GETDROPLIST;
	}
}
