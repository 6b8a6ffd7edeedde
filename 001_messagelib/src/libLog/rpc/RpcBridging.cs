/*
 * Joins one ISocket to one Session. Outgoing frames go to the socket's rpcWrite, while incoming
 * packets and timeout ticks go to Operator along with the bound session. Both bind methods must
 * run before use, because id, write and the handlers all read the bound fields.
 */
using msg;

namespace rpc
{
	public interface ISocket
	{
		int rpcWrite(NetInfo netInfo, ByteArray buf);
		RpcBridging rpcBridging { get; }
		int rpcId { get; }
	}

	public class RpcBridging
	{
		ISocket _socket;
		Session _session;
		public Session session
		{
			get { return _session; }
		}
		public int id
		{
			get { return _socket.rpcId; }
		}
		public void bindSession(Session sess)
		{
			_session = sess;
		}

		public void bindSocket(ISocket sock)
		{
			_socket = sock;
		}

		public int write(NetInfo netInfo, ByteArray buf)
		{
			return _socket.rpcWrite(netInfo, buf);
		}

		public void writeStruct(NetInfo netInfo, int cmd, ByteArray buf, int msgTy = MessageType.MessageTypeMQ)
		{
			Context cont = new Context();
			cont.session = _session;
			cont.netInfo = netInfo;
			Operator.invokeStruct(cont, cmd, buf, msgTy);
		}

		public int hankdePacket(NetInfo netInfo, ByteArray buf)
		{
			return Operator.handlePacket(_session, netInfo, buf);
		}

		public void handleTimeout()
		{
			Operator.handleTimeout(_session);
		}
	}
}
