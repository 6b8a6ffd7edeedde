/*
 * Holds chat settings and state shared through static fields: current channel and partner, private
 * chat counts, voice file tracking, and the face token list. getRegExp joins the token list into
 * one alternation pattern that chatContainer uses to find faces. getFaceImageInfo and getConfig
 * load their config tables on first use and cache them for later calls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public enum bubbleType
{ 
	bt_None,
	bt_Skulk,
	bt_ToSkulk,
	bt_PinkSkulk,
	bt_Cloud
}
public enum msgInfoType
{ 
	textInfo,
	faceInfo
}
public enum BandMode
{ 
	Narrow,
	Broad
}

public class msgStruct
{
	public string info;
	public msgInfoType type;
	public int line;
	public string functionName;
	public string vValue;
	public msgStruct (){}
}
public class faceStruct
{
	public string faceName;
	public int faceFrames;
	public int faceFPS;
	public faceStruct(){}
}
public class chatMsgData
{
	public static BandMode BandwidthMode = BandMode.Narrow;
	public static int MicrophoneChannel = 1;
    /// <summary>
    /// 跟谁聊天
    /// </summary>
    public static long currentChatPerson = -1;
	/// <summary>
	/// 正在聊天频道
	/// </summary>
	public static int currentChannel = 0;
    public static int currentPrivateChatNumber = 0;//正在聊天的数量
    public static int maxPrivateChatNumber = 5;//最大的聊天数量
    /// <summary>
    /// 聊天窗口是否打开
    /// </summary>
    public static bool isOpenChatWindow = false;
    /// <summary>
    /// 保存有新消息的人名，关闭私聊窗口清空
    /// </summary>
    public static Dictionary<long, int> newMessageGuys = new Dictionary<long, int>();
    public static Dictionary<string, GameObject> FriendImageDic = new Dictionary<string, GameObject>();//存储玩家头像信息
	/// <summary>
	/// Cached voice messages; voiceListMaxValue gives the intended number of saved voice files.
	/// </summary>
	public static List<VoiceMsgVO> tempVoice=new List<VoiceMsgVO>();
	public static int voiceListMaxValue = 8; //最大文件保存数量
	public static List<long> saveVoiceList=new List<long>();
	/// <summary>
	/// 语音文件字典
	/// </summary>
	public static  Dictionary<long,VoiceMsgVO> voiceDic = new Dictionary<long, VoiceMsgVO>();
	/// <summary>
	/// 已经播放没必要保存语音文件列表
	/// </summary>
	public static  List<string> noNeedSaveVoiceIDList = new List<string>();
    //chat重要分割点
    public static List<string> chatSpriteArray = new List<string>()
    {
       "/00", "/01", "/02", "/03", "/04", "/05", "/06", "/07", "/08", "/09", "/10",
       "/11", "/12", "/13", "/14", "/15", "/16", "/17", "/18", "/19", "/20", "/21",
       "/22", "/23", "/24", "/25", "/26", "/27", "/28", "/29", "/30", "/31", "/32",
       "/33", "/34", "/35", "/36", "/37", "vip100", "vip101", "vip102",
       "vip103", "vip104", "vip105", "vip106", "vip107", "vip108", "vip109", "vip110",
    };
    /// <summary>
    /// Cache for getRegExp; the pattern is built on the first call and reused.
    /// </summary>
    static string reg = "";
    /// <summary>
    /// On first call, loads every "chatFace" entry using keys "0.faceName", "1.faceName" and so on
    /// up to the entry count. A repeated face name makes Dictionary.Add throw, and an unknown name
    /// throws KeyNotFoundException.
    /// </summary>
    public static faceStruct getFaceImageInfo(string facename)
    {
        if (mFacelist == null)
        {
            if (faceNameList == null)
            {
                faceNameList = new ArrayList();
            }
            mFacelist = new Dictionary<string, faceStruct>();

            Dictionary<string, object> datasetTop = ConfigManager.getInstance().getMiniJson("chatFace") as Dictionary<string, object>;
            int lv = datasetTop.Count;
            for (int i = 0; i < lv; i++)
            {
                faceStruct vo = new faceStruct();
                vo.faceName = JsonUtil.getString(datasetTop, i + ".faceName");
                vo.faceFrames = JsonUtil.getInt(datasetTop, i + ".faceFrames");
                vo.faceFPS = JsonUtil.getInt(datasetTop, i + ".faceFPS");
                // The name list stores names with a leading "/", matching how tokens look in chat
                // text.
                faceNameList.Add("/" + vo.faceName);
                mFacelist.Add(vo.faceName, vo);
            }
        }
        return mFacelist[facename];
    }
    static Dictionary<string, faceStruct> mFacelist;
    static System.Collections.ArrayList faceNameList;
    public static bool isContentChatSprite(string str)
    {
        return false;
    }
    /// <summary>
    /// Joins chatSpriteArray with "|" and wraps the result in parentheses, e.g.
    /// "(/00|/01|…|vip110)", so one regex matches any face or VIP token.
    /// </summary>
    public static string getRegExp()
    {
        if (reg != "")
            return reg;
        string content = "";
        for (int i = 0; i < chatSpriteArray.Count; i++)
        {
            if (i == chatSpriteArray.Count - 1)
            {
                content += chatSpriteArray[i];
            }
            else
            {
                content += chatSpriteArray[i] + "|";
            }
        }
        reg = "(" + content + ")";
        return reg;
    }

    /// <summary>
    /// The "radio" config table, loaded on the first getConfig call and cached for later calls.
    /// </summary>
    static Dictionary<string, object> config = null;
    public static Dictionary<string, object> getConfig()
    {
        if (config == null)
        {
            config = ConfigManager.getInstance().getMiniJson("radio") as Dictionary<string, object>;
        }
        return config;
    }
}
