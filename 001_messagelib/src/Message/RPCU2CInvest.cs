/*
 * Receives two kinds of server push: InvestGoldInfo at index 0 and MonthCardInfo at index 1. Each
 * buffer is parsed and forwarded with its rpc.Context to updateInvestGold or updateMonthCard; the
 * handlers return 0, and a null delegate only produces a trace.
 */
namespace idlrpc {

public class RPCU2CInvest : rpc.RpcObject
{
	public const string __identity = "U2CInvest";

	public RPCU2CInvest()
	{
		identity = __identity;
		netNumber = rpc.NetInfo.NET_NUMBER_toStruct(23, 1);
		insert(0, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateInvestGold), null));
		insert(1, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateMonthCard), null));
	}

	public delegate void updateInvestGoldHandler(rpc.Context cont, msg.InvestGoldInfo msg);
	public delegate void updateMonthCardHandler(rpc.Context cont, msg.MonthCardInfo msg);

	public updateInvestGoldHandler updateInvestGold;
	public updateMonthCardHandler updateMonthCard;

	int __updateInvestGold (rpc.Context cont, rpc.ByteArray buf)
	{
		msg.InvestGoldInfo data = (msg.InvestGoldInfo)rpc.Protocol.parseFromArray("InvestGoldInfo", buf);
		if (updateInvestGold != null) updateInvestGold(cont, data);
		else rpc.ObjectMgr.trace("function updateInvestGold must override!");
		
		// Unlike the C2U reply path, pushes are not passed to rpc.ObjectMgr.response before the
		// delegate runs.
		return 0;
	}

	int __updateMonthCard (rpc.Context cont, rpc.ByteArray buf)
	{
		msg.MonthCardInfo data = (msg.MonthCardInfo)rpc.Protocol.parseFromArray("MonthCardInfo", buf);
		if (updateMonthCard != null) updateMonthCard(cont, data);
		else rpc.ObjectMgr.trace("function updateMonthCard must override!");
		
		return 0;
	}
}
} // namespace idlrpc
