/*
 * Keeps a static map from socket rpcId to Session. create binds the socket before reading sess.id,
 * because that id comes from the socket through the bridging.
 */
using System.Collections.Generic;

namespace rpc
{
	public class SessionMgr
	{
		static Dictionary<int, Session> _sessMap = new Dictionary<int, Session>();
		public static Session create(RpcBridging brigding, ISocket sock)
		{
			Session sess = new Session(brigding);
			brigding.bindSession(sess);
			brigding.bindSocket(sock);
			_sessMap[sess.id] = sess;
			return sess;
		}

		public static Session getSession(int id)
		{
			return _sessMap[id];
		}

		public static void remove(int id)
		{
			_sessMap.Remove(id);
		}
	}
}
