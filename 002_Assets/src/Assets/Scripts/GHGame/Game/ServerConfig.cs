public class ServerConfig {
    public static double objId;

    /// <summary>
    /// 本次登录的区号
    /// </summary>
    public static int serverNum;
    
    /// <summary>
    /// 渠道号
    /// </summary>
    public static int channelNum;

   
    /// <summary>
    /// sdk object
    /// </summary>
    public static object sdkObj;

    /// <summary>
    /// 公告数据
    /// </summary>
    public static System.Object showNoticeData;

    /// <summary>
    /// 公告type
    /// </summary>
    public static int noticeType;

    /// <summary>
    /// 公告内容
    /// </summary>
    public static string noticeContents;
    /// <summary>
    /// 公告时间
    /// </summary>
    public static string noticeTime;

    /// <summary>
    /// 有没有公告
    /// </summary>
    public static bool isHaveNotice;

    /// <summary>
    /// 是否显示公告
    /// </summary>
    public static bool isShowNotice;

    public static string access_token;

    public static string uid;

    public static int rvtype;

    public static int rvClentSceneId;

    public static int rvSceneId;

    public static string rvRoleBg;

    public static int rvRes;

    public static int psId;

    public static int newregister;
    
    /// <summary>
    /// 服务器地址
    /// </summary>
    public static string serverURL {
        // ServerConfig stores nothing here. Each property reads and writes the matching SceneData
        // field, so setting one here also changes SceneData.
        get { return SceneData.serverURL;}
        set {SceneData.serverURL =value;}
    }
    /// <summary>
    /// The three URLs below are relative paths with string.Format slots named by their query keys.
    /// For example, Format(noticeURL, 3, "p", "t") ends in
    /// "notice?server=3&amp;package=p&amp;tk=t".
    /// </summary>
    public static string noticeURL = "/api/sdk/game.php/index/notice?server={0}&package={1}&tk={2}";
   
    public static string BanURL = "/api/sdk/game.php/gonghuiban/banaccount?server={0}&account={1}";

    public static string GetSensitiveURL = "/api/sdk/game.php/sensit/getdata?channel={0}";
    /// <summary>
    /// 服务器的id
    /// </summary>
    public static int serverId = 0;
 
    /// <summary>
    /// 服务器名称
    /// </summary>
    public static string serverName = "1区";
    /// <summary>
    /// 服务器排序
    /// </summary>
    public static int serverSort = 1;


    /// <summary>
    /// 加密的key
    /// </summary>
    public static string key {
        get { return SceneData.key;}
        set {SceneData.key =value;}
    }

    public static string sId {
        get { return SceneData.sId;}
        set {SceneData.sId =value;}
    }
    /// <summary>
    /// 充值渠道，是否market渠道 market渠道为：0 android渠道为1 
    /// </summary>
    public static int market {
        get { return SceneData.market;}
        set {SceneData.market =value;}
    }

    /// <summary>
    /// 渠道名（用于统计）
    /// </summary>
    public static string channel {
        get { return SceneData.channel;}
        set {SceneData.channel =value;}
    }

    /// <summary>
    /// 平台名（用于统计）
    /// </summary>
    public static string paltform {
        get { return SceneData.paltform;}
        set {SceneData.paltform =value;}
    }


    /// <summary>
    /// sign 通行证登陆返回用于接收充值通知时做验证
    /// </summary>
    public static string sign {
        get { return SceneData.sign;}
        set {SceneData.sign =value;}
    }

    /// <summary>
    /// 运营商代码 0: 其他 1: telecom 2: unicom 3: cmcc ,win为windows统一传win
    /// </summary>
    public static int isp {
        get { return SceneData.isp;}
        set {SceneData.isp =value;}
    }

    /// <summary>
    /// ip 客户端的ip地址,windows不传
    /// </summary>
    public static string ip {
        get { return SceneData.ip;}
        set {SceneData.ip =value;}
    }

    /// <summary>
    /// flag 自己配置, windows 不传
    /// </summary>
    public static string flag {
        get { return SceneData.flag;}
        set {SceneData.flag =value;}
    }

    /// <summary>
    /// 时间戳
    /// </summary>
    public static string time {
        get { return SceneData.time;}
        set {SceneData.time =value;}
    }

    /// <summary>
    /// 聊天端口
    /// </summary>
    public static int single_chatPort {
        get { return SceneData.single_chatPort;}
        set {SceneData.single_chatPort =value;}
    }
    /// <summary>
    /// 战斗端口
    /// </summary>
    public static int single_port {
        get { return SceneData.single_port;}
        set {SceneData.single_port =value;}
    }
    /// <summary>
    /// 聊天gate服务器地址
    /// </summary>
    public static string single_chatServer {
        get { return SceneData.single_chatServer;}
        set {SceneData.single_chatServer =value;}
    }
    /// <summary>
    /// 战斗gate服务器地址
    /// </summary>
    public static string single_server {
        get { return SceneData.single_server;}
        set {SceneData.single_server =value;}
    }
    /// <summary>
    /// cdn server 地址
    /// </summary>
    public static string cdn_server {
        get { return SceneData.cdn_server;}
        set {SceneData.cdn_server =value;}
    }
    /// <summary>
    /// center server 地址
    /// </summary>
    public static string center_server {
        get { return SceneData.center_server;}
        set {SceneData.center_server =value;}
    }
    /// <summary>
    /// userId
    /// </summary>
    public static string userID {
        get { return SceneData.userID;}
        set {SceneData.userID =value;}
    }
    /// <summary>
    /// 切换账号的userInfo这个是一个半全局数据
    /// </summary>
    public static string switchingUserInfo = null;


    /// <summary>
    /// A static field initializer copies the value once, when ServerConfig is first touched. Later
    /// changes to MyDefined.debugResAddURL do not reach this field.
    /// </summary>
    public static string debugResAdd = MyDefined.debugResAddURL;


    public static string gateKey = null;

    /// <summary>
    /// 本地测试用的服务器 (中心服, 资源服) 地址, Player 从命令行设置
    /// </summary>
    public static string localServer = "127.0.0.1:8001";

    /// <summary>
    /// 创角时间
    /// </summary>
    public static int creatTime = 0;

    /// <summary>
    /// Overwrites the SceneData login fields with fixed local values. Any earlier login data is
    /// replaced.
    /// </summary>
    public static void initLocalTest()
    {
        userID = "test";
        center_server = localServer;
        cdn_server = localServer;
        single_port = 6700;
        time = "1234214";
        flag = "hi";
        ip = "192.168.2.132";
        isp = 0;
        sign = "test";
        paltform = "test";
        channel = "world";
        market = 0;
        key = "YOUR_KEY_HERE";
        // This must run after center_server is assigned because its current value is concatenated
        // in. {0} to {6} stay unfilled for a later string.Format: platform, channel, timestamp,
        // openid, sign, flag, v.
        serverURL = UrlManager.FIX_HTTP + center_server + "/api/sdk/check_session.php?r=world&platform={0}&channel={1}&timestamp={2}&openid={3}&sign={4}&flag={5}&v={6}";
        sId = "";
    }
}
