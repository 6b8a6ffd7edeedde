/*
 * Tracks the callbacks awaiting replies on one connection, keyed by message ids it issues from 1
 * to 0x20000000. An entry leaves the map when findAndRemove matches a reply or when handleTimeout
 * finds it due.
 */
using System;
using System.Collections.Generic;
using msg;

namespace rpc
{
	public class Session
	{
		public const int min = 1;
		public const int max = 0x20000000;
		int _curId;
        Dictionary<int, BindObject> _map = new Dictionary<int, BindObject>();
		RpcBridging _rpcBridging;
		public Session(RpcBridging bridging)
		{
			_rpcBridging = bridging;
		}

		public int id
		{
			get { return _rpcBridging.id; }
		}
		public RpcBridging rpcBridging
		{
			get { return _rpcBridging; }
		}

		public void handleTimeout()
		{
			int s = Environment.TickCount / 1000;
			// Iterates over a copy, because removing from the dictionary while enumerating it
			// would throw.
			foreach (KeyValuePair<int, BindObject> kv in new List<KeyValuePair<int, BindObject>>(_map))
			{
				if (kv.Value.time <= s)
				{
					int messageId = kv.Key;
					Context cont = new Context();
					cont.messageId = messageId;
					cont.session = this;
					cont.dispatchStatus = DispatchStatus.DispatchTimeOut;
					// The callback gets a null buffer and the DispatchTimeOut status.
					kv.Value.__back(cont, null);
					_map.Remove(messageId);
				}
			}
			ObjectMgr.luaHandleTimeout(id);
		}

        public int insertBackObject(BindObject backObj)
        {
            do
            {
                // Example: after 0x20000000 the next id wraps to 1, and ids still pending are
                // skipped, so 0 is never issued.
                _curId++;
                if (_curId > max)
                {
                    _curId = min;
                }
            } while (_map.ContainsKey(_curId));
            _map[_curId] = backObj;
            return _curId;
		}

		public BindObject findAndRemove(int messageId)
		{
			BindObject backObj = null;
			if (_map.ContainsKey(messageId))
			{
				backObj = _map[messageId];
				_map.Remove(messageId);
			}
			return backObj;
		}
	}
}
