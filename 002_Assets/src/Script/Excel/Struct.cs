/*
 * Declares the shared vocabulary for the game client: enums, interfaces, delegate signatures,
 * small data structs and string constants that other scripts pass between themselves. Nothing here
 * holds behavior except two static fields in ProtolBuffer, which are global mutable state. Several
 * enums use explicit numbers, so their integer values stay fixed if members are reordered. Some
 * enums (MetaOp, ObjAmbig, RankTypeMenu) use bit values that can be combined and tested with
 * bitwise operators.
 */
using UnityEngine;
/// <summary>
/// Values run 0 to 18 with no gaps. SmashEgg (5) and smashegg (14) are separate members because C#
/// identifiers are case-sensitive, so a lookup by name must match the exact casing.
/// </summary>
public enum HoliDayActivity_Enum
{
    GroupRecharge  = 0,
    SingleRecharge = 1,
    TotalRecharge  = 2,
    SingleRechargeNew = 3,
    YaoYaoLe = 4,
    SmashEgg = 5,
    MelverixDan = 6,
    ShuangJie = 7,
    TeHuiMiaoSha = 8,
    LuckyBox = 9,
    ConsumeGift = 10,
    RechargeBackProfit = 11,
    Snowman = 12,
    Daysingin = 13,            //通用周  月 限购  
    smashegg = 14,             //砸金蛋
    Daysinginnew = 15,         //新的超值好礼
	CharChosee      = 16,
    Chargif = 17,//累计充值
    charexchange = 18,//合服兑换商城

}
public interface ICoolDown
{
    /// <summary>
    /// 更新冷却
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="percent">进度</param>
    /// <param name="remainTime">剩余时间</param>
    /// <param name="totalTime">总时间</param>
    void notifyCooling(string id, int percent, int remainTime, int totalTime);
}
/// <summary>
/// Takes only a connection flag, so a handler learns whether the connection succeeded but gets no
/// error details.
/// </summary>
public delegate void AuctionConnectCallback(bool isConnect);
public interface IToolLock
{
    /// <summary>
    /// isLock defaults to true, so toolLock(id) locks and only toolLock(id, false) unlocks.
    /// </summary>
    void toolLock(int id, bool isLock = true);
}
public interface IExeAction
{
    void start();
    void dispose();
}
public delegate void IntCallback(int v);
/// <summary>
/// CarType and FactionExpressCarType have the same member names and the same values 0, 1, 2, but
/// they are distinct types. Passing one where the other is expected needs an explicit cast, which
/// keeps the number.
/// </summary>
public delegate void CarSelectedHandler(CarType type, bool state);
public delegate void OnFECarViewSelectEventHandler(FactionExpressCarType type, bool state);
/// <summary>
/// Internal, so only code in the same assembly can implement or reference it. The three callbacks
/// split the outcomes into role success, role error and connection error.
/// </summary>
internal interface ICreatRole
{
    void onRoleCreateSuccess();
    void onRoleCreateError();
    void onConnectionError();
}

/// <summary>
/// counts and limitTime are long, while IAuctionVO.counts is int. Copying a stack size between the
/// two can therefore lose range.
/// </summary>
public interface IToolVO
{
    int packType { get; set; }
    int index { get; set; }
    string id { get; set; }
    string uuid { get; set; }
    long counts { get; set; }
    string tooltip { get; set; }//名字
    string url { get; set; }//图片
    int bind { get; set; }
    long limitTime { get; set; }
    int star { get; set; }
    bool isSppearance { get; set; }//是否外观
    bool isSppearancetext { get; set; }//是否要显示外观的文本
    /// <summary>
    /// Fills the item's fields from a network message object rather than through the individual
    /// setters.
    /// </summary>
    void SetEquipInfo(msg.IMsg iMsg);
}
public interface IToolImage 
{
    /// <summary>
    /// Holds the item view-model that an image displays. UpdateImage is a separate call, so this
    /// interface does not tie setting Value to a refresh.
    /// </summary>
    IToolVO Value { get; set; }
    void UpdateImage();
}
public interface ITabbed
{
    void init();
    void dispose();
    bool isCreated();
    string getTitle();
    string getEnglishTitle();
}
public interface IAuctionVO
{
    string id { get; set; }
    int counts { get; set; }
    int price { get; set; }
    int moneyType { get; set; }
}
public interface IWindow
{
    bool isShow { get; set; }
    void destroy();
    /// <summary>
    /// Takes an untyped object, so each window must cast the data to whatever type it expects.
    /// </summary>
    void SetOpenData(object data);
    void setTargetPos(Vector3 pos);
}
/// <summary>
/// All (3) equals U3dObj | NetObj (1 | 2), so (value &amp; ObjAmbig.NetObj) != 0 is true for both
/// NetObj and All.
/// </summary>
public enum ObjAmbig
{
    None = 0,

    U3dObj = 1,
    NetObj = 2,
    All = 3,
}
public interface IDragAbleImage
{
    string itemFrom { get; set; }
    /// <summary>
    /// Write-only, so callers can switch dragging on or off but cannot read the current state
    /// through this interface.
    /// </summary>
    bool dragAble { set; }
}
public interface INewBieButton
{
    int width { get; set; }
    int height { get; set; }
    GameObject owner { get; }
}
/// <summary>
/// Maps between 16-bit sample arrays and byte arrays in both directions. The element count of the
/// byte array depends on the implementation.
/// </summary>
public interface Icode
{
    byte[] Encode(short[] data);
    short[] Decode(byte[] data);
}
/// <summary>
/// Each operation is a single bit, so several can be combined in one value. ALL is 0x3F, which is
/// 1+2+4+8+16+32 = 63, every operation at once. None (0) sets no bit, so (op &amp; MetaOp.Add) != 0
/// is the test for one operation.
/// </summary>
public enum MetaOp
{
    None = 0,  // 未知
    Add = 1,   // 加
    Sub = 2,   // 减
    Mul = 4,   // 乘
    Div = 8,   // 除
    Eq = 16,  // 等于
    Neg = 32,  // 相反
    ALL = 0x3F, // 所有
};
/// <summary>
/// Implicit values 0 to 3, in declaration order.
/// </summary>
public enum FunctionOpenType
{
    SKILL,
    FUNCTION,
    SCENE,
    NEWBIE,
}
public enum FunctionOpenMode
{
    Normal = 0,
    Model = 1,
    Panel = 2,
}
public enum CarType
{
    Bronze,
    Silver,
    Gold
}
public enum FactionExpressCarType
{
    Bronze = 0,
    Silver = 1,
    Gold = 2,
}
public enum FECarMapIconType
{
    CAR = 0,
    NPC_1 = 1,
    NPC_2 = 2
}
/// <summary>
/// Consecutive values 0 to 24. New kinds are appended with the next number so that existing values
/// keep their meaning.
/// </summary>
public enum QuilkTipsType
{
    NEW_EQUIP = 0,
    EQUIP_DETAIL = 1,
    BOSS_RELIVE = 2,
    SPECIA_ITEM = 3,
    FAYIN_BOX = 4,
    VIP_CAR = 5,
    PUTONG_BOX = 6,
    TIMELIMIT_ACTIVITY = 7,
    HOOK_TIME = 8,
    VIPCAR_GUOQI = 9,
    VIP_XUFEI = 10,
    FAQI_TUNSHI = 11,
    SPECIAEQUIP_GUOQI = 12,
    PACK_FULL = 13,
    LEVEL_BOX = 14,
    HOOK_CARD = 15,
    DAOBAO_MONSTER = 16,
    XIANMENG_FIGHT = 17,
    ZIYUAN_ZHAOHUI = 18,
    GODSOUL_BOX = 19,
    BEAST_BOX = 20,
    WEDDING_PARTY = 21,
    AUTOEATSOUL = 22,//自动吞噬
    ADDPACKGRID = 23,//扩充背包格子
    ADDWAREHOUSEGRID = 24,//扩充公会仓库格子
}
/// <summary>
/// Numbering starts at 1, so default(Marryopt), which is 0, matches no named member.
/// </summary>
public enum Marryopt
{
	Rose = 1,//玫瑰
	Fireworks = 2,//烟花
	kiss = 3,//亲吻
	Fabulous = 4,//赞美
	wine = 5,//干杯
	talk = 6,//聊天
}
public enum CompoundType
{
    forge   = 0,//强锻
    gem     = 1,//宝石
    pet     = 2,//宠物继承
}
public enum ProType
{
    intensify=0,
    gem=1,
}
/// <summary>
/// A value type, so assigning a ProData copies all fields. Its default has zero levels and counts,
/// isActivity false and type intensify (0).
/// </summary>
public struct ProData
{
	public int currentLevel;
	public ProType type;
	public int nextLevel;
	public int currentCount;
	public int nextCount;
	public bool isActivity;
}
public delegate void CallbackEnter();
/// <summary>
/// Implicit values 0 to 4. The CLOSED_ members are separate values, not combinations of CLOSED with
/// the other members.
/// </summary>
public enum FunctionState
{
    OPENED,
    UNOPEN,
    CLOSED,
    CLOSED_UNOPEN,
    CLOSED_OPENED,
}
/// <summary>
/// Each constant's text is identical to its identifier, for example Role is "Role". As const
/// strings they work as switch labels. Comparisons are ordinary case-sensitive string equality, so
/// "SmashEgg" and "smashEgg" would not match.
/// </summary>
public static class FunctionType
{
    /// <summary>
    /// Being "NONE", this key is a non-empty string.
    /// </summary>
    public const string NONE = "NONE";//0
    public const string Role = "Role";
    public const string Skill = "Skill";
    public const string Pet = "Pet";
    public const string Bag = "Bag";
    public const string Xianmeng = "Xianmeng";
    public const string HeCheng = "HeCheng";
    public const string Rank = "Rank";
    public const string Task = "Task";
    public const string Team = "Team";
    public const string Setting = "Setting";
    public const string Friend = "Friend";
    public const string Ride = "Ride";
    public const string ZizhuJiadian = "ZizhuJiadian";
    public const string Hook = "Hook";
    public const string Supplicate = "Supplicate";
    public const string Shangjin = "Shangjin";
    public const string JingyanFuben = "JingyanFuben";
    public const string BountyCopy = "BountyCopy";
    public const string LevelPack = "LevelPack";
    public const string SignIn = "SignIn";
    public const string TongqianQianghua = "TongqianQianghua";
    public const string Fayin = "Fayin";
    public const string Dabao = "Dabao";
    public const string FaqiFuben = "FaqiFuben";
    public const string Title = "Title";
    public const string BaoshiQiangqian = "BaoshiQiangqian";
    public const string Wing = "Wing";
    public const string Motouzhijia = "Motouzhijia";
    public const string TaozhuangDazao = "TaozhuangDazao";
    public const string ZhuangbeiXilian = "ZhuangbeiXilian";
    public const string ChangeOcc = "ChangeOcc";
    public const string XuwuJingdi = "XuwuJingdi";
    public const string Daily = "Daily";
    public const string OfflineHook = "OfflineHook";
    public const string GuildTask = "GuildTask";
    public const string CoupleTask = "CoupleTask";
    public const string Mall = "Mall";
    public const string Map = "Map";
    public const string Exchange = "Exchange";
    public const string Welfare = "Welfare";
    public const string ServerOpenActivity = "ServerOpenActivity";
    public const string LoginActivity = "LoginActivity";
    public const string ServerRankActivity = "ServerRankActivity";
    public const string Treasure = "Treasure";
    public const string EquipTreasure = "EquipTreasure";
    public const string FayinTreasure = "FayinTreasure";
    public const string Artifact = "Artifact";
    public const string WorldServer = "WorldServer";
    public const string Fayinta = "Fayinta";
    public const string XianmengZhengba = "XianmengZhengba";
    public const string WorldLevel = "WorldLevel";
    public const string cailiaohecheng = "cailiaohecheng";
    public const string DaluoXianli = "DaluoXianli";
    public const string FightStrong = "FightStrong";
    public const string Jizi = "Jizi";
    public const string XilianFuben = "XilianFuben";
    public const string ZuduiDabao = "ZuduiDabao";
    public const string Yuling = "Yuling";
    public const string CopyGuardCity = "CopyGuardCity";
    public const string JinengFuben = "JinengFuben";
    public const string ChaoqiangBianshen = "ChaoqiangBianshen";
    public const string Shouhu = "Shouhu";
    public const string LibaoDuihuan = "LibaoDuihuan";
    public const string Chengjiu = "Chengjiu";
    public const string GoldPoint = "GoldPoint";
    public const string ReplaceEquip = "ReplaceEquip";
    public const string GuildWarehouse = "GuildWarehouse";
    public const string FinishTask = "FinishTask";
    public const string Feedback = "Feedback";
    public const string GuildRedPacket = "GuildRedPacket";
    public const string FirstPayAward = "FirstPayAward";
    public const string PayRepeat = "PayRepeat";
    public const string FirstPay = "FirstPay";
    public const string ReCharge = "ReCharge";
    public const string Limite = "Limite";
    public const string GrandCeremony = "GrandCeremony";
    public const string OffLineIncome = "OffLineIncome";
    public const string ExcBook = "ExcBook";
    public const string UpLevelBook = "UpLevelBook";
    public const string FubenJuanZhou = "FubenJuanZhou";
    public const string CopperCard = "CopperCard";
    public const string SkillCard = "SkillCard";
    public const string GradeBox = "GradeBox";
    public const string OtherUse = "OtherUse";
    public const string OtherUseBox = "OtherUseBox";
    public const string TelvarelShiShenKai = "TelvarelShiShenKai";
    public const string HechengEquip = "HechengEquip";
    public const string yonghengzhuangbei = "yonghengzhuangbei";
    public const string GodSoul = "GodSoul";
    public const string Achievement = "Achievement";
    public const string SkillLevelUp = "SkillLevelUp";
    public const string WuxianhHaoli = "WuxianhHaoli";
    public const string Fashion = "Fashion";
    public const string RideStone = "RideStone";
    public const string PetStone = "PetStone";
    public const string OnlineBonus = "OnlineBonus";
    public const string Beast = "Beast";
    public const string RankHelper = "RankHelper";
    public const string Touzifanli = "Touzifanli";
    public const string Xianshihuodong = "Xianshihuodong";
    public const string LingShouDaBao = "LingShouDaBao";
    public const string JianBao = "JianBao";
    public const string SmashEgg = "SmashEgg";
    public const string InnateSkill = "InnateSkill";
    public const string OpenCard = "OpenCard";
    public const string InvestMonthCard = "InvestMonthCard";
    public const string InvestGold = "InvestGold";
    public const string VIP = "VIP";
    /// <summary>
    /// These five keys are written in upper case, unlike most others here, so callers must use the
    /// same casing.
    /// </summary>
    public const string GREENDRAGON = "GREENDRAGON";

    public const string ROSEFINCH = "ROSEFINCH";

    public const string TIGERFINCH = "TIGERFINCH";

    public const string TORTOISEFINCH = "TORTOISEFINCH";
    public const string QILIMEFINCH = "QILIMEFINCH";
    public const string Zerogiftpack = "Zerogiftpack";
    public const string WritheEgg = "WritheEgg";
    public const string WingUnlock = "WingUnlock";
    public const string HechengYHEquip = "HechengYHEquip";
    public const string YinYuanCi = "YinYuanCi";
    public const string JuHuaSuan = "JuHuaSuan";
    public const string LingshouCross = "LingshouCross";
    public const string Crosspvp = "Crosspvp";
    public const string RotatePanel = "RotatePanel";
    public const string NationRedPacket = "NationRedPacket";
    public const string Soul = "Soul";
    public const string Spaninvade = "Spaninvade";
    public const string jingcaihuodong = "jingcaihuodong";
	public const string FlashGift = "FlashGift";
	public const string FanLiJiangChi = "FanLiJiangChi";
    public const string RechargeStore = "RechargeStore";
	public const string ExtractEquip = "ExtractEquip";
	public const string Spirit = "Spirit";
    public const string PkArena = "PkArena";
    public const string PetRide = "PetRide";
    public const string ChangeBody = "ChangeBody";

	public const string HappyActivity = "HappyActivity";

    public const string ActivityGuildWar = "ActivityGuildWar";
    public const string ActivityGuildCreate = "ActivityGuildCreate";
    public const string ActivityBossKill = "ActivityBossKill";
    public const string ActivityPerfectLove = "ActivityPerfectLove";
    public const string ActivityJz = "ActivityJz";
    public const string HapptyActivityFight = "HapptyActivityFight";
    public const string EveryDayFirstRecharge = "EveryDayFirstRecharge";

	public const string ActivityLimitShop = "ActivityLimitShop";
	public const string ActivityFightShop = "ActivityFightShop";
	/// <summary>
	/// These keys are short tags with a number suffix rather than descriptive names.
	/// </summary>
	public const string limit11 = "limit11";
	public const string task16 = "task16";
	public const string limit6 = "limit6";
    public const string limit12 = "limit12";
}

public delegate void HolidayMonthed();

/// <summary>
/// Values 0 to 4 in declaration order.
/// </summary>
public enum BountyAwardType
{
    TALK = 0,//完成对话
    KILL = 1,//杀怪
    GIVE_EQUIP = 2,//线下给特殊装备
    FUBEN_SMALL = 3,//精英副本(小怪)
    FUBEN_BOSS = 4,//精英副本(boss)
}
public enum FundCardType
{
    //基金卡类型
    Week = 0,//周卡
    Month = 1,//月卡
}
/// <summary>
/// NONE (0) is also the default of a new HandleType field.
/// </summary>
public enum HandleType
{
    NONE = 0,
    Intensify = 1,
    Upgrade = 2,
    Quenching = 3,
    Wash = 4,
    Inlay = 5,
    Inherit = 6,
    Resolve = 7,
    ToOrange = 8,
}
/// <summary>
/// Starts at 1, so an uninitialized GodSoulQuality field (0) is not a valid quality.
/// </summary>
public enum GodSoulQuality
{
   White=1,            //白色
   Blue=2,             //蓝色
   Purple=3,           //紫色
   Orange=4,           //橙色
   Red=5,              //红色
}
public enum InnateAtr
{
    //天赋属性类型
    Atk = 1,//攻击类
    Def = 2,//防御类
    Totle = 3,//综合类
}
public enum InnateType
{
    //天赋传承类型
    Power = 1,	//腕力类
    Agile = 2,	//灵巧类
    Strength = 3,//体魄类
    Wisdom = 4	//智力类
}
/// <summary>
/// Pairs one talent category with its summed points. With the default value, InateAtr is 0, which
/// is none of the InnateAtr members (1 to 3).
/// </summary>
public struct GroupTotlePoint
{
    //天赋分类属性统计
    public InnateAtr InateAtr;
    public int totlePoint;
}
/// <summary>
/// Normal (1) and Core (2) have the same numbers as in GodSoulItemType, so casting between the two
/// enums keeps them. Essence (0) has no counterpart there.
/// </summary>
public enum GodSoulKind
{
    Essence = 0,        // 精粹
    Normal = 1,         // 普通魂石
    Core = 2,           // 核心魂石
}
public enum GodSoulItemType
{
    Normal = 1, // 普通
    Core = 2,   // 核心
}
/// <summary>
/// param is an array reference, so copying this struct shares the same array between copies.
/// </summary>
public struct LuaPlayStruct
{
    public string fileName;
    public string luaFun;
    public object[] param;
}
public interface ILuaWrap
{
    void Register();
}

/// <summary>
/// Plain integer record with a default of all zeros. Nothing here enforces ranges for kind,
/// condition, money or count.
/// </summary>
public struct RedPointServer
{
    public int m_id;
    public int m_kind;
    public int m_condition;
    public int m_money;
    public int m_count;
}
public struct RedPointDesStruct
{
    public int m_kingId;
    public string m_name;
    public string m_des;
}
/// <summary>
/// Every value is a distinct power of two, listed out of numeric order, so menu types can be ORed
/// into one mask and tested with (mask &amp; RankTypeMenu.RankPet) != 0.
/// </summary>
public enum RankTypeMenu
{
    RankCE=0x02,
    RankLv=0x01,
    RankRide=0x04,
    RankPet=0x08,
    RankOffLineExp=0x10,
    RankEquipInlay=0x80,
    RankEquipStrong=0x0200,
    RankFaYin=0x0400,
    RankArtifact=0x0800,
	RankWingCE=0x1000,
	RankSkyStair=0x2000,
	RankTodayDiamond=0x4000,
	RankGirdGod=0x8000
}
/// <summary>
/// Implicit values 0 to 3, and the order is not the life-cycle order implied by the comments
/// (ACCEPT and NOSTART come after FINISH).
/// </summary>
public enum HellState
{
    PROCESSING,    //进行中
    FINISH,        //完成
    ACCEPT,        //还没开始
    NOSTART        //未激活
}
/// <summary>
/// Implicit values 0 to 2.
/// </summary>
public enum HellType
{	
	TELVAREL_SHI,		//精适         
	DA_LUO,			//大罗
	YU_LING,		//御灵
}
public delegate void ExecuteFanction();

#region SettleMe--Spot
/// <summary>
/// Links a message id to a Lua callback and table. disCs is a plain flag whose use is decided by
/// the code that reads the struct.
/// </summary>
public struct LuaMsgStruct
{
    public int msgid;
    public LuaInterface.LuaFunction luaFun;
    public LuaInterface.LuaTable ltable;
    public bool disCs;
}
/// <summary>
/// Both fields are static, so every caller reads and writes one shared copy. msgid starts at 0, and
/// data stays null until some code assigns it. Setting one without the other leaves a code paired
/// with stale data.
/// </summary>
public static class ProtolBuffer
{
    public static int msgid = 0;  // 错误码
    public static LuaStringBuffer data;
}

public delegate void GetEquipDataById(EquipVO vo);
public delegate void ReMoveItem();
public delegate void ReMoveAllItem(bool delAll);
/// <summary>
/// Binds a notification name to the Lua function registered for it.
/// </summary>
public struct LuaMvcStruct
{
    public string noti;
    public LuaInterface.LuaFunction luaFun;
}
/// <summary>
/// Values 0 to 4 in declaration order.
/// </summary>
public enum CostAlertType
{
    TASK_AWARD = 0,
    TASK_QUICK_FINISH = 1,
    TASK_GOD_SOUL = 2,
    PRAY_WINONE = 3,
    PRAY_WINTWE = 4
}
public delegate void BuyTriggerDel();
#endregion;
