/*
 * Asks the server for another player's data with sGetHumanInfo and installs ShowOtherInfo as
 * MenuPopUpList's callback, which fills a MenuListVO from the returned HumanInfoVO and opens the
 * default popup menu.
 */
using AssemblyCSharp;

public class OtherPlayerData {
	public static int lookType = 2; // 1宠物，2坐骑

    public static long currentWantLookRoleID = 0;
    public static int op_Type = 0;  // 操作类型 查看宠物和坐骑用
	
	public static void GetOtherPlayerInfo(string RoleId){
		AppFacade.getInstance().SendNotification("sGetHumanInfo", RoleId);
		MenuPopUpList.ShowPlayerInfo_Chat = new MenuPopUpList.ShowPlayerInfo(ShowOtherInfo);
	}
	
	private static void ShowOtherInfo(HumanInfoVO human){
		MenuListVO mvo = new MenuListVO();
		mvo.roleID = long.Parse(human.objId.ToString());
		mvo.roleName = human.name;
		mvo.roleLevel = human.lvl;

		MenuPopUpList.SetRoleData(human);
		MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_DEFAULT,mvo);
	}
	
}
