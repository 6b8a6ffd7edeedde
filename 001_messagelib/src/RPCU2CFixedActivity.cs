/*
 * Receives twenty notifications pushed by the server, each registered under an index from 0 to 19
 * in the constructor. For each index, the incoming bytes go to a private __update method. That
 * method decodes them with Protocol.parseFromArray under a type-name string and passes the result,
 * with the call's Context, to the matching public delegate field. Nothing is sent back: each
 * method returns 0 whether or not a delegate is assigned, and an unassigned delegate only produces
 * a trace line.
 */
using System;
using rpc;

namespace idlrpc
{
	public class RPCU2CFixedActivity : RpcObject {
		public const String __identity = "U2CFixedActivity";
		/// <summary>
		/// Each delegate type pairs with a public field of the same stem. Because these are plain
		/// fields, assigning with = replaces every earlier subscriber and += adds one; all
		/// subscribers run in order when the notification arrives.
		/// </summary>
		public delegate void updateSignInHandler(Context cont, msg.SignInDay msg);
		public updateSignInHandler updateSignIn;
		public delegate void updateSignInInfoHandler(Context cont, msg.SignInInfo msg);
		public updateSignInInfoHandler updateSignInInfo;
		public delegate void updateLevelPackHandler(Context cont, msg.GiftPackState msg);
		public updateLevelPackHandler updateLevelPack;
		public delegate void updateSupplicateHandler(Context cont, msg.SupplicateInfo msg);
		public updateSupplicateHandler updateSupplicate;
		public delegate void updateYulingHandler(Context cont, msg.YulingList msg);
		public updateYulingHandler updateYuling;
		public delegate void updateQitianHandler(Context cont, msg.QitianList msg);
		public updateQitianHandler updateQitian;
		public delegate void updateFayinCJHandler(Context cont, msg.FayinCJ msg);
		public updateFayinCJHandler updateFayinCJ;
		public delegate void updateKaifuKHHandler(Context cont, msg.KaifuKHList msg);
		public updateKaifuKHHandler updateKaifuKH;
		public delegate void updateJiziInfoHandler(Context cont, msg.JiziInfo msg);
		public updateJiziInfoHandler updateJiziInfo;
		public delegate void updateEquipCJInfoHandler(Context cont, msg.EquipCJInfo msg);
		public updateEquipCJInfoHandler updateEquipCJInfo;
		public delegate void updateEquipCJListHandler(Context cont, msg.EquipCJList msg);
		public updateEquipCJListHandler updateEquipCJList;
		public delegate void updateEquipCJBagItemHandler(Context cont, msg.UpdateItemByUuids msg);
		public updateEquipCJBagItemHandler updateEquipCJBagItem;
		public delegate void updateEquipCJAfficheHandler(Context cont, msg.EquipCJAffiche msg);
		public updateEquipCJAfficheHandler updateEquipCJAffiche;
		public delegate void updateOnlineAwardInfoHandler(Context cont, msg.OnlineAwardAllInfo msg);
		public updateOnlineAwardInfoHandler updateOnlineAwardInfo;
		public delegate void updateEquipCJPersonRecordHandler(Context cont, msg.EquipCJPersonRecord msg);
		public updateEquipCJPersonRecordHandler updateEquipCJPersonRecord;
		public delegate void updateZeroGiftPackHandler(Context cont, msg.ZeroGiftPack msg);
		public updateZeroGiftPackHandler updateZeroGiftPack;
		public delegate void updateZeroGiftPackValueHandler(Context cont, msg.ZeroGiftPackValue msg);
		public updateZeroGiftPackValueHandler updateZeroGiftPackValue;
		public delegate void updateNationRedPacketInfoHandler(Context cont, msg.NationRedPacket msg);
		public updateNationRedPacketInfoHandler updateNationRedPacketInfo;
		public delegate void updateNationRedPacketNoteHandler(Context cont, msg.NationRedPacketNote msg);
		public updateNationRedPacketNoteHandler updateNationRedPacketNote;
		public delegate void updateNationRedPacketRichHandler(Context cont, msg.NationRedPacketRicher msg);
		public updateNationRedPacketRichHandler updateNationRedPacketRich;




		/// <summary>
		/// Only the middle OperInfo slot is filled here, unlike RPCC2UFixedActivity2, where the
		/// response and exception slots are used, because these operations are incoming calls
		/// rather than replies.
		/// </summary>
		public RPCU2CFixedActivity(){
			identity = __identity;
			// These NET_NUMBER_toStruct arguments are the reverse of those in
			// RPCC2UFixedActivity2.
			netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
			// Each index pairs one operation number with one decoder. Swapping two of these lines
			// would send each payload to the other method and parse it under the wrong type name.
			insert(0, new OperInfo(null, __updateSignIn, null));
			insert(1, new OperInfo(null, __updateSignInInfo, null));
			insert(2, new OperInfo(null, __updateLevelPack, null));
			insert(3, new OperInfo(null, __updateSupplicate, null));
			insert(4, new OperInfo(null, __updateYuling, null));
			insert(5, new OperInfo(null, __updateQitian, null));
			insert(6, new OperInfo(null, __updateFayinCJ, null));
			insert(7, new OperInfo(null, __updateKaifuKH, null));
			insert(8, new OperInfo(null, __updateJiziInfo, null));
			insert(9, new OperInfo(null, __updateEquipCJInfo, null));
			insert(10, new OperInfo(null, __updateEquipCJList, null));
			insert(11, new OperInfo(null, __updateEquipCJBagItem, null));
			insert(12, new OperInfo(null, __updateEquipCJAffiche, null));
			insert(13, new OperInfo(null, __updateOnlineAwardInfo, null));
			insert(14, new OperInfo(null, __updateEquipCJPersonRecord, null));
			insert(15, new OperInfo(null, __updateZeroGiftPack, null));
			insert(16, new OperInfo(null, __updateZeroGiftPackValue, null));
			insert(17, new OperInfo(null, __updateNationRedPacketInfo, null));
			insert(18, new OperInfo(null, __updateNationRedPacketNote, null));
			insert(19, new OperInfo(null, __updateNationRedPacketRich, null));
		}

		// call from server

		private int __updateSignIn(Context cont, ByteArray buf){
			// The type-name string and the cast must name the same type. If parseFromArray returns
			// an object of another type, the cast throws InvalidCastException before any delegate
			// runs.
			msg.SignInDay msg = (msg.SignInDay)Protocol.parseFromArray("SignInDay", buf);
			// The null check lets a notification arrive before any handler is assigned. The
			// notification is then dropped with a trace line instead of raising
			// NullReferenceException.
			if (updateSignIn != null) {
				updateSignIn(cont, msg);
			} else {
				ObjectMgr.trace("function updateSignIn must override!");
			}
			// The value is constant, so a caller of this method cannot tell a handled notification
			// from an unhandled one.
			return 0;
		}
		
		/// <summary>
		/// This method has the same decode-then-dispatch shape as __updateSignIn, but for
		/// SignInInfo. The two names differ only by a suffix, yet they sit at separate indices, 0
		/// and 1.
		/// </summary>
		private int __updateSignInInfo(Context cont, ByteArray buf){
			msg.SignInInfo msg = (msg.SignInInfo)Protocol.parseFromArray("SignInInfo", buf);
			if (updateSignInInfo != null) {
				updateSignInInfo(cont, msg);
			} else {
				ObjectMgr.trace("function updateSignInInfo must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// The method and delegate names say LevelPack, but the decoded type is GiftPackState.
		/// Renaming either one leaves the type string and cast unchanged.
		/// </summary>
		private int __updateLevelPack(Context cont, ByteArray buf){
			msg.GiftPackState msg = (msg.GiftPackState)Protocol.parseFromArray("GiftPackState", buf);
			if (updateLevelPack != null) {
				updateLevelPack(cont, msg);
			} else {
				ObjectMgr.trace("function updateLevelPack must override!");
			}
			return 0;
		}
		
		private int __updateSupplicate(Context cont, ByteArray buf){
			msg.SupplicateInfo msg = (msg.SupplicateInfo)Protocol.parseFromArray("SupplicateInfo", buf);
			if (updateSupplicate != null) {
				updateSupplicate(cont, msg);
			} else {
				ObjectMgr.trace("function updateSupplicate must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// Exceptions thrown by the assigned delegate are not caught here, so they leave this
		/// method before return 0 is reached.
		/// </summary>
		private int __updateYuling(Context cont, ByteArray buf){
			msg.YulingList msg = (msg.YulingList)Protocol.parseFromArray("YulingList", buf);
			if (updateYuling != null) {
				updateYuling(cont, msg);
			} else {
				ObjectMgr.trace("function updateYuling must override!");
			}
			return 0;
		}
		
		private int __updateQitian(Context cont, ByteArray buf){
			msg.QitianList msg = (msg.QitianList)Protocol.parseFromArray("QitianList", buf);
			if (updateQitian != null) {
				updateQitian(cont, msg);
			} else {
				ObjectMgr.trace("function updateQitian must override!");
			}
			return 0;
		}
		
		private int __updateFayinCJ(Context cont, ByteArray buf){
			msg.FayinCJ msg = (msg.FayinCJ)Protocol.parseFromArray("FayinCJ", buf);
			if (updateFayinCJ != null) {
				updateFayinCJ(cont, msg);
			} else {
				ObjectMgr.trace("function updateFayinCJ must override!");
			}
			return 0;
		}
		
		private int __updateKaifuKH(Context cont, ByteArray buf){
			msg.KaifuKHList msg = (msg.KaifuKHList)Protocol.parseFromArray("KaifuKHList", buf);
			if (updateKaifuKH != null) {
				updateKaifuKH(cont, msg);
			} else {
				ObjectMgr.trace("function updateKaifuKH must override!");
			}
			return 0;
		}
		
		private int __updateJiziInfo(Context cont, ByteArray buf){
			msg.JiziInfo msg = (msg.JiziInfo)Protocol.parseFromArray("JiziInfo", buf);
			if (updateJiziInfo != null) {
				updateJiziInfo(cont, msg);
			} else {
				ObjectMgr.trace("function updateJiziInfo must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// Indices 9 through 14 all carry EquipCJ data as different message types. Each has its own
		/// delegate, so a handler for one receives none of the others.
		/// </summary>
		private int __updateEquipCJInfo(Context cont, ByteArray buf){
			msg.EquipCJInfo msg = (msg.EquipCJInfo)Protocol.parseFromArray("EquipCJInfo", buf);
			if (updateEquipCJInfo != null) {
				updateEquipCJInfo(cont, msg);
			} else {
				ObjectMgr.trace("function updateEquipCJInfo must override!");
			}
			return 0;
		}
		
		private int __updateEquipCJList(Context cont, ByteArray buf){
			msg.EquipCJList msg = (msg.EquipCJList)Protocol.parseFromArray("EquipCJList", buf);
			if (updateEquipCJList != null) {
				updateEquipCJList(cont, msg);
			} else {
				ObjectMgr.trace("function updateEquipCJList must override!");
			}
			return 0;
		}
		
		private int __updateEquipCJBagItem(Context cont, ByteArray buf){
			// The decoded type is UpdateItemByUuids, which does not follow the delegate name. The
			// string and the cast decide the payload, not the method name.
			msg.UpdateItemByUuids msg = (msg.UpdateItemByUuids)Protocol.parseFromArray("UpdateItemByUuids", buf);
			if (updateEquipCJBagItem != null) {
				updateEquipCJBagItem(cont, msg);
			} else {
				ObjectMgr.trace("function updateEquipCJBagItem must override!");
			}
			return 0;
		}
		
		private int __updateEquipCJAffiche(Context cont, ByteArray buf){
			msg.EquipCJAffiche msg = (msg.EquipCJAffiche)Protocol.parseFromArray("EquipCJAffiche", buf);
			if (updateEquipCJAffiche != null) {
				updateEquipCJAffiche(cont, msg);
			} else {
				ObjectMgr.trace("function updateEquipCJAffiche must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// The delegate is updateOnlineAwardInfo, but the decoded type is OnlineAwardAllInfo. If
		/// the type changes, the string and the cast must change together.
		/// </summary>
		private int __updateOnlineAwardInfo(Context cont, ByteArray buf){
			msg.OnlineAwardAllInfo msg = (msg.OnlineAwardAllInfo)Protocol.parseFromArray("OnlineAwardAllInfo", buf);
			if (updateOnlineAwardInfo != null) {
				updateOnlineAwardInfo(cont, msg);
			} else {
				ObjectMgr.trace("function updateOnlineAwardInfo must override!");
			}
			return 0;
		}
		
		private int __updateEquipCJPersonRecord(Context cont, ByteArray buf){
			msg.EquipCJPersonRecord msg = (msg.EquipCJPersonRecord)Protocol.parseFromArray("EquipCJPersonRecord", buf);
			if (updateEquipCJPersonRecord != null) {
				updateEquipCJPersonRecord(cont, msg);
			} else {
				ObjectMgr.trace("function updateEquipCJPersonRecord must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// Indices 15 and 16 deliver ZeroGiftPack and ZeroGiftPackValue as separate notifications.
		/// Nothing here orders them, so a handler for one cannot assume the other has arrived.
		/// </summary>
		private int __updateZeroGiftPack(Context cont, ByteArray buf){
			msg.ZeroGiftPack msg = (msg.ZeroGiftPack)Protocol.parseFromArray("ZeroGiftPack", buf);
			if (updateZeroGiftPack != null) {
				updateZeroGiftPack(cont, msg);
			} else {
				ObjectMgr.trace("function updateZeroGiftPack must override!");
			}
			return 0;
		}
		
		private int __updateZeroGiftPackValue(Context cont, ByteArray buf){
			msg.ZeroGiftPackValue msg = (msg.ZeroGiftPackValue)Protocol.parseFromArray("ZeroGiftPackValue", buf);
			if (updateZeroGiftPackValue != null) {
				updateZeroGiftPackValue(cont, msg);
			} else {
				ObjectMgr.trace("function updateZeroGiftPackValue must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// Indices 17 to 19 decode NationRedPacket, NationRedPacketNote and NationRedPacketRicher.
		/// The last delegate is named ...Rich while its type is ...Richer.
		/// </summary>
		private int __updateNationRedPacketInfo(Context cont, ByteArray buf){
			msg.NationRedPacket msg = (msg.NationRedPacket)Protocol.parseFromArray("NationRedPacket", buf);
			if (updateNationRedPacketInfo != null) {
				updateNationRedPacketInfo(cont, msg);
			} else {
				ObjectMgr.trace("function updateNationRedPacketInfo must override!");
			}
			return 0;
		}
		
		private int __updateNationRedPacketNote(Context cont, ByteArray buf){
			msg.NationRedPacketNote msg = (msg.NationRedPacketNote)Protocol.parseFromArray("NationRedPacketNote", buf);
			if (updateNationRedPacketNote != null) {
				updateNationRedPacketNote(cont, msg);
			} else {
				ObjectMgr.trace("function updateNationRedPacketNote must override!");
			}
			return 0;
		}
		
		/// <summary>
		/// This is the last registered index, 19. A new operation needs a delegate pair, its own
		/// insert line and a private method of this same shape.
		/// </summary>
		private int __updateNationRedPacketRich(Context cont, ByteArray buf){
			msg.NationRedPacketRicher msg = (msg.NationRedPacketRicher)Protocol.parseFromArray("NationRedPacketRicher", buf);
			if (updateNationRedPacketRich != null) {
				updateNationRedPacketRich(cont, msg);
			} else {
				ObjectMgr.trace("function updateNationRedPacketRich must override!");
			}
			return 0;
		}




	}
}
