/*
 * Bridges game code and a native Android SDK layer through one persistent singleton. Every
 * outgoing request goes through CallSDKInterface, which gets the current Unity activity and calls
 * a Java method by name with zero or one argument. Most senders build a space-separated string
 * whose field order depends on SDKPlatform.CUR_PLATFORM. Enum values above 40 that have no
 * explicit case fall back to a shared layout. Create must run before Instance is usable, and it
 * also starts the native Init. Inbound methods (OnMessage, OnNotification, OnMove, OnPress) each
 * take one string, and a file in persistentDataPath holding the server sign is shared by
 * writeServerSignToLog, serverSign and RemoveServerLog.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// SDK服务器控制
/// </summary>
public class SDKInterface : MonoBehaviour
{
    /// <summary>
    /// 1人民币 = 多少游戏钻石
    /// </summary>
    private const int EXCHANGE_RATE = 10;
    /// <summary>
    /// Set only by Create, so Instance returns null until Create has run.
    /// </summary>
    private static SDKInterface instance;
    private static string yybUrl;
    private static string serverLogPath;
    private static string enterType = "enterServer";
    /// <summary>
    /// Real time in seconds of the last accepted CheckIntervalTime call. It starts at 0, so the
    /// first check passes once the app has run for more than 2 seconds.
    /// </summary>
    private float intervalTime;
    /// <summary>
    /// Used by FixedUpdate as a cooldown: 0 means an exit key is accepted, and a positive value
    /// counts fixed steps until it wraps back to 0.
    /// </summary>
    private int count = 0;   //点击次数
    public string message = "";
    /// <summary>
    /// Holds the amount from the last StartWork(int, int) call; the pay string for each channel is
    /// built from it.
    /// </summary>
    private int money;   //支付金额


    public static SDKInterface Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Create单例对象，有且仅有一个
    /// </summary>
    public static void Create()
    {
        // Repeated calls neither make a second GameObject nor rerun the native Init.
        if (instance == null)
        {
            var go = new GameObject("SDKInterface");
            // Keeps the bridge alive across scene loads; SDKLogo loads the AutoUpdate scene right
            // after calling Create.
            DontDestroyOnLoad(go);
            instance = go.AddComponent<SDKInterface>();
            // Runs after instance is assigned, so Instance is already non-null when the native
            // "Init" call is made.
            Init();
        }
    }

    /// <summary>
    /// 购买物品事件，向SDK方发送消费信息，物品ID为1000开头
    /// </summary>
    /// <param name="count">每颗石头个数</param>
    /// <param name="itemId">物品ID</param>
    /// <param name="moneyType">1:钻石，2:人民币，3:礼券</param>
    /// <param name="totalPrice">价格</param>
    public void BuyItem(int count, double itemId, int moneyType, int totalPrice)
    {
        SDKPlatformType channel = SDKPlatform.CUR_PLATFORM;
        // Only the dalan channel reports purchases; every other channel returns without any native
        // call.
        if (channel != SDKPlatformType.dalan)
            return;
        string itemName = "", itemDes = "";
        // Fills the item name and description from the id rendered as a string; both start empty
        // in case nothing is found.
        ToolUtil.getItemNameDes(itemId.ToString(), out itemName, out itemDes);
        // Eight positional fields: cash price (nonzero only for moneyType 2), voucher price
        // (nonzero only for moneyType 3), gold, bind_gold, count, name, description, id. For
        // example, moneyType 2 with totalPrice 30 starts "30 0 ...", and moneyType 1 starts "0 0
        // ...".
        string param = "" + (moneyType == 2 ? totalPrice : 0)
                     + " " + (moneyType == 3 ? totalPrice : 0)
                     + " " + PlayerData.getInstance().data.moneyData.gold
                     + " " + PlayerData.getInstance().data.moneyData.bind_gold
                     + " " + count
                     + " " + itemName
                     + " " + itemDes
                     + " " + itemId;
        // Resolves to the static string overload, which forwards to the native "BuyItem" method.
        BuyItem(param);
    }

    /// <summary>
    /// Throttle that returns true at most once per 2 seconds. It uses realtimeSinceStartup, so
    /// Time.timeScale does not affect it.
    /// </summary>
    private bool CheckIntervalTime()
    {
        // A passing check moves the window forward; a failing one leaves intervalTime unchanged.
        if (Time.realtimeSinceStartup - intervalTime > 2)
        {
            intervalTime = Time.realtimeSinceStartup;
            return true;
        }

        return false;
    }

    /// <summary>
    /// 第三方付费
    /// </summary>
    /// <param name="rmbNum">支付的金额</param>
    /// <param name="waresid">道具ID</param>
    public void StartWork(int rmbNum, int waresid=0)
    {
        // The order amount is recorded for statistics before any channel-specific string is built.
        PhpStatistics.SetOrderPay(rmbNum);
        money = rmbNum;
        AssemblyCSharp.RoleData roleData = AssemblyCSharp.RolePlayer.getInstance().roleData;
        // Pipe-joined flag, market and role id. The pipes keep all three in one space-separated
        // field, for example "s1|m2|1001".
        string orderExt = ServerConfig.flag + "|" + ServerConfig.market + "|" + roleData.roleId; //订单拓展信息
        string vivoUrl = "http://" + ServerConfig.center_server + "/hhsy/api/pay_callback.php?r=";   

        string ios_description = LanUtil.getValue("100211");    

        string roleName = roleData.factionVo.name;
        // Several layouts below read indices 0 and 1, so those channels need at least two entries
        // here.
        string[] chargeInfo = ChargeData.getInstance().GetChargeInfo();

        if(string.IsNullOrEmpty(roleName))
            roleName = LanUtil.getValue("105310");   //未入帮派

        // Each case only chooses the field layout; every branch ends in the private
        // StartWork(string), which calls the native "Pay".
        switch (SDKPlatform.CUR_PLATFORM)
        {
            case SDKPlatformType.leishen:
                StartWork(money + " " + waresid + " " + orderExt);
                break;
            case SDKPlatformType.huasheng:
                StartWork(money + " " + waresid + " " + orderExt);
                break;
            case SDKPlatformType.kupai:
                // This channel pays only when sdkObj is present. It appends access_token,
                // refresh_token, openid and expires_in as four more fields; with no sdkObj,
                // nothing is sent.
                if (ServerConfig.sdkObj != null)//控派渠道
                {
                    StartWork(money + " " + waresid + " " + orderExt + " " + JsonUtil.getString(ServerConfig.sdkObj, "access_token") + " " + JsonUtil.getString(ServerConfig.sdkObj, "refresh_token")
                               + " " + JsonUtil.getString(ServerConfig.sdkObj, "openid") + " " + JsonUtil.getString(ServerConfig.sdkObj, "expires_in"));
                }
                break;
            case SDKPlatformType.oppo:
            case SDKPlatformType.vivo:
            case SDKPlatformType.huawei:
            case SDKPlatformType.meizu:
            case SDKPlatformType.jinli:
            case SDKPlatformType.lianxiang:
            case SDKPlatformType.xiaomi:
            case SDKPlatformType.q360:
            case SDKPlatformType.yingyongbao:
            case SDKPlatformType.xingwan:
            case SDKPlatformType.shouqu:
            case SDKPlatformType.xingwana:
            case SDKPlatformType.xingwana2:
            case SDKPlatformType.jiujiuyou1:
            case SDKPlatformType.xingwana3:
            case SDKPlatformType.miaolead4:
            case SDKPlatformType.miaolead5:
                // Shared six-field layout: amount, ware id, order extension, chargeInfo[0],
                // chargeInfo[1], then gold cast to int.
                StartWork(money + " " + waresid + " " + orderExt + " " + chargeInfo[0] + " " + chargeInfo[1] + " " + (int)PlayerData.getInstance().data.moneyData.gold);
                break;
            case SDKPlatformType.uc:
                // Uses its own order: amount, user id, role level, order extension, flag, ware id,
                // center server, then career.
                StartWork(money + " " + ServerConfig.userID + " " + roleData.lvl + " " + orderExt + " " + ServerConfig.flag + " "
                    + waresid + " " + ServerConfig.center_server + " " + PlayerData.getInstance().data.occCareer);
                break;
            case SDKPlatformType.sipu:
                StartWork(money + " " + waresid + " " + orderExt);
                break;
            case SDKPlatformType.dalan:
                StartWork(money + " " + waresid + " " + orderExt);
                break;
            case SDKPlatformType.chuyouquanquan:
            case SDKPlatformType.shuguo:
            case SDKPlatformType.huowu:
            case SDKPlatformType.q49you:
            case SDKPlatformType.qipa:
            case SDKPlatformType.qipa2:
            case SDKPlatformType.huowu2:
            case SDKPlatformType.qipa3zf1:
            case SDKPlatformType.qipa4zf1:
            case SDKPlatformType.qipa4zf2:
            case SDKPlatformType.wanjia:
            case SDKPlatformType.q49yough1:
            case SDKPlatformType.leyou:
            case SDKPlatformType.jinmushuihuotu1:
            case SDKPlatformType.maowan1:
            case SDKPlatformType.miaole1:
            case SDKPlatformType.miaole2:
            case SDKPlatformType.miaole3:
                StartWork(money + " " + waresid + " " + orderExt + " " + chargeInfo[0] + " " + chargeInfo[1] + " " + (int)PlayerData.getInstance().data.moneyData.gold);
                break;
            default:
                // Unlisted channels above 40 reuse the shared six-field layout; unlisted channels
                // at 40 or below send no payment request.
                if ((int)SDKPlatform.CUR_PLATFORM > 40)
                {
                    StartWork(money + " " + waresid + " " + orderExt + " " + chargeInfo[0] + " " + chargeInfo[1] + " " + (int)PlayerData.getInstance().data.moneyData.gold);
                }
                break;
        }
    }

    /// <summary>
    /// SDK初始化
    /// </summary>
    static void Init()
    {
        CallSDKInterface("Init");
    }

    /// <summary>
    /// 登录
    /// </summary>
    public static void Login(string platform = null)
    {
        // A null platform reaches the zero-argument Java call, because CallSDKInterface branches
        // on a null parameter.
        CallSDKInterface("Login", platform);
    }

    public static void Loginyyb(string platform = null)
    {
        CallSDKInterface("Loginyyb", platform);
    }

    /// <summary>
    /// 注销账号
    /// </summary>
    public static void OnLoginOut()
    {
        CallSDKInterface("LoginOut");
    }

    /// <summary>
    /// 退出账号
    /// </summary>
    public static void letUserLogout()
    {
        CallSDKInterface("letUserLogout");
    }

    /// <summary>
    /// 进入游戏中心
    /// </summary>
    public static void ShowCenter()
    {
        CallSDKInterface("ShowCenter");
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public static void Exit()
    {
        // Exit statistics are recorded before the native exit call.
        PhpStatistics.SetExitData();
        CallSDKInterface("Exit");
    }

    /// <summary>
    /// 屏蔽推送
    /// </summary>
    public static void ShieldPush(bool isShield)
    {
        // bool.ToString sends "True" or "False" as the argument string.
        CallSDKInterface("ShieldPush",isShield.ToString());   //游戏中
    }

    /// <summary>
    /// 开始购买物品
    /// Java层需要返回两个参数，Azimuth向sdk发送消费信息，OnMessage回调通知购买过程及结果信息
    /// </summary>
    /// <param name="param"></param>
    public static void BuyItem(string param)
    {
        CallSDKInterface("BuyItem", param);
    }

    /// <summary>
    /// 设置JPush的别名
    /// </summary>
    public static void SetJPushAlias(string alias)
    {
        CallSDKInterface("SetJPushAlias", alias);
    }

    /// <summary>
    /// 开始购买物品
    /// Java层需要返回两个参数，Azimuth向sdk发送消费信息，OnMessage回调通知购买过程及结果信息
    /// </summary>
    /// <param name="param"></param>
    static void StartWork(string param)
    {
        // Private overload reached only from StartWork(int, int); it maps to the native "Pay"
        // method.
        CallSDKInterface("Pay", param);
    }

    /// <summary>
    /// 弹出提示信息
    /// </summary>
    /// <param name="title"></param>
    /// <param name="content"></param>
    public static void PopupDialog(string title, string content)
    {
        // Title and content are joined by one space into a single argument.
        CallSDKInterface("PopupDialog", title + " " + content);
    }

    //获取订单号(小米)
    void GetOrderFromPhp(string text)
    {
        // The user id must contain at least one '_'; the part after the first underscore becomes
        // the last ext field.
        string[] id = ServerConfig.userID.Split('_');

        // The money value is the third space-separated field of text (index 2). The original text
        // rides along as the custom parameter so that loadServerComplete can append it.
        LoadManager.getInstance().LoadJson(string.Format("http://" + ServerConfig.center_server + "/hhsy/api/pay_callback.php?r=vivo&type=PUSH&money={0}&ext={1}|{2}|{3}",
                                                         text.Split(' ')[2], ServerConfig.sign, ServerConfig.market, id[1]),
                                                         loadServerComplete, text, loadServerError);
    }

    private void loadServerComplete(LoadParam param)
    {
        // The response is read as a JSON object, and its "orderNumber" and "accessKey" values are
        // then taken from it.
        var data = MiniJSON.Json.Deserialize(param.text) as Dictionary<string, object>;
        Print(param.text);
        string orderId = JsonUtil.getString(data, "orderNumber");//订单号
        string accessKey = JsonUtil.getString(data, "accessKey");//游戏身份验证接口调用凭证		
        string msg = param.customParam as string;

        // Order id, key and the original request text are joined in that order and sent to the
        // native "Pay" method.
        string info = orderId + " " + accessKey + " " + msg;

        Print(info);

        CallSDKInterface("Pay", info);
    }

    private void loadServerError(LoadRequest error)
    {
    }

    /// <summary>
    /// 复制到剪贴板
    /// </summary>
    /// <param name="text"></param>
    public static void copyToClipboard(string text)
    {
        // Sent under the native method name "setClipboard".
        CallSDKInterface("setClipboard", text);
    }

    /// <summary>
    /// 调用SDK接口
    /// </summary>
    /// <param name="methodName"></param>
    /// <param name="param"></param>
    private static void CallSDKInterface(string methodName, object param = null)
    {
        // The Java class and activity wrappers are created and disposed on every call through the
        // using blocks, so no Java handle is kept between calls.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // A null parameter selects the zero-argument Java method. Otherwise the parameter
                // is passed as a single argument, so an int from UpdateLevel arrives as a number
                // and not as text.
                if (param == null)
                    jo.Call(methodName); //参数为空时
                else
                    jo.Call(methodName, param);//方法名，参数
            }
        }
    }

    void FixedUpdate()
    {
        if (count > 0)
        {
            // After an exit request, count runs from 1 to 11 and then resets. That ignores the
            // keys for about 10 more fixed steps, because EXCHANGE_RATE is 10.
            if (++count > EXCHANGE_RATE)
                count = 0;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home) && count == 0)
        {
            // Setting count before Exit blocks a second exit while the key stays down on the next
            // fixed step.
            count++;
            Exit();
        }
    }

    /// <summary>
    /// iOS购买物品回调
    /// iOS接口实现代码不能有
    /// </summary>
    /// <param name="msg"></param>
    public void OnMessage(string msg)
    {
        // Null or empty messages are dropped before they reach the handler.
        if(string.IsNullOrEmpty(msg))
            return;
        SDKMessageHandle.HandleMessage(msg);
        Print(msg);
    }

    /// <summary>
    /// 调试
    /// </summary>
    /// <param name="msg"></param>
    public static void Print(string msg)
    {
    }

    public static void ServerLogin()
    {
        int tempId = ServerConfig.serverId;  //serverid必须为大于0的整数，gameserver和center_server区分登入服务器还是跨服才会出现0
        SDKPlatformType channel = SDKPlatform.CUR_PLATFORM;
        // Only the shuguo channel reports a server login; it sends the server id and name
        // separated by a space.
        if (channel != SDKPlatformType.shuguo)
            return;
        CallSDKInterface("ServerLogin", ServerConfig.serverId + " " + ServerConfig.serverName);
    }

    /// <summary>
    /// 数据请求刷新，请在登录后和等级发生变化后调用
    /// </summary>
    public static void UpdatePlayerInfo()
    {
        // The data string stays null for channels with no layout, and the null check at the end
        // then skips the native call.
        RoleData roleData = PlayerData.getInstance().data;
        string data = null;
        string nickName = roleData.nickname;
        string groupName = roleData.factionVo.name;

        // A nickname equal to one localized placeholder is swapped for another localized text
        // before it is reported.
        if(nickName.Equals(LanUtil.getValue("103046")))
            nickName = LanUtil.getValue("103047");   //角色名为空

        if(string.IsNullOrEmpty(groupName))
            groupName = LanUtil.getValue("105310");   //帮派为空

        // All layouts are positional and space-separated, so adding or removing a field shifts the
        // meaning of every later field for that channel.
        switch (SDKPlatform.CUR_PLATFORM)
        {
            case SDKPlatformType.huasheng:
            case SDKPlatformType.leishen:
                data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7}", ServerConfig.serverId, ServerConfig.serverName, ServerConfig.flag, roleData.roleId, nickName, roleData.lvl, roleData.vipType, roleData.ctime);
                break;
            case SDKPlatformType.xingwan:
            case SDKPlatformType.xingwana:
            case SDKPlatformType.xingwana2:
            case SDKPlatformType.xingwana3:
                data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8}", ServerConfig.serverId, ServerConfig.serverName, ServerConfig.flag, roleData.roleId, nickName, roleData.lvl, roleData.occCareer, ServerConfig.userID, ServerConfig.center_server);
                break;
            case SDKPlatformType.uc:
                data = string.Format("{0} {1} {2} {3} {4} {5}", roleData.roleId, nickName, roleData.lvl, roleData.ctime, ServerConfig.serverId, ServerConfig.serverName);
                break;
            case SDKPlatformType.oppo:
            case SDKPlatformType.vivo:
            case SDKPlatformType.lianxiang:
            case SDKPlatformType.kupai:
                Print("名字" + nickName);
                data = string.Format("{0} {1} {2} {3} {4} {5} {6}", ServerConfig.flag, roleData.roleId, nickName, roleData.lvl, roleData.occCareer, ServerConfig.userID, ServerConfig.center_server);
                break;
            case SDKPlatformType.q360:
                data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10} {11} {12}", ServerConfig.serverId, ServerConfig.serverName, ServerConfig.flag, roleData.roleId, nickName, roleData.lvl, roleData.vipType, roleData.ctime, groupName, roleData.occCareer, ServerConfig.userID, ServerConfig.uid, ServerConfig.center_server);
                break;
            case SDKPlatformType.huawei:
            case SDKPlatformType.meizu:
            case SDKPlatformType.jinli:
            case SDKPlatformType.yingyongbao:
            case SDKPlatformType.miaolead4:
            case SDKPlatformType.miaolead5:
                data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10}", ServerConfig.serverId, ServerConfig.serverName, ServerConfig.flag, roleData.roleId, nickName, roleData.lvl, roleData.vipType, roleData.ctime, groupName, roleData.occCareer, ServerConfig.userID);
                break;
            case SDKPlatformType.shouqu:
                data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8}", ServerConfig.serverId, ServerConfig.serverName, ServerConfig.flag, roleData.roleId, nickName, roleData.lvl, roleData.occCareer, ServerConfig.userID, ServerConfig.center_server);
                break;
            case SDKPlatformType.dalan:
                data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10}", ServerConfig.serverId, ServerConfig.serverName, ServerConfig.flag, roleData.roleId, nickName, roleData.lvl, roleData.vipType, roleData.ctime, groupName, roleData.occCareer, ServerConfig.userID);
                break;
            case SDKPlatformType.sipu:
                data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10}", ServerConfig.serverId, ServerConfig.serverName, ServerConfig.flag, roleData.roleId, nickName, roleData.lvl, roleData.vipType, roleData.ctime, groupName, roleData.occCareer, ServerConfig.userID);
                break;
            case SDKPlatformType.xiaomi:
            case SDKPlatformType.chuyouquanquan:
            case SDKPlatformType.shuguo:
            case SDKPlatformType.huowu:
            case SDKPlatformType.q49you:
            case SDKPlatformType.qipa:
            case SDKPlatformType.qipa2:
            case SDKPlatformType.huowu2:
            case SDKPlatformType.qipa3zf1:
            case SDKPlatformType.qipa4zf1:
            case SDKPlatformType.qipa4zf2:
            case SDKPlatformType.wanjia:
            case SDKPlatformType.jiujiuyou1:
            case SDKPlatformType.q49yough1:
            case SDKPlatformType.leyou:
            case SDKPlatformType.jinmushuihuotu1:
            case SDKPlatformType.maowan1:
            case SDKPlatformType.miaole1:
            case SDKPlatformType.miaole2:
            case SDKPlatformType.miaole3:
                // Gold is cast to int before formatting, so it is sent as a whole number.
                int golds = (int)roleData.moneyData.gold;
                data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10} {11} {12}", ServerConfig.serverId, ServerConfig.serverName, ServerConfig.flag, roleData.roleId, nickName, roleData.lvl, roleData.vipType, roleData.ctime, groupName, roleData.occCareer, ServerConfig.userID, golds, roleData.exp);
                break;
            default:
                if ((int)SDKPlatform.CUR_PLATFORM > 40)
                {
                    // golds is declared in the section above. A C# switch shares one scope, so it
                    // is assigned here, not declared again.
                    golds = (int)roleData.moneyData.gold;
                    data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10} {11} {12}", ServerConfig.serverId, ServerConfig.serverName, ServerConfig.flag, roleData.roleId, nickName, roleData.lvl, roleData.vipType, roleData.ctime, groupName, roleData.occCareer, ServerConfig.userID, golds, roleData.exp);
                }
                break;
        }
        // Print has an empty body, so the native "UpdatePlayerInfo" call is the only effect.
        if (data != null)
        {
            Print(data);
            CallSDKInterface("UpdatePlayerInfo", data);
        }
    }

    /// <summary>
    /// 获取玩家信息供ios支付服务器 tingzhi 上报参数
    /// </summary>
    /// <returns></returns>
    public static string getPlayerInfoIos()
    {
        // Returns a fixed 12-field string for every channel. It uses career instead of occCareer
        // and does not cast gold to int.
        RoleData roleData = PlayerData.getInstance().data;
        
        string nickName = roleData.nickname;
        string groupName = roleData.factionVo.name;

        if (nickName.Equals(LanUtil.getValue("103046")))
            nickName = LanUtil.getValue("103047");   //角色名为空

        if (string.IsNullOrEmpty(groupName))
            groupName = LanUtil.getValue("105310");   //帮派为空

        string data = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10} {11}", ServerConfig.serverId, ServerConfig.serverName, ServerConfig.flag, roleData.roleId, nickName, roleData.lvl,
                                                                                         roleData.vipType, roleData.ctime, groupName, roleData.career, ServerConfig.userID, roleData.moneyData.gold);
        return data;
    }

    /// <summary>
    /// 角色等级上报
    /// </summary>
    public static void UpdateLevel(int level)
    {
        // The previous level is taken to be level - 1, so a jump of more than one level is
        // recorded as a single step.
        PhpStatistics.SetPlayerLevelUp(level - 1, level);
        switch (SDKPlatform.CUR_PLATFORM)
        {
            case SDKPlatformType.uc:
            case SDKPlatformType.huasheng:
            case SDKPlatformType.leishen:
                // These channels receive the level as an int argument, not as a string.
                CallSDKInterface("UpdateLevel", level);
                break;
			case SDKPlatformType.oppo:
			case SDKPlatformType.vivo:
			case SDKPlatformType.huawei:
			case SDKPlatformType.meizu:
			case SDKPlatformType.jinli:
			case SDKPlatformType.lianxiang:
			case SDKPlatformType.kupai:
			case SDKPlatformType.xiaomi:
			case SDKPlatformType.q360:
			case SDKPlatformType.yingyongbao:
			case SDKPlatformType.xingwan:
			case SDKPlatformType.shouqu:
		    case SDKPlatformType.xingwana:
		    case SDKPlatformType.xingwana2:
			case SDKPlatformType.huowu:
			case SDKPlatformType.q49you:
			case SDKPlatformType.huowu2:
			case SDKPlatformType.qipa4zf1:
			case SDKPlatformType.qipa4zf2:
		    case SDKPlatformType.wanjia:
		    case SDKPlatformType.xingwana3:
		    case SDKPlatformType.q49yough1:
		    case SDKPlatformType.leyou:
		    case SDKPlatformType.maowan1:
		    case SDKPlatformType.miaole1:
		    case SDKPlatformType.miaole2:
		    case SDKPlatformType.miaole3:
		    case SDKPlatformType.miaolead4:
		    case SDKPlatformType.miaolead5:
			    
				CallSDKInterface("UpdateLevel", level);
				break;
            case SDKPlatformType.sipu:
                CallSDKInterface("UpdateLevel", level);
                break;
            case SDKPlatformType.dalan:
                CallSDKInterface("UpdateLevel", level);
                break;
            case SDKPlatformType.chuyouquanquan:
            case SDKPlatformType.shuguo:
            case SDKPlatformType.qipa:
            case SDKPlatformType.qipa2:
            case SDKPlatformType.qipa3zf1:
            case SDKPlatformType.jiujiuyou1:
            case SDKPlatformType.jinmushuihuotu1:
                // Four fields: level, a literal 0, experience, then gold without an int cast.
                string tempStr=level + " " + 0 + " " + PlayerData.getInstance().data.exp + " " + PlayerData.getInstance().data.moneyData.gold;
                CallSDKInterface("UpdateLevel", tempStr);
                break;
            default:
                // Unlisted channels above 40 get the plain int form; unlisted channels at 40 or
                // below report nothing.
                if ((int)SDKPlatform.CUR_PLATFORM > 40)
                {
                    CallSDKInterface("UpdateLevel", level);
                }
                break;
        }
    }
    /// <summary>Java要写入方法体具体内容
    /// 追加渠道信息
    /// </summary>
    public static void UpdateExtra()
    {
        SDKPlatformType channel = SDKPlatform.CUR_PLATFORM;
        // Only the dalan channel sends the access token.
        if (channel != SDKPlatformType.dalan)
            return;
        CallSDKInterface("UpdateExtra", ServerConfig.access_token);
    }
    /// <summary>上报角色信息
    /// 
    /// </summary>
    /// <param name="roleId"></param>
    /// <param name="roleName"></param>
    /// <param name="createRoleTime">秒</param>
    /// <param name="occ"></param>
    public static void CreateRoleUpQihu(double roleId, string roleName, int createRoleTime,int occ)
    {
        string param = null;
        switch (SDKPlatform.CUR_PLATFORM)
        {
            case SDKPlatformType.q360:
                // Creating the WWW starts the request, and the response is never read. The role id
                // in the URL comes from ServerConfig.objId, not from the roleId argument.
                string url = "http://" + ServerConfig.center_server + "/api/sdk/game.php/q360/role?type=createRole&server=" + ServerConfig.flag + "&role_id=" + ServerConfig.objId;
                WWW www = new WWW(url);
                www.threadPriority = ThreadPriority.Normal;
                break;
			case SDKPlatformType.xingwan:
			case SDKPlatformType.shouqu:
            case SDKPlatformType.dalan:
            case SDKPlatformType.xingwana:
            case SDKPlatformType.xingwana2:
            case SDKPlatformType.xingwana3:
				// These channels use the zero-argument "UpdateCreateRole", so the method arguments
				// are not sent.
				CallSDKInterface("UpdateCreateRole");
				break;
            case SDKPlatformType.chuyouquanquan:
            case SDKPlatformType.huowu:
            case SDKPlatformType.qipa:
            case SDKPlatformType.qipa2:
            case SDKPlatformType.qipa3zf1:
                // Six fields: role id, name, creation time in seconds, server id, server name,
                // career.
                string tempStr = string.Format("{0} {1} {2} {3} {4} {5}",
                  roleId,
                  roleName,
                  createRoleTime,
                  ServerConfig.serverId,
                  ServerConfig.serverName,
                  occ);
                CallSDKInterface("UpdateCreateRole", tempStr);
		        break;
            // Listed cases never reach default, so these two channels send nothing whatever their
            // enum value is.
            case SDKPlatformType.miaolead4:
            case SDKPlatformType.miaolead5:
                break;
			default:
				if ((int)SDKPlatform.CUR_PLATFORM > 40)
				{
				    // tempStr is declared in an earlier section of the same switch scope. This
				    // layout adds the user id as a seventh field.
				    tempStr = string.Format("{0} {1} {2} {3} {4} {5} {6}",
				            roleId,
				            roleName,
				            createRoleTime,
				            ServerConfig.serverId,
				            ServerConfig.serverName,
				            occ, ServerConfig.userID);
				    CallSDKInterface("UpdateCreateRole", tempStr);
				}
				break;
        }
    }
    /// <summary>
    /// 退出账号方法
    /// Java 代码实现
    /// 游戏弹出退出账号界面时调用                                      
    /// </summary>
    public static void onLogout()
    {
        switch (SDKPlatform.CUR_PLATFORM)
        {
            case SDKPlatformType.shouqu:
                CallSDKInterface("doLogout");
                break;
            case SDKPlatformType.dalan:
                CallSDKInterface("doLogout");
                break;
            case SDKPlatformType.chuyouquanquan:
            case SDKPlatformType.huowu:
            case SDKPlatformType.qipa:
            case SDKPlatformType.qipa2:
            case SDKPlatformType.huowu2:
            case SDKPlatformType.qipa3zf1:
            case SDKPlatformType.qipa4zf1:
            case SDKPlatformType.qipa4zf2:
            case SDKPlatformType.wanjia:
            case SDKPlatformType.leyou:
            case SDKPlatformType.jinmushuihuotu1:
            case SDKPlatformType.maowan1:
            case SDKPlatformType.miaole1:
            case SDKPlatformType.miaole2:
            case SDKPlatformType.miaole3:
                CallSDKInterface("doLogout");
                break;
			default:
				// Unlisted channels above 40 also get "doLogout"; the rest send nothing.
				if ((int)SDKPlatform.CUR_PLATFORM > 40)
				{
				    CallSDKInterface("doLogout");
				}
			    break;
        }
    }

    /// <summary>
    /// 将数据信息发送到php提供统计分析
    /// 此时传回的数据MSG为php中的code值1
    /// </summary>
    /// <param name="msg"></param>
    public void SendMsgToPhp(string msg)
    {
        // Appends the server flag from serverSign, which prefers the sign saved on disk, plus the
        // market. The full URL is kept in yybUrl.
        yybUrl = msg + "&serverFlag=" + serverSign + "&market=" + ServerConfig.market;

        LoadManager.getInstance().LoadJson(yybUrl, SendComplete);
    }

    void SendComplete(LoadParam param)
    {
        Print(param.text);
        // Once the request completes, the saved sign file is deleted, so serverSign falls back to
        // ServerConfig.sign until writeServerSignToLog runs again.
        RemoveServerLog();
    }
    /// <summary>
    /// 获取渠道号
    /// </summary>
    public static void GetChannelID()
    {
        CallSDKInterface("GetChannelID");
    }
    /// <summary>
    /// 虚拟按键  j键
    /// </summary>
    /// <param name="direction"></param>
    public void OnMove(string direction)
    {
        // The direction must be "x y" with two numbers that float.Parse accepts; it is applied
        // only when MoveUtil allows movement.
        if(MoveUtil.canMove())
        {
            string[] pro = direction.Split(' ');
            Joystick.position.x = float.Parse(pro[0]);
            Joystick.position.y = float.Parse(pro[1]);
        }
    }

    private string serverSign
    {
        get
        {
            // Rebuilds the path on each read so it matches the path that writeServerSignToLog and
            // RemoveServerLog use.
            serverLogPath = Application.persistentDataPath + "/server.data";
            if (System.IO.File.Exists(serverLogPath))
            {
                try
                {
                    using (var stream = new System.IO.StreamReader(serverLogPath))
                    {
                        // Only the first line is used. An empty file makes ReadLine return null,
                        // and that null is returned instead of the fallback.
                        var result = stream.ReadLine();
                        return result;
                    }
                }
                catch (Exception)
                {
                    // Any read failure falls back to the sign in ServerConfig.
                    return ServerConfig.sign;
                }
            }

           return ServerConfig.sign;
        }
    }
    /// <summary>
    /// 虚拟按键动作指令
    /// </summary>
    /// <param name="attackType"></param>
    public void OnPress(string attackType)
    {
        Print("新游按键事件:"+ attackType);
        // int.Parse throws on non-numeric input. Codes 0–4 and 5–8 go to separate switches, and
        // other values match no case.
        int type = int.Parse(attackType);
        if(type < 5)
        {
            switch(type)
            {
                case 0:    //点击屏幕
                    if(NpcTalkPopup.instance!=null)
                    {
                        NpcTalkPopup.instance.Click(null);
                    }
                    break;
                case 1:   //攻击
                    break;
                case 2:   //t键
                    break;
                case 3:   //h键
                    break;
                case 4:   //i键
                    break;
            }              
        }
        else
        {
            switch(type)
            {
                case 5:   //个人经验
                    if(MainPanel.isShowIconState == true) //图标显示
                    {
                        // Toggles: an open panel is hidden and the bottom bar is shown; otherwise
                        // the panel is shown and the bottom bar is hidden.
                        if(ExpPanel.isShow == true)
                        {
                            AssemblyCSharp.AppFacade.getInstance().SendNotification("hideExpPanel");
                            AssemblyCSharp.AppFacade.getInstance().SendNotification("hideOrShowBottom", true);
                        }
                        else
                        {
                            AssemblyCSharp.AppFacade.getInstance().SendNotification("showExpPanel", EXCHANGE_RATE);
                            AssemblyCSharp.AppFacade.getInstance().SendNotification("hideOrShowBottom", false);
                        }                           
                    }  
                    break;
                case 6:   //切换怪物
                    AssemblyCSharp.AppFacade.getInstance().SendNotification("change_monster");
                    break;
                case 7:   //技能
                    break;
                case 8:    //技能
                    break;
            }
        }       
    }


    /// <summary>
    /// 写服务器标示到本地临时Log
    /// </summary>
    public static void writeServerSignToLog()
    {
        serverLogPath = Application.persistentDataPath + "/server.data";
        // append is false, so each write replaces the file with the single current sign line in
        // UTF-8.
        using (var stream = new System.IO.StreamWriter(serverLogPath, false, System.Text.Encoding.UTF8))
        {
            stream.WriteLine(ServerConfig.sign);
        }
    }
    /// <summary>
    /// 移除服务器标示
    /// </summary>
    public static void RemoveServerLog()
    {
        serverLogPath = Application.persistentDataPath + "/server.data";
        // The existence check makes removal a no-op when nothing was written.
        if (System.IO.File.Exists(serverLogPath))
        {
            System.IO.File.Delete(serverLogPath);
        }
    }

    /// <summary>
    /// 跳转到应用市场进行评论  ios专用
    /// </summary>
    internal static void TurnToAppStore()
    {

    }

    public static void SendMessage(string message,string param)
    {
        SDKPlatformType channel = SDKPlatform.CUR_PLATFORM;
        // The threshold here is above 42, not 40. Message and parameter are joined with ':' into
        // one argument.
        if((int)channel >42)
        CallSDKInterface("HandMessage", message+":"+param);
    }

    /// <summary>
    /// sdk原生消息推送
    /// </summary>
    /// <param name="msg"></param>
    public void OnNotification(string msg)
    {
        // Null or empty notifications are dropped before the handler is called.
        if(string.IsNullOrEmpty(msg))
            return;
        SDKMessageHandle.HandleNotification(msg);
    }
}
