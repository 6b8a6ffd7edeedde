/*
 * Reports client events to the center server's statistics API by building GET URLs and starting a
 * UnityEngine.WWW request for each one. Every method reads its values from the static ServerConfig
 * and SDKInfo, and the role-based methods also read PlayerData, so those must be filled in before
 * a call. Each request is started and left to finish on its own: nothing waits for it or reads a
 * response, and no error reaches the caller. Values are appended as they are, and only role names
 * pass through UnicodeUtil.StringToUnicode first.
 */
using AssemblyCSharp;
using System;
using UnityEngine;

internal class PhpStatistics
{
    public static bool zhangbiOver;

    public static void SetCreateRoleStep(int status)
    {
        string str;
        // Statuses below 2 are reported without the server flag, and from 2 on &server= is added;
        // status 1 ends at "&status=1", while status 2 ends at "&status=2&server=" plus
        // ServerConfig.flag.
        if (status < 2)
        {
            str = UrlManager.FIX_HTTP + ServerConfig.center_server + "/api/index.php?s=node&channel=" + ServerConfig.channel + "&package=" + ServerConfig.market + "&mac=" + SDKInfo.MACAddress + "&account=" + ServerConfig.userID + "&role_id=" + ServerConfig.objId + "&status=" + status;
        }
        else
        {
            str = UrlManager.FIX_HTTP + ServerConfig.center_server + "/api/index.php?s=node&channel=" + ServerConfig.channel + "&package=" + ServerConfig.market + "&mac=" + SDKInfo.MACAddress + "&account=" + ServerConfig.userID + "&role_id=" + ServerConfig.objId + "&status=" + status + "&server=" + ServerConfig.flag;
        }
        // Constructing the WWW starts the request; the object isn't kept, so setting
        // threadPriority is its only other use.
        WWW www = new WWW(str);
        www.threadPriority = ThreadPriority.Normal;
    }


    /**
     * 设备信息 上传到服务器
     */
    public static void SetPhoneInfo()
    {
        // The device details are joined into one query string that follows s=client, with each
        // pair led by its own ampersand.
        string sendInfo = "&mac=" + SDKInfo.MACAddress +
            "&channel=" + ServerConfig.channel +
            "&package=" + ServerConfig.market +
            "&server=" + ServerConfig.flag +
            "&account=" + ServerConfig.userID +
            "&role=" + ServerConfig.objId +
            "&model=" + SDKInfo.PhoneModel +
            "&tmemory=" + SDKInfo.TotalMemory +
            "&nmemory=" + SDKInfo.AvailMemory +
            "&network=" + SDKInfo.NetState +
            "&version=" + SDKInfo.SystemVersion +
            "&brand=" + SDKInfo.brand +
            "&idfa=" + SDKInfo.idfa +
            "&imei=" + SDKInfo.imei;
        string url = UrlManager.FIX_HTTP + ServerConfig.center_server + "/api/index.php?s=client" + sendInfo;
        WWW www = new WWW(url);
        www.threadPriority = ThreadPriority.Normal;
    }

    public static void SetPhoneMac(string param)
    {
        // param is appended right after s=mac, so it must supply its own leading ampersand; "&x=1"
        // gives "...s=mac&x=1".
        string url = UrlManager.FIX_HTTP + ServerConfig.center_server + "/api/index.php?s=mac" + param;
        WWW www = new WWW(url);
        www.threadPriority = ThreadPriority.Normal;
    }

    public static void SetSuccessRole(string name)
    {
        // This uses the name passed in rather than PlayerData, and module=rolebuild marks the
        // event.
        string url = UrlManager.FIX_HTTP + ServerConfig.center_server +
            "/api/sdk/point.php?version=" + SDKInfo.SystemVersion +
            "&serverid=" + ServerConfig.serverId + "&accountid=" + ServerConfig.userID + "&roleid=" + ServerConfig.objId +
             "&rolename=" + UnicodeUtil.StringToUnicode(name) + "&channel=" + ServerConfig.channel + "&package=" + ServerConfig.market +
             "&module=rolebuild";
        Debug.Log( url );
        WWW www = new WWW(url);
        www.threadPriority = ThreadPriority.Normal;
    }
    /**
     * 玩家登陆日志
     *
     * 
     */
    public static void SetLogPlayer()
    {
        // PlayerData.getInstance().data must already hold the role, since its nickname and level
        // go into the URL.
        RoleData role = PlayerData.getInstance().data;
        string url = UrlManager.FIX_HTTP + ServerConfig.center_server +
            "/api/sdk/point.php?version=" + SDKInfo.SystemVersion +
            "&serverid=" + ServerConfig.serverId + "&accountid=" + ServerConfig.userID + "&roleid=" + ServerConfig.objId +
             "&rolename=" + UnicodeUtil.StringToUnicode(role.nickname) + "&channel=" + ServerConfig.channel + "&package=" + ServerConfig.market +
            "&module=login&level=" + role.lvl + "&DeviceModel=" + SDKInfo.PhoneModel + "&mac=" + SDKInfo.MACAddress + "&platform=" + SDKInfo.platform +
            "&idfa=" + SDKInfo.idfa + "&imei=" + SDKInfo.imei;
        WWW www = new WWW(url);
        www.threadPriority = ThreadPriority.Normal;
    }
    //退出登陆服务器访问日志
    public static void SetExitData()
    {
        RoleData role = PlayerData.getInstance().data;
        // This sends the same role fields as the login event, tagged module=logout with the
        // current level.
        string url = UrlManager.FIX_HTTP + ServerConfig.center_server +
            "/api/sdk/point.php?version=" + SDKInfo.SystemVersion +
            "&serverid=" + ServerConfig.serverId + "&accountid=" + ServerConfig.userID + "&roleid=" + ServerConfig.objId +
             "&rolename=" + UnicodeUtil.StringToUnicode(role.nickname) + "&channel=" + ServerConfig.channel + "&package=" + ServerConfig.market
            + "&module=logout&level=" + role.lvl;
        WWW www = new WWW(url);
        www.threadPriority = ThreadPriority.Normal;
    }

    public static void SetOrderPay(int payCount)
    {
        RoleData role = PlayerData.getInstance().data;
        // payCount is sent as the Amount parameter, together with the role's current level, under
        // module=order.
        String url = UrlManager.FIX_HTTP + ServerConfig.center_server +
            "/api/sdk/point.php?version=" + SDKInfo.SystemVersion + 
            "&serverid=" + ServerConfig.serverId + "&accountid=" + ServerConfig.userID + "&roleid=" + ServerConfig.objId + 
             "&rolename=" + UnicodeUtil.StringToUnicode(role.nickname) + "&channel=" + ServerConfig.channel + "&package=" + ServerConfig.market 
            + "&module=order&level=" + role.lvl + "&Amount=" + payCount;
        WWW www = new WWW(url);
        www.threadPriority = ThreadPriority.Normal;

    }

    public static void SetPlayerLevelUp(int levelOne, int levelTwo)
    {
        RoleData role = PlayerData.getInstance().data;
        // levelTwo goes in level and levelOne in level1, so a call with levelOne 9 and levelTwo 10
        // sends level=10&level1=9.
        String url = UrlManager.FIX_HTTP + ServerConfig.center_server +
            "/api/sdk/point.php?version=" + SDKInfo.SystemVersion +
            "&serverid=" + ServerConfig.serverId + "&accountid=" + ServerConfig.userID + "&roleid=" + ServerConfig.objId +
             "&rolename=" + UnicodeUtil.StringToUnicode(role.nickname) + "&channel=" + ServerConfig.channel + "&package=" + ServerConfig.market
            + "&module=levelup&level=" + levelTwo + "&level1=" + levelOne;
        WWW www = new WWW(url);
        www.threadPriority = ThreadPriority.Normal;
    }

    /**
     * 玩家统计，手机激活日志
     *
     * 
     */
    public static void SetActiveInfo()
    {
        // This is a device-level event, so no account, role or server id is included.
        String url = UrlManager.FIX_HTTP + ServerConfig.center_server +
            "/api/sdk/point.php?version=" + SDKInfo.SystemVersion +
            "&platform=" + SDKInfo.platform + "&channel=" + ServerConfig.channel + "&idfa=" + SDKInfo.idfa +
             "&imei=" + SDKInfo.imei + "&package=" + ServerConfig.market + "&module=active";

        
        WWW www = new WWW(url);
        www.threadPriority = ThreadPriority.Normal;
    }

    public static void SetDeviceOnlineStart()
    {
        // It reports once right away, then registers SetDeviceOnline on the "default" frame timer
        // with the arguments 600 and 0, so later reports come from that timer.
        SetDeviceOnline();
        FrameTimerManager.getTimer("default").add(600, 0, SetDeviceOnline, null);
    }

    private static void SetDeviceOnline()
    {

        // This sends the same fields as SetActiveInfo, marked module=online.
        String url = UrlManager.FIX_HTTP + ServerConfig.center_server +
        "/api/sdk/point.php?version=" + SDKInfo.SystemVersion +
        "&platform=" + SDKInfo.platform + "&channel=" + ServerConfig.channel + "&idfa=" + SDKInfo.idfa +
         "&imei=" + SDKInfo.imei + "&package=" + ServerConfig.market + "&module=online";

        WWW www = new WWW(url);
        www.threadPriority = ThreadPriority.Normal;

    }

}
