/*
 * Receiving side of the UCHuman operations; the constructor registers sixteen handlers at slots 0
 * to 15. Every private handler follows one path. It decodes the incoming rpc.ByteArray by a
 * message type name and calls the public delegate of the same operation with the context and
 * message. If that delegate is unset it traces instead, and in both cases it returns 0. The
 * handlers share no state beyond these delegate fields, so callers assign only the delegates they
 * need.
 */
namespace idlrpc
{
using rpc;


public class RPCUCHuman:rpc.RpcObject
{
	public RPCUCHuman()
	{
		identity = __identity;
		// This uses the same (23, 1) pair as RPCU2COffline, the reverse of RPCC2UOffline's.
		netNumber = rpc.NetInfo.NET_NUMBER_toStruct(23, 1);
		// Only the middle OperInfo argument is set, because these operations arrive as incoming
		// calls with no response or exception handler. Slot numbers fix the dispatch, so inserting
		// an operation mid-list shifts every later index.
		insert(0, new rpc.OperInfo(null, new rpc.RemoteHandler(__updatePkMode), null));
		insert(1, new rpc.OperInfo(null, new rpc.RemoteHandler(__updatePetInfo), null));
		insert(2, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateHumanLevel), null));
		insert(3, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateHumanExp), null));
		insert(4, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateHumanRoleAttr), null));
		insert(5, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateBossList), null));
		insert(6, new rpc.OperInfo(null, new rpc.RemoteHandler(__notifyBoss), null));
		insert(7, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateGeneralInfo), null));
		insert(8, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateRemind), null));
		insert(9, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateBossRank), null));
		insert(10, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateBossHome), null));
		insert(11, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateBossBeAttack), null));
		insert(12, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateBossDead), null));
		insert(13, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateName), null));
		insert(14, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateCompanion), null));
		insert(15, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateBossStatus), null));
	}
	public const string __identity = "UCHuman";
	public delegate void updatePkModeHandler(rpc.Context cont, msg.PkMode msg);
	/// <summary>
	/// An unassigned field is not an error: its handler only traces and still returns 0.
	/// </summary>
	public updatePkModeHandler updatePkMode;
	public delegate void updatePetInfoHandler(rpc.Context cont, msg.PetBaseInfo msg);
	public updatePetInfoHandler updatePetInfo;
	/// <summary>
	/// msg.Int is shared by updateHumanLevel (slot 2), updateBossHome (10), updateBossBeAttack (11)
	/// and updateBossDead (12). The payload type alone cannot tell these apart; only the slot
	/// decides which delegate runs.
	/// </summary>
	public delegate void updateHumanLevelHandler(rpc.Context cont, msg.Int msg);
	public updateHumanLevelHandler updateHumanLevel;
	public delegate void updateHumanExpHandler(rpc.Context cont, msg.UpdateHumanExp msg);
	public updateHumanExpHandler updateHumanExp;
	public delegate void updateHumanRoleAttrHandler(rpc.Context cont, msg.CombatRoleAttr msg);
	public updateHumanRoleAttrHandler updateHumanRoleAttr;
	public delegate void updateBossListHandler(rpc.Context cont, msg.BossList msg);
	public updateBossListHandler updateBossList;
	public delegate void notifyBossHandler(rpc.Context cont, msg.FocusBoss msg);
	public notifyBossHandler notifyBoss;
	public delegate void updateGeneralInfoHandler(rpc.Context cont, msg.GeneralInfo msg);
	public updateGeneralInfoHandler updateGeneralInfo;
	public delegate void updateRemindHandler(rpc.Context cont, msg.Remind msg);
	public updateRemindHandler updateRemind;
	public delegate void updateBossRankHandler(rpc.Context cont, msg.BossRankInfo msg);
	public updateBossRankHandler updateBossRank;
	public delegate void updateBossHomeHandler(rpc.Context cont, msg.Int msg);
	public updateBossHomeHandler updateBossHome;
	public delegate void updateBossBeAttackHandler(rpc.Context cont, msg.Int msg);
	public updateBossBeAttackHandler updateBossBeAttack;
	public delegate void updateBossDeadHandler(rpc.Context cont, msg.Int msg);
	public updateBossDeadHandler updateBossDead;
	public delegate void updateNameHandler(rpc.Context cont, msg.MyString msg);
	public updateNameHandler updateName;
	public delegate void updateCompanionHandler(rpc.Context cont, msg.CompanionInfo msg);
	public updateCompanionHandler updateCompanion;
	public delegate void updateBossStatusHandler(rpc.Context cont, msg.BossState msg);
	public updateBossStatusHandler updateBossStatus;
	/// <summary>
	/// The string "PkMode" must name the same type as the cast. If the decoder returns another
	/// type, the explicit cast throws InvalidCastException.
	/// </summary>
	private int __updatePkMode(rpc.Context cont, rpc.ByteArray buf)
	{
		msg.PkMode req1 = (msg.PkMode)rpc.Protocol.parseFromArray("PkMode", buf);
		if (updatePkMode != null)
			updatePkMode(cont, req1);
		else
		rpc.ObjectMgr.trace("function updatePkMode must override!");
		// The return is 0 whether or not a delegate ran, so handled and traced messages look the
		// same to the caller.
		return 0;
	}
	private int __updatePetInfo(rpc.Context cont, rpc.ByteArray buf)
	{
		msg.PetBaseInfo req1 = (msg.PetBaseInfo)rpc.Protocol.parseFromArray("PetBaseInfo", buf);
		if (updatePetInfo != null)
			updatePetInfo(cont, req1);
		else
		rpc.ObjectMgr.trace("function updatePetInfo must override!");
		return 0;
	}
	private int __updateHumanLevel(rpc.Context cont, rpc.ByteArray buf)
	{
		// This decodes under the name "Int", the same name used in slots 10 to 12.
		msg.Int req1 = (msg.Int)rpc.Protocol.parseFromArray("Int", buf);
		if (updateHumanLevel != null)
			updateHumanLevel(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateHumanLevel must override!");
		return 0;
	}
	private int __updateHumanExp(rpc.Context cont, rpc.ByteArray buf)
	{
		msg.UpdateHumanExp req1 = (msg.UpdateHumanExp)rpc.Protocol.parseFromArray("UpdateHumanExp", buf);
		if (updateHumanExp != null)
			updateHumanExp(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateHumanExp must override!");
		return 0;
	}
	private int __updateHumanRoleAttr(rpc.Context cont, rpc.ByteArray buf)
	{
		msg.CombatRoleAttr req1 = (msg.CombatRoleAttr)rpc.Protocol.parseFromArray("CombatRoleAttr", buf);
		if (updateHumanRoleAttr != null)
			updateHumanRoleAttr(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateHumanRoleAttr must override!");
		return 0;
	}
	private int __updateBossList(rpc.Context cont, rpc.ByteArray buf)
	{
		msg.BossList req1 = (msg.BossList)rpc.Protocol.parseFromArray("BossList", buf);
		if (updateBossList != null)
			updateBossList(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateBossList must override!");
		return 0;
	}
	private int __notifyBoss(rpc.Context cont, rpc.ByteArray buf)
	{
		// notifyBoss is the only handler not named update*, yet it follows the same decode,
		// dispatch and return path with a FocusBoss payload.
		msg.FocusBoss req1 = (msg.FocusBoss)rpc.Protocol.parseFromArray("FocusBoss", buf);
		if (notifyBoss != null)
			notifyBoss(cont, req1);
		else
		rpc.ObjectMgr.trace("function notifyBoss must override!");
		return 0;
	}
	private int __updateGeneralInfo(rpc.Context cont, rpc.ByteArray buf)
	{
		msg.GeneralInfo req1 = (msg.GeneralInfo)rpc.Protocol.parseFromArray("GeneralInfo", buf);
		if (updateGeneralInfo != null)
			updateGeneralInfo(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateGeneralInfo must override!");
		return 0;
	}
	private int __updateRemind(rpc.Context cont, rpc.ByteArray buf)
	{
		msg.Remind req1 = (msg.Remind)rpc.Protocol.parseFromArray("Remind", buf);
		if (updateRemind != null)
			updateRemind(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateRemind must override!");
		return 0;
	}
	private int __updateBossRank(rpc.Context cont, rpc.ByteArray buf)
	{
		msg.BossRankInfo req1 = (msg.BossRankInfo)rpc.Protocol.parseFromArray("BossRankInfo", buf);
		if (updateBossRank != null)
			updateBossRank(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateBossRank must override!");
		return 0;
	}
	private int __updateBossHome(rpc.Context cont, rpc.ByteArray buf)
	{
		// This has the same Int decoding as updateHumanLevel; only the registration at slot 10
		// routes a message here.
		msg.Int req1 = (msg.Int)rpc.Protocol.parseFromArray("Int", buf);
		if (updateBossHome != null)
			updateBossHome(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateBossHome must override!");
		return 0;
	}
	private int __updateBossBeAttack(rpc.Context cont, rpc.ByteArray buf)
	{
		// This is the Int payload again; only slot 11 selects this delegate.
		msg.Int req1 = (msg.Int)rpc.Protocol.parseFromArray("Int", buf);
		if (updateBossBeAttack != null)
			updateBossBeAttack(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateBossBeAttack must override!");
		return 0;
	}
	private int __updateBossDead(rpc.Context cont, rpc.ByteArray buf)
	{
		// This is the Int payload again; only slot 12 selects this delegate.
		msg.Int req1 = (msg.Int)rpc.Protocol.parseFromArray("Int", buf);
		if (updateBossDead != null)
			updateBossDead(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateBossDead must override!");
		return 0;
	}
	private int __updateName(rpc.Context cont, rpc.ByteArray buf)
	{
		// The name is decoded as msg.MyString, so the delegate receives that wrapper type.
		msg.MyString req1 = (msg.MyString)rpc.Protocol.parseFromArray("MyString", buf);
		if (updateName != null)
			updateName(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateName must override!");
		return 0;
	}
	private int __updateCompanion(rpc.Context cont, rpc.ByteArray buf)
	{
		msg.CompanionInfo req1 = (msg.CompanionInfo)rpc.Protocol.parseFromArray("CompanionInfo", buf);
		if (updateCompanion != null)
			updateCompanion(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateCompanion must override!");
		return 0;
	}
	private int __updateBossStatus(rpc.Context cont, rpc.ByteArray buf)
	{
		// Slot 15 is the highest registered, so an added operation would take slot 16.
		msg.BossState req1 = (msg.BossState)rpc.Protocol.parseFromArray("BossState", buf);
		if (updateBossStatus != null)
			updateBossStatus(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateBossStatus must override!");
		return 0;
	}
}
}
