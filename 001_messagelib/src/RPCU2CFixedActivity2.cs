/*
 * Receives thirteen notifications pushed by the server, registered under indices 0 to 12. It uses
 * the same decode-then-dispatch shape and netNumber arguments as RPCU2CFixedActivity. Most private
 * methods decode the buffer by type name and pass the result and the Context to a public delegate.
 * The two Close methods take no payload and call their delegate with the Context alone. Sports and
 * LimitBuy each have close, start, state and count notifications that share the types SportsBase,
 * PaiState and PaiCount, so only the index tells them apart.
 */
using System;
using rpc;

namespace idlrpc
{
	public class RPCU2CFixedActivity2 : RpcObject {
		public const String __identity = "U2CFixedActivity2";
		/// <summary>
		/// Assign these public delegate fields before notifications can arrive; otherwise each
		/// notification that arrives is dropped after a trace line.
		/// </summary>
		public delegate void updateKaiFuJNHAllHandler(Context cont, msg.kaifuJNHActivityList msg);
		public updateKaiFuJNHAllHandler updateKaiFuJNHAll;
		public delegate void updateKaiFuJNHHandler(Context cont, msg.jnhActivitySingle msg);
		public updateKaiFuJNHHandler updateKaiFuJNH;
		public delegate void updateKaiFuJNHStateHandler(Context cont, msg.Int msg);
		public updateKaiFuJNHStateHandler updateKaiFuJNHState;
		public delegate void updateKaiFuLianChongInfoHandler(Context cont, msg.KaiFuLianChongInfo msg);
		public updateKaiFuLianChongInfoHandler updateKaiFuLianChongInfo;
		public delegate void updateKaiFuLeiChongInfoHandler(Context cont, msg.KaiFuLeiChongInfo msg);
		public updateKaiFuLeiChongInfoHandler updateKaiFuLeiChongInfo;
		/// <summary>
		/// The Close delegates take only a Context, which matches private methods that never read
		/// their buffer.
		/// </summary>
		public delegate void updateCloseFixedActivitySportsHandler(Context cont);
		public updateCloseFixedActivitySportsHandler updateCloseFixedActivitySports;
		public delegate void updateStartFixedActivitySportsHandler(Context cont, msg.SportsBase msg);
		public updateStartFixedActivitySportsHandler updateStartFixedActivitySports;
		public delegate void updateStartFixedActivitySportsStateHandler(Context cont, msg.PaiState msg);
		public updateStartFixedActivitySportsStateHandler updateStartFixedActivitySportsState;
		public delegate void updateStartFixedActivitySportsCountHandler(Context cont, msg.PaiCount msg);
		public updateStartFixedActivitySportsCountHandler updateStartFixedActivitySportsCount;
		public delegate void updateCloseFixedActivityLimitBuyHandler(Context cont);
		public updateCloseFixedActivityLimitBuyHandler updateCloseFixedActivityLimitBuy;
		public delegate void updateStartFixedActivityLimitBuyHandler(Context cont, msg.SportsBase msg);
		public updateStartFixedActivityLimitBuyHandler updateStartFixedActivityLimitBuy;
		public delegate void updateStartFixedActivityLimitBuyStateHandler(Context cont, msg.PaiState msg);
		public updateStartFixedActivityLimitBuyStateHandler updateStartFixedActivityLimitBuyState;
		public delegate void updateStartFixedActivityLimitBuyCountHandler(Context cont, msg.PaiCount msg);
		public updateStartFixedActivityLimitBuyCountHandler updateStartFixedActivityLimitBuyCount;




		/// <summary>
		/// Sports occupies indices 5 to 8 and LimitBuy occupies 9 to 12, in the same close, start,
		/// state, count order. Because the payload types are shared, swapping the two groups' lines
		/// would still decode without error but would call the wrong delegates.
		/// </summary>
		public RPCU2CFixedActivity2(){
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
			insert(0, new OperInfo(null, __updateKaiFuJNHAll, null));
			insert(1, new OperInfo(null, __updateKaiFuJNH, null));
			insert(2, new OperInfo(null, __updateKaiFuJNHState, null));
			insert(3, new OperInfo(null, __updateKaiFuLianChongInfo, null));
			insert(4, new OperInfo(null, __updateKaiFuLeiChongInfo, null));
			insert(5, new OperInfo(null, __updateCloseFixedActivitySports, null));
			insert(6, new OperInfo(null, __updateStartFixedActivitySports, null));
			insert(7, new OperInfo(null, __updateStartFixedActivitySportsState, null));
			insert(8, new OperInfo(null, __updateStartFixedActivitySportsCount, null));
			insert(9, new OperInfo(null, __updateCloseFixedActivityLimitBuy, null));
			insert(10, new OperInfo(null, __updateStartFixedActivityLimitBuy, null));
			insert(11, new OperInfo(null, __updateStartFixedActivityLimitBuyState, null));
			insert(12, new OperInfo(null, __updateStartFixedActivityLimitBuyCount, null));
		}

		// call from server

		private int __updateKaiFuJNHAll(Context cont, ByteArray buf){
			// Index 0 delivers the whole kaifuJNHActivityList, while index 1 delivers one
			// jnhActivitySingle. These type strings keep the lowercase spelling used in the casts.
			msg.kaifuJNHActivityList msg = (msg.kaifuJNHActivityList)Protocol.parseFromArray("kaifuJNHActivityList", buf);
			if (updateKaiFuJNHAll != null) {
				updateKaiFuJNHAll(cont, msg);
			} else {
				ObjectMgr.trace("function updateKaiFuJNHAll must override!");
			}
			return 0;
		}
		
		private int __updateKaiFuJNH(Context cont, ByteArray buf){
			msg.jnhActivitySingle msg = (msg.jnhActivitySingle)Protocol.parseFromArray("jnhActivitySingle", buf);
			if (updateKaiFuJNH != null) {
				updateKaiFuJNH(cont, msg);
			} else {
				ObjectMgr.trace("function updateKaiFuJNH must override!");
			}
			return 0;
		}
		
		private int __updateKaiFuJNHState(Context cont, ByteArray buf){
			// The state arrives wrapped in the generic msg.Int type, and the delegate receives
			// that wrapper rather than a bare int.
			msg.Int msg = (msg.Int)Protocol.parseFromArray("Int", buf);
			if (updateKaiFuJNHState != null) {
				updateKaiFuJNHState(cont, msg);
			} else {
				ObjectMgr.trace("function updateKaiFuJNHState must override!");
			}
			return 0;
		}
		
		private int __updateKaiFuLianChongInfo(Context cont, ByteArray buf){
			msg.KaiFuLianChongInfo msg = (msg.KaiFuLianChongInfo)Protocol.parseFromArray("KaiFuLianChongInfo", buf);
			if (updateKaiFuLianChongInfo != null) {
				updateKaiFuLianChongInfo(cont, msg);
			} else {
				ObjectMgr.trace("function updateKaiFuLianChongInfo must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// Index 3 is LianChong and index 4 is LeiChong. The names differ by one syllable, so check
		/// the index and the type string together when editing.
		/// </summary>
		private int __updateKaiFuLeiChongInfo(Context cont, ByteArray buf){
			msg.KaiFuLeiChongInfo msg = (msg.KaiFuLeiChongInfo)Protocol.parseFromArray("KaiFuLeiChongInfo", buf);
			if (updateKaiFuLeiChongInfo != null) {
				updateKaiFuLeiChongInfo(cont, msg);
			} else {
				ObjectMgr.trace("function updateKaiFuLeiChongInfo must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// The buffer is never read: no parse happens, so any bytes that come with this call are
		/// discarded and cannot throw here.
		/// </summary>
		private int __updateCloseFixedActivitySports(Context cont, ByteArray buf){
			if (updateCloseFixedActivitySports != null) {
				updateCloseFixedActivitySports(cont);
			} else {
				ObjectMgr.trace("function updateCloseFixedActivitySports must override!");
			}
			return 0;
		}
		
		private int __updateStartFixedActivitySports(Context cont, ByteArray buf){
			// The Sports start decodes SportsBase, the same type that the LimitBuy start at index
			// 10 uses.
			msg.SportsBase msg = (msg.SportsBase)Protocol.parseFromArray("SportsBase", buf);
			if (updateStartFixedActivitySports != null) {
				updateStartFixedActivitySports(cont, msg);
			} else {
				ObjectMgr.trace("function updateStartFixedActivitySports must override!");
			}
			return 0;
		}
		
		private int __updateStartFixedActivitySportsState(Context cont, ByteArray buf){
			// PaiState and PaiCount decode the same way in both groups; only the delegate field
			// that is checked and invoked differs.
			msg.PaiState msg = (msg.PaiState)Protocol.parseFromArray("PaiState", buf);
			if (updateStartFixedActivitySportsState != null) {
				updateStartFixedActivitySportsState(cont, msg);
			} else {
				ObjectMgr.trace("function updateStartFixedActivitySportsState must override!");
			}
			return 0;
		}
		
		private int __updateStartFixedActivitySportsCount(Context cont, ByteArray buf){
			msg.PaiCount msg = (msg.PaiCount)Protocol.parseFromArray("PaiCount", buf);
			if (updateStartFixedActivitySportsCount != null) {
				updateStartFixedActivitySportsCount(cont, msg);
			} else {
				ObjectMgr.trace("function updateStartFixedActivitySportsCount must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// This has the same no-payload shape as the Sports close at index 5.
		/// </summary>
		private int __updateCloseFixedActivityLimitBuy(Context cont, ByteArray buf){
			if (updateCloseFixedActivityLimitBuy != null) {
				updateCloseFixedActivityLimitBuy(cont);
			} else {
				ObjectMgr.trace("function updateCloseFixedActivityLimitBuy must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// The decode line is identical to the one in __updateStartFixedActivitySports; only the
		/// delegate invoked differs.
		/// </summary>
		private int __updateStartFixedActivityLimitBuy(Context cont, ByteArray buf){
			msg.SportsBase msg = (msg.SportsBase)Protocol.parseFromArray("SportsBase", buf);
			if (updateStartFixedActivityLimitBuy != null) {
				updateStartFixedActivityLimitBuy(cont, msg);
			} else {
				ObjectMgr.trace("function updateStartFixedActivityLimitBuy must override!");
			}
			return 0;
		}
		
		private int __updateStartFixedActivityLimitBuyState(Context cont, ByteArray buf){
			msg.PaiState msg = (msg.PaiState)Protocol.parseFromArray("PaiState", buf);
			if (updateStartFixedActivityLimitBuyState != null) {
				updateStartFixedActivityLimitBuyState(cont, msg);
			} else {
				ObjectMgr.trace("function updateStartFixedActivityLimitBuyState must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// This is the last index, 12. An exception from the assigned delegate propagates out
		/// before the constant 0 is returned.
		/// </summary>
		private int __updateStartFixedActivityLimitBuyCount(Context cont, ByteArray buf){
			msg.PaiCount msg = (msg.PaiCount)Protocol.parseFromArray("PaiCount", buf);
			if (updateStartFixedActivityLimitBuyCount != null) {
				updateStartFixedActivityLimitBuyCount(cont, msg);
			} else {
				ObjectMgr.trace("function updateStartFixedActivityLimitBuyCount must override!");
			}
			return 0;
		}




	}
}
