/*
 * Receives server-initiated pushes for the U2CEquip service. The constructor registers a
 * RemoteHandler in the middle OperInfo position for indices 0 to 2. Each handler parses the buffer
 * into its message type and forwards it, with the call's rpc.Context, to the matching public
 * delegate, or traces when none is set. There are no send methods and no response or exception
 * handlers.
 */
namespace idlrpc {

public class RPCU2CEquip : rpc.RpcObject
{
	public const string __identity = "U2CEquip";

	public RPCU2CEquip()
	{
		identity = __identity;
		// (23, 1) reverses the pair used by the C2U proxies.
		netNumber = rpc.NetInfo.NET_NUMBER_toStruct(23, 1);
		insert(0, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateXilian), null));
		insert(1, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateTaozhuang), null));
		insert(2, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateGoldStrong), null));
	}

	public delegate void updateGoldStrongHandler(rpc.Context cont, msg.GoldStrongList msg);
	public delegate void updateTaozhuangHandler(rpc.Context cont, msg.TaozhuangInfo msg);
	public delegate void updateXilianHandler(rpc.Context cont, msg.UpdateXilian msg);

	public updateXilianHandler updateXilian;
	public updateTaozhuangHandler updateTaozhuang;
	public updateGoldStrongHandler updateGoldStrong;

	int __updateXilian (rpc.Context cont, rpc.ByteArray buf)
	{
		msg.UpdateXilian data = (msg.UpdateXilian)rpc.Protocol.parseFromArray("UpdateXilian", buf);
		if (updateXilian != null) updateXilian(cont, data);
		else rpc.ObjectMgr.trace("function updateXilian must override!");
		
		// Returns 0 whether or not a delegate was set, so the return value does not show a missing
		// handler; only the trace records it.
		return 0;
	}

	int __updateTaozhuang (rpc.Context cont, rpc.ByteArray buf)
	{
		msg.TaozhuangInfo data = (msg.TaozhuangInfo)rpc.Protocol.parseFromArray("TaozhuangInfo", buf);
		if (updateTaozhuang != null) updateTaozhuang(cont, data);
		else rpc.ObjectMgr.trace("function updateTaozhuang must override!");
		
		return 0;
	}

	int __updateGoldStrong (rpc.Context cont, rpc.ByteArray buf)
	{
		msg.GoldStrongList data = (msg.GoldStrongList)rpc.Protocol.parseFromArray("GoldStrongList", buf);
		if (updateGoldStrong != null) updateGoldStrong(cont, data);
		else rpc.ObjectMgr.trace("function updateGoldStrong must override!");
		
		return 0;
	}
}
} // namespace idlrpc
