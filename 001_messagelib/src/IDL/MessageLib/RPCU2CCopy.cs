/*
 * Handles incoming copy-related calls. The constructor registers seven private remote handlers
 * under indexes 0 to 6. Each handler parses the payload by its type name and passes the result,
 * with the Context, to the matching public delegate. Callers subscribe by assigning these delegate
 * fields; if one is unassigned, its handler logs a trace and drops the message. Every handler
 * returns 0 whether or not a delegate ran.
 */
using System;
using rpc;
using msg;

namespace idlrpc
{
	//本地接口对象, 用于响应远程协议的调用
	public class RPCU2CCopy : RpcObject
	{
		public const String __identity = "U2CCopy";

		public RPCU2CCopy()
		{
			identity = __identity;
			// Same pair as the other U2C stubs, and the reverse of the pair used by RPCC2UFriend.
			netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
			// Only the RemoteHandler slot is filled. Changing an index here changes which handler,
			// and so which parser, that operation number reaches.
			insert(0, new OperInfo(null, new RemoteHandler(__updateFayinTowerCopyInfo), null));
			insert(1, new OperInfo(null, new RemoteHandler(__updateFactionCopyInfo), null));
			// Index 2 here, while RPCU2CCopyLua registers the same handler name and message type
			// at index 0.
			insert(2, new OperInfo(null, new RemoteHandler(__updateSingleTreasureList), null));
			insert(3, new OperInfo(null, new RemoteHandler(__updateSingleCopyBagState), null));
			insert(4, new OperInfo(null, new RemoteHandler(__updatePkCopyInfo), null));
			insert(5, new OperInfo(null, new RemoteHandler(__updatePkRecord), null));
			insert(6, new OperInfo(null, new RemoteHandler(__updatePkChallengeList), null));
		}

		public delegate void updateFayinTowerCopyInfoHandler(Context cont, FayinTowerCopyInfo msg);
		/// <summary>
		/// Public field: = replaces the handler and += adds another one.
		/// </summary>
		public updateFayinTowerCopyInfoHandler updateFayinTowerCopyInfo;
		private int __updateFayinTowerCopyInfo(Context cont, ByteArray buf)
		{
			// The string must match the cast type; if the parser returns another type, the cast
			// throws InvalidCastException.
			FayinTowerCopyInfo obj = (FayinTowerCopyInfo)Protocol.parseFromArray("FayinTowerCopyInfo", buf);
			if (updateFayinTowerCopyInfo != null) {
				updateFayinTowerCopyInfo(cont, obj);
			} else {
				ObjectMgr.trace("function updateFayinTowerCopyInfo must override!");
			}
			// Returns 0 even when only the trace ran.
			return 0;
		}

		public delegate void updateFactionCopyInfoHandler(Context cont, FactionCopyInfo msg);
		public updateFactionCopyInfoHandler updateFactionCopyInfo;
		private int __updateFactionCopyInfo(Context cont, ByteArray buf)
		{
			FactionCopyInfo obj = (FactionCopyInfo)Protocol.parseFromArray("FactionCopyInfo", buf);
			if (updateFactionCopyInfo != null) {
				updateFactionCopyInfo(cont, obj);
			} else {
				ObjectMgr.trace("function updateFactionCopyInfo must override!");
			}
			return 0;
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
			return 0;
		}

		public delegate void updateSingleCopyBagStateHandler(Context cont, SingleCopyBagState msg);
		public updateSingleCopyBagStateHandler updateSingleCopyBagState;
		private int __updateSingleCopyBagState(Context cont, ByteArray buf)
		{
			SingleCopyBagState obj = (SingleCopyBagState)Protocol.parseFromArray("SingleCopyBagState", buf);
			if (updateSingleCopyBagState != null) {
				updateSingleCopyBagState(cont, obj);
			} else {
				ObjectMgr.trace("function updateSingleCopyBagState must override!");
			}
			return 0;
		}

		public delegate void updatePkCopyInfoHandler(Context cont, PkCopyInfo msg);
		public updatePkCopyInfoHandler updatePkCopyInfo;
		private int __updatePkCopyInfo(Context cont, ByteArray buf)
		{
			PkCopyInfo obj = (PkCopyInfo)Protocol.parseFromArray("PkCopyInfo", buf);
			if (updatePkCopyInfo != null) {
				updatePkCopyInfo(cont, obj);
			} else {
				ObjectMgr.trace("function updatePkCopyInfo must override!");
			}
			return 0;
		}

		public delegate void updatePkRecordHandler(Context cont, PkRecord msg);
		public updatePkRecordHandler updatePkRecord;
		private int __updatePkRecord(Context cont, ByteArray buf)
		{
			// The parsed PkRecord goes to the delegate together with the Context exactly as
			// received.
			PkRecord obj = (PkRecord)Protocol.parseFromArray("PkRecord", buf);
			if (updatePkRecord != null) {
				updatePkRecord(cont, obj);
			} else {
				ObjectMgr.trace("function updatePkRecord must override!");
			}
			return 0;
		}

		public delegate void updatePkChallengeListHandler(Context cont, PkChallengeList msg);
		public updatePkChallengeListHandler updatePkChallengeList;
		private int __updatePkChallengeList(Context cont, ByteArray buf)
		{
			// This has the same parse-and-forward steps as every other handler in this class.
			PkChallengeList obj = (PkChallengeList)Protocol.parseFromArray("PkChallengeList", buf);
			if (updatePkChallengeList != null) {
				updatePkChallengeList(cont, obj);
			} else {
				ObjectMgr.trace("function updatePkChallengeList must override!");
			}
			return 0;
		}
	}
}
