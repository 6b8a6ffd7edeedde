/*
 * Holds the client's welfare state in a lazily created singleton: WelfareProxy stores server
 * replies in its public fields and the windows and cells read them back. Getindex turns the
 * sign-in info into the day to sign, the day to re-sign and the DAYSIGN red point, and must be
 * rerun whenever signInInfo changes. TooponeSupplicate and ToSupplicate share Remingcount and
 * mtype to send a copper or experience prayer request after a frame-timer countdown.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

/// <summary>
/// 福利界面管理器用于分发协议
/// </summary>
public class WelfareManager
{
	public enum WelfareTypename
	{
		SignIn = 1,
		Supplicate = 2,
		LevelPack = 3,
		LibaoDuihuan = 4,
		OnlineBonus = 5, //在线奖励

	}

	private static WelfareManager instance;

	//福利界面全局配置存数据
	Dictionary<string, object> WelfareManagerconfig;

	public SignInInfo signInInfo;
	public int resignindex;
	public int signindex;
	public GiftPackLevelInfo _GiftPackLevelInfo;
	public SupplicateInfo _SupplicateInfo;
	public DaySingCell _DaySingCell;
	public GraderewardCell GraderewardCell;
	private int Remingcount;
	private int mtype;
	public string curGetMoney="";

	private WelfareManager()
	{
	}

	public static WelfareManager GetInstance()
	{
		if (instance == null) instance = new WelfareManager();
		return instance;
	}

	public void Openwelfarebytype(int _type)
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("DaySignWindow"));
	}

	//判断签到红点
	public void Getindex()
	{
		// The red point is cleared first, and only the branch that finds an unsigned current day
		// sets it again.
		RedPointManager.GetInstance().SetState((int)RedPointState.DAYSIGN, false);
		if (signInInfo == null)
		{
			signindex = 0;
			resignindex = 0;
		}
		else
		{
			if (signInInfo.tDay > signInInfo.sDay)
			{
				// Example: tDay 5, sDay 2, curDay 3 gives signindex 3. With curDay 2 instead,
				// signindex is 0 and resignindex is 3 (sDay + 1).
				if (signInInfo.curDay > signInInfo.sDay)
				{
					signindex = signInInfo.curDay;
					resignindex = 0;
					RedPointManager.GetInstance().SetState((int)RedPointState.DAYSIGN, true);
				}
				else
				{
					signindex = 0;
					resignindex = signInInfo.sDay + 1;
				}
			}
			else
			{
				signindex = 0;
				resignindex = 0;
			}
		}
	}

	public Dictionary<string, object> GetWelfareManagerconfig()
	{
		if (WelfareManagerconfig == null)
		{
			// Loaded on the first call and cached; if the entry is missing or not a dictionary the
			// field stays null and the next call reads it again.
			WelfareManagerconfig = ConfigManager.getInstance().getMiniJson("welfare") as Dictionary<string, object>;
		}

		return WelfareManagerconfig;
	}

	public bool GetSupplicatecopperstate()
	{
		var b = false;
		if (_SupplicateInfo == null || FunctionManager.GetInstance().IsOpenedFunction("Supplicate") == false) return b;
		if (_SupplicateInfo.copper.num < _SupplicateInfo.copper.total)
		{
			b = true;
		}

		return b;
	}

	public bool GetSupplicateexpstate()
	{
		var b = false;
		if (_SupplicateInfo == null || FunctionManager.GetInstance().IsOpenedFunction("Supplicate") == false) return b;
		if (_SupplicateInfo.exp.num < _SupplicateInfo.exp.total)
		{
			b = true;
		}

		return b;
	}

	public CopperSupplicate GetSupplicatecopperdata()
	{
		// Returns an empty instance rather than null while no prayer info has arrived.
		var cop = new CopperSupplicate();
		if (_SupplicateInfo != null)
		{
			cop = _SupplicateInfo.copper;
		}

		return cop;
	}

	public ExpSupplicate GetSupplicateexpdata()
	{
		var exc = new ExpSupplicate();
		if (_SupplicateInfo != null)
		{
			exc = _SupplicateInfo.exp;
		}

		return exc;
	}

	public void TooponeSupplicate(int type, int time)
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PrayWindow"));
		// ToSupplicate sends on the call that finds Remingcount at 0. For example, time 3 sets 2,
		// two calls count it down to 0, and the third call sends.
		Remingcount = time - 1;
		mtype = type;
		FrameTimerManager.getTimer("default").add(1, time, ToSupplicate);
	}

	public void ToSupplicate()
	{
		if (Remingcount > 0)
		{
			Remingcount--;
		}
		else
		{
			FrameTimerManager.getTimer("default").remove(ToSupplicate);
			// mtype 1 means copper and any other value means experience. Copper is free once
			// freeRemainTm reaches 0; otherwise both cost gold and open the charge prompt when
			// money is short.
			if (mtype == 1)
			{
				if (GetInstance()._SupplicateInfo.copper.freeRemainTm <= 0)
				{
					AppFacade.getInstance().SendNotification("sSupCopper");
				}
				else
				{
					if (!MoneyConfig.isEnoughMoney((int)GetInstance()._SupplicateInfo.copper.gold, 3))
					{
						ChargePromptWindow.getInstance().ShowWindow(GetInstance()._SupplicateInfo.copper.gold);
					}
					else
					{
						AppFacade.getInstance().SendNotification("sSupCopper");
					}
				}
			}
			else
			{
				if (!MoneyConfig.isEnoughMoney((int)GetInstance()._SupplicateInfo.exp.gold, 3))
				{
					ChargePromptWindow.getInstance().ShowWindow(GetInstance()._SupplicateInfo.exp.gold);
				}
				else
				{
					AppFacade.getInstance().SendNotification("sSupExp");
				}
			}
		}
	}
}
