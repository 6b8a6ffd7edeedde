/*
 * Lazily created singleton that keeps dungeon state between screens. makeSweepData stores the
 * sweep window name, dungeon name, open data, VIP reward list and map id before the sweep window
 * opens. The other fields are flags and server data that other code reads and writes directly.
 * Exit-button text comes from the GameCopy config, which is loaded on first use.
 */
using UnityEngine;
using System.Collections.Generic;
using msg;

public class FuBenManager
{

    private static FuBenManager instance;
	private bool _isFailPopUpStop;
    public bool isSweepPopUpStop = false;
    public bool isNextClose = false;
	public bool isQuickQuit = false; 

	// 扫荡界面
	private string _sweepCopyWindow;
	// 扫荡的副本名字
	private string _curSweepCopyName;

    //消耗的扫荡卷轴的ID
    private string _curSweepUseItemID;

	private string _strTempSweepWindow;
	// 打开扫荡界面需要传入的参数
	private object _openData;

	// 扫荡得到的VIP礼包数据
	private List<object> _lsSweepVip;

	private int _sweepMapID;

    public CopyQuickFinishResult sweepData;

    public bool isFailPopUpStop
    {
        get {
            return _isFailPopUpStop;
        }
        set {
            _isFailPopUpStop = value;
        }
    }

    // 副本倒计时标志
    public bool isExitCountDown = false;

	public static FuBenManager getInstance()
	{
		if (instance == null)
		{
			instance = new FuBenManager();
		}

		return instance;
	}

	// 设置扫荡界面的数据，就是打开扫荡界面之前需要设置的数据
	public void makeSweepData(string strWindow, string strName, object data, List<object> lsVips)
	{
		// The four-argument form uses map id 0.
		makeSweepData(strWindow, strName, data, lsVips, 0);
	}
	public void makeSweepData(string strWindow, string strName, object data, List<object> lsVips, int mapID)
	{
		_sweepCopyWindow= strWindow;
		_curSweepCopyName= strName;
		_openData= data;
		_lsSweepVip= lsVips;
		_sweepMapID = mapID;
	}

    public void makeTrueSweepWindow()
    {
        // strTempSweepWindow is a staged value, and this call makes it the active sweep window.
        _sweepCopyWindow = _strTempSweepWindow;
    }

    public string strTempSweepWindow
    {
        get { return _strTempSweepWindow; }
        set {_strTempSweepWindow = value; }
    }
	/// <summary>
	/// These setters are private, so outside code changes the values only through makeSweepData and
	/// makeTrueSweepWindow.
	/// </summary>
	public string sweepCopyWindow
	{
		get { return _sweepCopyWindow; }
		private set {_sweepCopyWindow = value; }
	}
	public string curSweepCopyName
	{
		get { return _curSweepCopyName; }
		private set {_curSweepCopyName = value; }
	}

    public string curSweepUseItemID
    {
        get { return _curSweepUseItemID; }
        set { _curSweepUseItemID = value; }
    }
	public object openData
	{
		get { return _openData; }
		private set {_openData = value; }
	}
	public List<object> lsSweepVip
	{
		get { return _lsSweepVip; }
		private set {_lsSweepVip = value; }
	}
	public int sweepMapID
	{
		get { return _sweepMapID; }
		private set {_sweepMapID = value; }
	}

	private static Dictionary<string, object> config ;
	
	private static Dictionary<string, object> exitData ;
	
	public string getFubenExitStr(string key)
	{
		if (config == null) 
		{
			// The config is loaded once and cached in static fields for every later call. GameCopy
			// must contain an exitBtnStr dictionary.
			config =  AssemblyCSharp.ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string,object>;
			exitData = config["exitBtnStr"] as Dictionary<string,object>;
		}
		// Unknown keys fall back to localized text 310383.
		return (exitData.ContainsKey(key) ? exitData[key].ToString() :LanUtil.getValue(310383) );
	}
    #region 活动系统 1084  新增数据 进战斗前发出
    public object ExpInfo = null;
    #endregion

    #region 与破阵和阵法镇压神兽有关
    public bool isDropInScreen = false;

    public bool isFayinTopNext = false;//阵法镇压第一个弹出 弹出下个副本判断

    public bool isPeakednessTopEnd = true;//神兽镇压弹幕播完了！

	//上仙榜
	public bool isshangxianbang = false;
	//结算界面关闭时间
	public int outtime = 3;

    //门派副本
    public msg.SkillPanel factionCopyInfo;

    //限时秘宝副本
    public msg.SkillPanel limitTreasureCopyInfo;

	//青云之巅
	public msg.QinYunCopyPanelInfo QinYunCopyInfo;

	//青云之巅秘宝主战
	public msg.QingYunTreasureInfo QingYunTreasureInfo;

	//氏族守护副本
	public msg.FactionGuardInfo FactionGuardInfo;
	public msg.FactionGuardDamage FactionGuardDamage;
	public msg.FactionGuardObjInfo AllfactionGuardObjInfo;

    #endregion

    public bool isFuBenInCountDown=false;//副本倒计时


}
