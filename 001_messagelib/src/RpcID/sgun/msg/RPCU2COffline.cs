/*
 * Receiving side of U2COffline: slot 0 maps to __updateData. It decodes an offlineIncome payload
 * and passes it, with its rpc.Context, to the updateData delegate, or traces if that delegate is
 * unset.
 */
namespace idlrpc
{
using rpc;


public class RPCU2COffline:rpc.RpcObject
{
	public RPCU2COffline()
	{
		identity = __identity;
		netNumber = rpc.NetInfo.NET_NUMBER_toStruct(23, 1);
		insert(0, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateData), null));
	}
	public const string __identity = "U2COffline";
	public delegate void updateDataHandler(rpc.Context cont, msg.offlineIncome msg);
	public updateDataHandler updateData;
	private int __updateData(rpc.Context cont, rpc.ByteArray buf)
	{
		msg.offlineIncome req1 = (msg.offlineIncome)rpc.Protocol.parseFromArray("offlineIncome", buf);
		if (updateData != null)
			updateData(cont, req1);
		else
		rpc.ObjectMgr.trace("function updateData must override!");
		return 0;
	}
}
}
