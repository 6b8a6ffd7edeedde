/*
 * Dispatches 39 incoming operations, numbered 0 to 38, each to its own public delegate field. The
 * constructor registers a RemoteHandler for every slot. When a slot is hit, its private method
 * parses buf into the type named in its parseFromArray call, or skips parsing for Context-only
 * operations. It then calls the delegate with the Context and the message, or traces when the
 * delegate is unset. Every handler returns 0, and unlike RPCC2USampleItem nothing here sends a
 * request or registers a response or exception handler.
 */
using rpc;
using msg;

namespace idlrpc
{
	/// <summary>
	/// Summary description for RPCU2CActivityLua.
	/// </summary>
	public class RPCU2CActivityLua : RpcObject
	{
	/// <summary>
	/// The following code are all auto-generated. DO NOT TOUCH!!!
	/// </summary>
	public const string __identity = "U2CActivityLua";
	/// <summary>
	/// Each delegate type below matches one constructor slot, in the same order; the types taking
	/// only a Context belong to operations whose handler never reads the buffer.
	/// </summary>
	public delegate void updateStartActivityKaizonglipaiHandler(Context cont, PaiBaseInfo msg);
	public delegate void updateAllStartActivityKaizonglipaiHandler(Context cont, PaiBaseInfo msg);
	public delegate void updateAllCloseActivityKaizonglipaiHandler(Context cont);
	public delegate void updateKaizonglipaiStateHandler(Context cont, PaiState msg);
	public delegate void updateKaizonglipaiCountHandler(Context cont, PaiCount msg);
	public delegate void updateStartActivityBossHandler(Context cont, BossBaseInfo msg);
	public delegate void updateAllStartActivityBossHandler(Context cont, BossBaseInfo msg);
	public delegate void updateAllCloseActivityBossHandler(Context cont);
	public delegate void updateBossStateHandler(Context cont, PaiState msg);
	public delegate void updateFirstKillBossStateHandler(Context cont, FristKill msg);
	public delegate void updateStartActivityPerfectLoverHandler(Context cont, PaiBaseInfo msg);
	public delegate void updateAllStartActivityPerfectLoverHandler(Context cont, PaiBaseInfo msg);
	public delegate void updateAllCloseActivityPerfectLoverHandler(Context cont);
	public delegate void updatePerfectLoverStateHandler(Context cont, PaiState msg);
	public delegate void updatePerfectLoverCountHandler(Context cont, PaiCount msg);
	public delegate void updateStartActivityXianMengHandler(Context cont, XianMengBaseInfo msg);
	public delegate void updateAllStartActivityXianMengHandler(Context cont, XianMengBaseInfo msg);
	public delegate void updateAllCloseActivityXianMengHandler(Context cont);
	public delegate void updateXianMengStateHandler(Context cont, PaiState msg);
	public delegate void updateStartActivityJiziNewDownHandler(Context cont, ActivityJiziNewDown msg);
	public delegate void updateAllStartActivityJiziNewDownHandler(Context cont, ActivityJiziNewDown msg);
	/// <summary>
	/// The name updateAllCloseActivityJJiziNewDown is spelled identically in this type, its field,
	/// the slot 21 handler and its trace text, so a rename must touch all of them together.
	/// </summary>
	public delegate void updateAllCloseActivityJJiziNewDownHandler(Context cont);
	public delegate void updateJiziNewDownStateHandler(Context cont, JiziDropStateList msg);
	public delegate void updateStartActivityYungouHandler(Context cont, ActivityYungou msg);
	public delegate void updateCloseActivityYungouHandler(Context cont);
	public delegate void updateAllStartActivityYungouHandler(Context cont, ActivityYungou msg);
	public delegate void updateAllCloseActivityYungouHandler(Context cont);
	public delegate void updateAwardActivityYungouHandler(Context cont, ActivityYungouValue msg);
	public delegate void updateAllActivityYungouHandler(Context cont, ActivityYungou msg);
	public delegate void updateYungouBuyCountHandler(Context cont, Int msg);
	public delegate void updateStartLimitGiftBagHandler(Context cont, ActivityLimitGiftBag msg);
	public delegate void updateAllStartLimitGiftBagHandler(Context cont, ActivityLimitGiftBag msg);
	public delegate void updateAllCloseLimitGiftBagHandler(Context cont);
	public delegate void updateCloseLimitGiftBagHandler(Context cont);
	public delegate void updateStartRechargeStoreHandler(Context cont, ActivityRechargeStore msg);
	public delegate void updateAllStartRechargeStoreHandler(Context cont, ActivityRechargeStore msg);
	public delegate void updateAllCloseRechargeStoreHandler(Context cont);
	public delegate void updateCloseRechargeStoreHandler(Context cont);
	public delegate void updateRechargeStoreStateHandler(Context cont, ActivityRechargeStore msg);
	/// <summary>
	/// These fields are where callers attach behaviour: a null field makes its handler trace
	/// instead of calling out, and because they are ordinary delegate fields, += stacks callbacks
	/// that run in the order added while = replaces them all.
	/// </summary>
	public updateStartActivityKaizonglipaiHandler updateStartActivityKaizonglipai;
	public updateAllStartActivityKaizonglipaiHandler updateAllStartActivityKaizonglipai;
	public updateAllCloseActivityKaizonglipaiHandler updateAllCloseActivityKaizonglipai;
	public updateKaizonglipaiStateHandler updateKaizonglipaiState;
	public updateKaizonglipaiCountHandler updateKaizonglipaiCount;
	public updateStartActivityBossHandler updateStartActivityBoss;
	public updateAllStartActivityBossHandler updateAllStartActivityBoss;
	public updateAllCloseActivityBossHandler updateAllCloseActivityBoss;
	public updateBossStateHandler updateBossState;
	public updateFirstKillBossStateHandler updateFirstKillBossState;
	public updateStartActivityPerfectLoverHandler updateStartActivityPerfectLover;
	public updateAllStartActivityPerfectLoverHandler updateAllStartActivityPerfectLover;
	public updateAllCloseActivityPerfectLoverHandler updateAllCloseActivityPerfectLover;
	public updatePerfectLoverStateHandler updatePerfectLoverState;
	public updatePerfectLoverCountHandler updatePerfectLoverCount;
	public updateStartActivityXianMengHandler updateStartActivityXianMeng;
	public updateAllStartActivityXianMengHandler updateAllStartActivityXianMeng;
	public updateAllCloseActivityXianMengHandler updateAllCloseActivityXianMeng;
	public updateXianMengStateHandler updateXianMengState;
	public updateStartActivityJiziNewDownHandler updateStartActivityJiziNewDown;
	public updateAllStartActivityJiziNewDownHandler updateAllStartActivityJiziNewDown;
	public updateAllCloseActivityJJiziNewDownHandler updateAllCloseActivityJJiziNewDown;
	public updateJiziNewDownStateHandler updateJiziNewDownState;
	public updateStartActivityYungouHandler updateStartActivityYungou;
	public updateCloseActivityYungouHandler updateCloseActivityYungou;
	public updateAllStartActivityYungouHandler updateAllStartActivityYungou;
	public updateAllCloseActivityYungouHandler updateAllCloseActivityYungou;
	public updateAwardActivityYungouHandler updateAwardActivityYungou;
	public updateAllActivityYungouHandler updateAllActivityYungou;
	public updateYungouBuyCountHandler updateYungouBuyCount;
	public updateStartLimitGiftBagHandler updateStartLimitGiftBag;
	public updateAllStartLimitGiftBagHandler updateAllStartLimitGiftBag;
	public updateAllCloseLimitGiftBagHandler updateAllCloseLimitGiftBag;
	public updateCloseLimitGiftBagHandler updateCloseLimitGiftBag;
	public updateStartRechargeStoreHandler updateStartRechargeStore;
	public updateAllStartRechargeStoreHandler updateAllStartRechargeStore;
	public updateAllCloseRechargeStoreHandler updateAllCloseRechargeStore;
	public updateCloseRechargeStoreHandler updateCloseRechargeStore;
	public updateRechargeStoreStateHandler updateRechargeStoreState;
	/// <summary>
	/// Sets identity and netNumber, then fills slots 0 to 38; each OperInfo carries only a
	/// RemoteHandler, with null in the response and exception positions that RPCC2USampleItem fills
	/// for its reply path.
	/// </summary>
	public RPCU2CActivityLua()
	{
		identity = __identity;
		netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
		// The first argument is the slot a handler is registered under; the numbers run 0 to 38
		// with no gaps or repeats, so changing one makes that handler answer to a different slot.
		insert(0, new OperInfo(null, new RemoteHandler(this.__updateStartActivityKaizonglipai), null));
		insert(1, new OperInfo(null, new RemoteHandler(this.__updateAllStartActivityKaizonglipai), null));
		insert(2, new OperInfo(null, new RemoteHandler(this.__updateAllCloseActivityKaizonglipai), null));
		insert(3, new OperInfo(null, new RemoteHandler(this.__updateKaizonglipaiState), null));
		insert(4, new OperInfo(null, new RemoteHandler(this.__updateKaizonglipaiCount), null));
		insert(5, new OperInfo(null, new RemoteHandler(this.__updateStartActivityBoss), null));
		insert(6, new OperInfo(null, new RemoteHandler(this.__updateAllStartActivityBoss), null));
		insert(7, new OperInfo(null, new RemoteHandler(this.__updateAllCloseActivityBoss), null));
		insert(8, new OperInfo(null, new RemoteHandler(this.__updateBossState), null));
		insert(9, new OperInfo(null, new RemoteHandler(this.__updateFirstKillBossState), null));
		insert(10, new OperInfo(null, new RemoteHandler(this.__updateStartActivityPerfectLover), null));
		insert(11, new OperInfo(null, new RemoteHandler(this.__updateAllStartActivityPerfectLover), null));
		insert(12, new OperInfo(null, new RemoteHandler(this.__updateAllCloseActivityPerfectLover), null));
		insert(13, new OperInfo(null, new RemoteHandler(this.__updatePerfectLoverState), null));
		insert(14, new OperInfo(null, new RemoteHandler(this.__updatePerfectLoverCount), null));
		insert(15, new OperInfo(null, new RemoteHandler(this.__updateStartActivityXianMeng), null));
		insert(16, new OperInfo(null, new RemoteHandler(this.__updateAllStartActivityXianMeng), null));
		insert(17, new OperInfo(null, new RemoteHandler(this.__updateAllCloseActivityXianMeng), null));
		insert(18, new OperInfo(null, new RemoteHandler(this.__updateXianMengState), null));
		insert(19, new OperInfo(null, new RemoteHandler(this.__updateStartActivityJiziNewDown), null));
		insert(20, new OperInfo(null, new RemoteHandler(this.__updateAllStartActivityJiziNewDown), null));
		insert(21, new OperInfo(null, new RemoteHandler(this.__updateAllCloseActivityJJiziNewDown), null));
		insert(22, new OperInfo(null, new RemoteHandler(this.__updateJiziNewDownState), null));
		insert(23, new OperInfo(null, new RemoteHandler(this.__updateStartActivityYungou), null));
		insert(24, new OperInfo(null, new RemoteHandler(this.__updateCloseActivityYungou), null));
		insert(25, new OperInfo(null, new RemoteHandler(this.__updateAllStartActivityYungou), null));
		insert(26, new OperInfo(null, new RemoteHandler(this.__updateAllCloseActivityYungou), null));
		insert(27, new OperInfo(null, new RemoteHandler(this.__updateAwardActivityYungou), null));
		insert(28, new OperInfo(null, new RemoteHandler(this.__updateAllActivityYungou), null));
		insert(29, new OperInfo(null, new RemoteHandler(this.__updateYungouBuyCount), null));
		insert(30, new OperInfo(null, new RemoteHandler(this.__updateStartLimitGiftBag), null));
		insert(31, new OperInfo(null, new RemoteHandler(this.__updateAllStartLimitGiftBag), null));
		insert(32, new OperInfo(null, new RemoteHandler(this.__updateAllCloseLimitGiftBag), null));
		insert(33, new OperInfo(null, new RemoteHandler(this.__updateCloseLimitGiftBag), null));
		insert(34, new OperInfo(null, new RemoteHandler(this.__updateStartRechargeStore), null));
		insert(35, new OperInfo(null, new RemoteHandler(this.__updateAllStartRechargeStore), null));
		insert(36, new OperInfo(null, new RemoteHandler(this.__updateAllCloseRechargeStore), null));
		insert(37, new OperInfo(null, new RemoteHandler(this.__updateCloseRechargeStore), null));
		insert(38, new OperInfo(null, new RemoteHandler(this.__updateRechargeStoreState), null));
	}

	/// <summary>
	/// The delegate runs synchronously inside this method, so an exception it throws leaves before
	/// return 0 and reaches whatever invoked the RemoteHandler.
	/// </summary>
	private int __updateStartActivityKaizonglipai(Context cont, ByteArray buf)
	{
		// The string tells Protocol which type to build, and the cast must agree with it; if an
		// object of another type comes back, the cast throws InvalidCastException before any
		// delegate runs.
		PaiBaseInfo p0 = (PaiBaseInfo)Protocol.parseFromArray("PaiBaseInfo", buf);
		if (updateStartActivityKaizonglipai != null)
			updateStartActivityKaizonglipai(cont, p0);
		else
			ObjectMgr.trace("function updateStartActivityKaizonglipai must override!");
		// The result is 0 on both branches, so the caller cannot tell from it whether a delegate
		// handled the message or only the trace ran.
		return 0;
	}

	private int __updateAllStartActivityKaizonglipai(Context cont, ByteArray buf)
	{
		// Slot 1 parses the same PaiBaseInfo type as slot 0; only the delegate that receives it
		// differs.
		PaiBaseInfo p0 = (PaiBaseInfo)Protocol.parseFromArray("PaiBaseInfo", buf);
		if (updateAllStartActivityKaizonglipai != null)
			updateAllStartActivityKaizonglipai(cont, p0);
		else
			ObjectMgr.trace("function updateAllStartActivityKaizonglipai must override!");
		return 0;
	}

	/// <summary>
	/// Slot 2 leaves buf unread and passes only the Context, as do the other ten Context-only
	/// slots: 7, 12, 17, 21, 24, 26, 32, 33, 36 and 37.
	/// </summary>
	private int __updateAllCloseActivityKaizonglipai(Context cont, ByteArray buf)
	{
		if (updateAllCloseActivityKaizonglipai != null)
			updateAllCloseActivityKaizonglipai(cont);
		else
			ObjectMgr.trace("function updateAllCloseActivityKaizonglipai must override!");
		return 0;
	}

	private int __updateKaizonglipaiState(Context cont, ByteArray buf)
	{
		// PaiState is the message type for four slots (3 here, then 8, 13 and 18), so a change to
		// PaiState reaches the Kaizonglipai, Boss, PerfectLover and XianMeng state handlers alike.
		PaiState p0 = (PaiState)Protocol.parseFromArray("PaiState", buf);
		if (updateKaizonglipaiState != null)
			updateKaizonglipaiState(cont, p0);
		else
			ObjectMgr.trace("function updateKaizonglipaiState must override!");
		return 0;
	}

	private int __updateKaizonglipaiCount(Context cont, ByteArray buf)
	{
		// PaiCount is used by only two slots, 4 here and 14 for PerfectLover.
		PaiCount p0 = (PaiCount)Protocol.parseFromArray("PaiCount", buf);
		if (updateKaizonglipaiCount != null)
			updateKaizonglipaiCount(cont, p0);
		else
			ObjectMgr.trace("function updateKaizonglipaiCount must override!");
		return 0;
	}

	private int __updateStartActivityBoss(Context cont, ByteArray buf)
	{
		// BossBaseInfo serves slots 5 and 6, the start and all-start Boss operations.
		BossBaseInfo p0 = (BossBaseInfo)Protocol.parseFromArray("BossBaseInfo", buf);
		if (updateStartActivityBoss != null)
			updateStartActivityBoss(cont, p0);
		else
			ObjectMgr.trace("function updateStartActivityBoss must override!");
		return 0;
	}

	private int __updateAllStartActivityBoss(Context cont, ByteArray buf)
	{
		BossBaseInfo p0 = (BossBaseInfo)Protocol.parseFromArray("BossBaseInfo", buf);
		if (updateAllStartActivityBoss != null)
			updateAllStartActivityBoss(cont, p0);
		else
			ObjectMgr.trace("function updateAllStartActivityBoss must override!");
		return 0;
	}

	/// <summary>
	/// Slot 7, the Boss all-close, ignores buf like the other Context-only handlers.
	/// </summary>
	private int __updateAllCloseActivityBoss(Context cont, ByteArray buf)
	{
		if (updateAllCloseActivityBoss != null)
			updateAllCloseActivityBoss(cont);
		else
			ObjectMgr.trace("function updateAllCloseActivityBoss must override!");
		return 0;
	}

	private int __updateBossState(Context cont, ByteArray buf)
	{
		// The Boss state handler at slot 8 reuses PaiState rather than a Boss-specific type.
		PaiState p0 = (PaiState)Protocol.parseFromArray("PaiState", buf);
		if (updateBossState != null)
			updateBossState(cont, p0);
		else
			ObjectMgr.trace("function updateBossState must override!");
		return 0;
	}

	private int __updateFirstKillBossState(Context cont, ByteArray buf)
	{
		// FristKill is the type name as Protocol knows it; the string and the cast must both keep
		// this exact spelling for the lookup and cast to match.
		FristKill p0 = (FristKill)Protocol.parseFromArray("FristKill", buf);
		if (updateFirstKillBossState != null)
			updateFirstKillBossState(cont, p0);
		else
			ObjectMgr.trace("function updateFirstKillBossState must override!");
		return 0;
	}

	private int __updateStartActivityPerfectLover(Context cont, ByteArray buf)
	{
		// PerfectLover start and all-start (slots 10 and 11) reuse PaiBaseInfo, the type of slots
		// 0 and 1.
		PaiBaseInfo p0 = (PaiBaseInfo)Protocol.parseFromArray("PaiBaseInfo", buf);
		if (updateStartActivityPerfectLover != null)
			updateStartActivityPerfectLover(cont, p0);
		else
			ObjectMgr.trace("function updateStartActivityPerfectLover must override!");
		return 0;
	}

	private int __updateAllStartActivityPerfectLover(Context cont, ByteArray buf)
	{
		PaiBaseInfo p0 = (PaiBaseInfo)Protocol.parseFromArray("PaiBaseInfo", buf);
		if (updateAllStartActivityPerfectLover != null)
			updateAllStartActivityPerfectLover(cont, p0);
		else
			ObjectMgr.trace("function updateAllStartActivityPerfectLover must override!");
		return 0;
	}

	private int __updateAllCloseActivityPerfectLover(Context cont, ByteArray buf)
	{
		if (updateAllCloseActivityPerfectLover != null)
			updateAllCloseActivityPerfectLover(cont);
		else
			ObjectMgr.trace("function updateAllCloseActivityPerfectLover must override!");
		return 0;
	}

	private int __updatePerfectLoverState(Context cont, ByteArray buf)
	{
		PaiState p0 = (PaiState)Protocol.parseFromArray("PaiState", buf);
		if (updatePerfectLoverState != null)
			updatePerfectLoverState(cont, p0);
		else
			ObjectMgr.trace("function updatePerfectLoverState must override!");
		return 0;
	}

	private int __updatePerfectLoverCount(Context cont, ByteArray buf)
	{
		// Slot 14 is the second and last PaiCount user after slot 4.
		PaiCount p0 = (PaiCount)Protocol.parseFromArray("PaiCount", buf);
		if (updatePerfectLoverCount != null)
			updatePerfectLoverCount(cont, p0);
		else
			ObjectMgr.trace("function updatePerfectLoverCount must override!");
		return 0;
	}

	private int __updateStartActivityXianMeng(Context cont, ByteArray buf)
	{
		// XianMengBaseInfo serves slots 15 and 16 only.
		XianMengBaseInfo p0 = (XianMengBaseInfo)Protocol.parseFromArray("XianMengBaseInfo", buf);
		if (updateStartActivityXianMeng != null)
			updateStartActivityXianMeng(cont, p0);
		else
			ObjectMgr.trace("function updateStartActivityXianMeng must override!");
		return 0;
	}

	private int __updateAllStartActivityXianMeng(Context cont, ByteArray buf)
	{
		XianMengBaseInfo p0 = (XianMengBaseInfo)Protocol.parseFromArray("XianMengBaseInfo", buf);
		if (updateAllStartActivityXianMeng != null)
			updateAllStartActivityXianMeng(cont, p0);
		else
			ObjectMgr.trace("function updateAllStartActivityXianMeng must override!");
		return 0;
	}

	/// <summary>
	/// Slot 17, the XianMeng all-close, passes only the Context.
	/// </summary>
	private int __updateAllCloseActivityXianMeng(Context cont, ByteArray buf)
	{
		if (updateAllCloseActivityXianMeng != null)
			updateAllCloseActivityXianMeng(cont);
		else
			ObjectMgr.trace("function updateAllCloseActivityXianMeng must override!");
		return 0;
	}

	private int __updateXianMengState(Context cont, ByteArray buf)
	{
		PaiState p0 = (PaiState)Protocol.parseFromArray("PaiState", buf);
		if (updateXianMengState != null)
			updateXianMengState(cont, p0);
		else
			ObjectMgr.trace("function updateXianMengState must override!");
		return 0;
	}

	private int __updateStartActivityJiziNewDown(Context cont, ByteArray buf)
	{
		// ActivityJiziNewDown is parsed by slots 19 and 20.
		ActivityJiziNewDown p0 = (ActivityJiziNewDown)Protocol.parseFromArray("ActivityJiziNewDown", buf);
		if (updateStartActivityJiziNewDown != null)
			updateStartActivityJiziNewDown(cont, p0);
		else
			ObjectMgr.trace("function updateStartActivityJiziNewDown must override!");
		return 0;
	}

	private int __updateAllStartActivityJiziNewDown(Context cont, ByteArray buf)
	{
		ActivityJiziNewDown p0 = (ActivityJiziNewDown)Protocol.parseFromArray("ActivityJiziNewDown", buf);
		if (updateAllStartActivityJiziNewDown != null)
			updateAllStartActivityJiziNewDown(cont, p0);
		else
			ObjectMgr.trace("function updateAllStartActivityJiziNewDown must override!");
		return 0;
	}

	private int __updateAllCloseActivityJJiziNewDown(Context cont, ByteArray buf)
	{
		// Slot 21 is the Context-only close for the JiziNewDown group, named exactly as in its
		// field and trace text.
		if (updateAllCloseActivityJJiziNewDown != null)
			updateAllCloseActivityJJiziNewDown(cont);
		else
			ObjectMgr.trace("function updateAllCloseActivityJJiziNewDown must override!");
		return 0;
	}

	private int __updateJiziNewDownState(Context cont, ByteArray buf)
	{
		// Slot 22 is the only state handler that parses JiziDropStateList; the other state
		// handlers use PaiState or ActivityRechargeStore.
		JiziDropStateList p0 = (JiziDropStateList)Protocol.parseFromArray("JiziDropStateList", buf);
		if (updateJiziNewDownState != null)
			updateJiziNewDownState(cont, p0);
		else
			ObjectMgr.trace("function updateJiziNewDownState must override!");
		return 0;
	}

	private int __updateStartActivityYungou(Context cont, ByteArray buf)
	{
		// ActivityYungou is parsed by three slots: 23 here, then 25 and 28.
		ActivityYungou p0 = (ActivityYungou)Protocol.parseFromArray("ActivityYungou", buf);
		if (updateStartActivityYungou != null)
			updateStartActivityYungou(cont, p0);
		else
			ObjectMgr.trace("function updateStartActivityYungou must override!");
		return 0;
	}

	private int __updateCloseActivityYungou(Context cont, ByteArray buf)
	{
		// The Yungou group has both a close (slot 24) and an all-close (slot 26), both
		// Context-only, while the groups before it have only an all-close.
		if (updateCloseActivityYungou != null)
			updateCloseActivityYungou(cont);
		else
			ObjectMgr.trace("function updateCloseActivityYungou must override!");
		return 0;
	}

	private int __updateAllStartActivityYungou(Context cont, ByteArray buf)
	{
		ActivityYungou p0 = (ActivityYungou)Protocol.parseFromArray("ActivityYungou", buf);
		if (updateAllStartActivityYungou != null)
			updateAllStartActivityYungou(cont, p0);
		else
			ObjectMgr.trace("function updateAllStartActivityYungou must override!");
		return 0;
	}

	/// <summary>
	/// Slot 26 is the Yungou all-close, separate from the plain close at slot 24.
	/// </summary>
	private int __updateAllCloseActivityYungou(Context cont, ByteArray buf)
	{
		if (updateAllCloseActivityYungou != null)
			updateAllCloseActivityYungou(cont);
		else
			ObjectMgr.trace("function updateAllCloseActivityYungou must override!");
		return 0;
	}

	private int __updateAwardActivityYungou(Context cont, ByteArray buf)
	{
		// Slot 27 is the only user of ActivityYungouValue.
		ActivityYungouValue p0 = (ActivityYungouValue)Protocol.parseFromArray("ActivityYungouValue", buf);
		if (updateAwardActivityYungou != null)
			updateAwardActivityYungou(cont, p0);
		else
			ObjectMgr.trace("function updateAwardActivityYungou must override!");
		return 0;
	}

	private int __updateAllActivityYungou(Context cont, ByteArray buf)
	{
		// Slot 28 parses the same ActivityYungou type as slots 23 and 25 but goes to its own
		// delegate, updateAllActivityYungou.
		ActivityYungou p0 = (ActivityYungou)Protocol.parseFromArray("ActivityYungou", buf);
		if (updateAllActivityYungou != null)
			updateAllActivityYungou(cont, p0);
		else
			ObjectMgr.trace("function updateAllActivityYungou must override!");
		return 0;
	}

	private int __updateYungouBuyCount(Context cont, ByteArray buf)
	{
		// Int is the message type Protocol builds for slot 29; the delegate receives the Int
		// object, not a plain int.
		Int p0 = (Int)Protocol.parseFromArray("Int", buf);
		if (updateYungouBuyCount != null)
			updateYungouBuyCount(cont, p0);
		else
			ObjectMgr.trace("function updateYungouBuyCount must override!");
		return 0;
	}

	private int __updateStartLimitGiftBag(Context cont, ByteArray buf)
	{
		// ActivityLimitGiftBag serves slots 30 and 31.
		ActivityLimitGiftBag p0 = (ActivityLimitGiftBag)Protocol.parseFromArray("ActivityLimitGiftBag", buf);
		if (updateStartLimitGiftBag != null)
			updateStartLimitGiftBag(cont, p0);
		else
			ObjectMgr.trace("function updateStartLimitGiftBag must override!");
		return 0;
	}

	private int __updateAllStartLimitGiftBag(Context cont, ByteArray buf)
	{
		ActivityLimitGiftBag p0 = (ActivityLimitGiftBag)Protocol.parseFromArray("ActivityLimitGiftBag", buf);
		if (updateAllStartLimitGiftBag != null)
			updateAllStartLimitGiftBag(cont, p0);
		else
			ObjectMgr.trace("function updateAllStartLimitGiftBag must override!");
		return 0;
	}

	private int __updateAllCloseLimitGiftBag(Context cont, ByteArray buf)
	{
		// Slots 32 and 33 are the all-close and close pair for LimitGiftBag, both ignoring buf.
		if (updateAllCloseLimitGiftBag != null)
			updateAllCloseLimitGiftBag(cont);
		else
			ObjectMgr.trace("function updateAllCloseLimitGiftBag must override!");
		return 0;
	}

	private int __updateCloseLimitGiftBag(Context cont, ByteArray buf)
	{
		if (updateCloseLimitGiftBag != null)
			updateCloseLimitGiftBag(cont);
		else
			ObjectMgr.trace("function updateCloseLimitGiftBag must override!");
		return 0;
	}

	private int __updateStartRechargeStore(Context cont, ByteArray buf)
	{
		// ActivityRechargeStore is parsed by slots 34, 35 and 38.
		ActivityRechargeStore p0 = (ActivityRechargeStore)Protocol.parseFromArray("ActivityRechargeStore", buf);
		if (updateStartRechargeStore != null)
			updateStartRechargeStore(cont, p0);
		else
			ObjectMgr.trace("function updateStartRechargeStore must override!");
		return 0;
	}

	private int __updateAllStartRechargeStore(Context cont, ByteArray buf)
	{
		ActivityRechargeStore p0 = (ActivityRechargeStore)Protocol.parseFromArray("ActivityRechargeStore", buf);
		if (updateAllStartRechargeStore != null)
			updateAllStartRechargeStore(cont, p0);
		else
			ObjectMgr.trace("function updateAllStartRechargeStore must override!");
		return 0;
	}

	/// <summary>
	/// Slots 36 and 37 are the all-close and close pair for RechargeStore, both Context-only.
	/// </summary>
	private int __updateAllCloseRechargeStore(Context cont, ByteArray buf)
	{
		if (updateAllCloseRechargeStore != null)
			updateAllCloseRechargeStore(cont);
		else
			ObjectMgr.trace("function updateAllCloseRechargeStore must override!");
		return 0;
	}

	private int __updateCloseRechargeStore(Context cont, ByteArray buf)
	{
		if (updateCloseRechargeStore != null)
			updateCloseRechargeStore(cont);
		else
			ObjectMgr.trace("function updateCloseRechargeStore must override!");
		return 0;
	}

	private int __updateRechargeStoreState(Context cont, ByteArray buf)
	{
		// The RechargeStore state handler at slot 38 parses the same ActivityRechargeStore type as
		// its start handlers rather than PaiState.
		ActivityRechargeStore p0 = (ActivityRechargeStore)Protocol.parseFromArray("ActivityRechargeStore", buf);
		if (updateRechargeStoreState != null)
			updateRechargeStoreState(cont, p0);
		else
			ObjectMgr.trace("function updateRechargeStoreState must override!");
		return 0;
	}

	}
}
