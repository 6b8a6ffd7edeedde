/*
 * Handles one incoming call at index 0: it parses a SingleTreasureList and passes it with the
 * Context to the updateSingleTreasureList delegate, or logs a trace if no delegate is assigned. It
 * mirrors index 2 of RPCU2CCopy but is registered under its own identity.
 */
using System;
using rpc;
using msg;

namespace idlrpc
{
	//本地接口对象, 用于响应远程协议的调用
	public class RPCU2CCopyLua : RpcObject
	{
		public const String __identity = "U2CCopyLua";

		public RPCU2CCopyLua()
		{
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
			insert(0, new OperInfo(null, new RemoteHandler(__updateSingleTreasureList), null));
		}

		public delegate void updateSingleTreasureListHandler(Context cont, SingleTreasureList msg);
		public updateSingleTreasureListHandler updateSingleTreasureList;
		private int __updateSingleTreasureList(Context cont, ByteArray buf)
		{
			SingleTreasureList obj = (SingleTreasureList)Protocol.parseFromArray("SingleTreasureList", buf);
			if (updateSingleTreasureList != null) {
				updateSingleTreasureList(cont, obj);
			} else {
				ObjectMgr.trace("function updateSingleTreasureList must override!");
			}
			// Returns 0 whether the message was handled or only traced.
			return 0;
		}

	}
}
