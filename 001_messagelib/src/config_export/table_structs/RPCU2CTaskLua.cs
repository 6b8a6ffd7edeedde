/*
 * Handles two incoming calls, bounty copy info and arena state, in the same way as the other U2C
 * classes. Each slot holds a RemoteHandler. The handler parses the ByteArray into the named type,
 * then calls the public delegate or writes a trace, and returns 0.
 */
namespace idlrpc {
	using rpc;

	public class RPCU2CTaskLua : RpcObject {
		public const string __identity = "U2CTaskLua";

		public RPCU2CTaskLua(){
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(23,1);
			insert(0,new OperInfo(null, new RemoteHandler(__updateBountyCopy), null));
			insert(1,new OperInfo(null, new RemoteHandler(__updateArenaState), null));
		}
		public delegate void updateBountyCopyHandler(Context cont, msg.BountyCopyInfo msg); /// <param name="msg">msg:BountyCopyInfo</param>
		/// <summary>
		/// A single ArenaOnOff entry, whereas RPCC2UTaskLua.getArenaList replies with an
		/// ArenaOnOffList.
		/// </summary>
		public delegate void updateArenaStateHandler(Context cont, msg.ArenaOnOff msg); /// <param name="msg">msg:ArenaOnOff</param>

		/// <param name="msg">msg:BountyCopyInfo</param>
		public updateBountyCopyHandler updateBountyCopy;

		/// <param name="msg">msg:ArenaOnOff</param>
		public updateArenaStateHandler updateArenaState;


		private int __updateBountyCopy(Context cont, ByteArray buf){
			msg.BountyCopyInfo data = (msg.BountyCopyInfo)Protocol.parseFromArray("BountyCopyInfo", buf);

			if(updateBountyCopy != null){
				updateBountyCopy(cont, data);
			}else{
				ObjectMgr.trace("function updateBountyCopy must override!");
			}

			return 0;
		}
		private int __updateArenaState(Context cont, ByteArray buf){
			msg.ArenaOnOff data = (msg.ArenaOnOff)Protocol.parseFromArray("ArenaOnOff", buf);

			if(updateArenaState != null){
				updateArenaState(cont, data);
			}else{
				ObjectMgr.trace("function updateArenaState must override!");
			}

			// Returns 0 even when updateArenaState was null and only a trace was written.
			return 0;
		}
	}
}
