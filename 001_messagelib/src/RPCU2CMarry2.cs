/*
 * Receives eleven kinds of pushed messages covering wedding events, red gifts, an intimacy store
 * and marriage info, and routes each one to a public delegate. The constructor registers slots 0
 * to 10. Each slot has a private handler that parses the buffer into the type whose name it
 * passes, calls the matching delegate with the rpc.Context when it is assigned, traces otherwise,
 * and returns 0. Callers assign only the delegates they need; the others produce only a trace
 * line.
 */
namespace idlrpc
{
	public class RPCU2CMarry2 : rpc.RpcObject
	{
		public RPCU2CMarry2()
		{
			identity = __identity;
			// These are the same (23, 1) arguments used by RPCU2CAllPvp and RPCU2CMarry, so only
			// the identity string differs among the three constructors.
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct(23, 1);

			// Line order here fixes the index each push type is registered under. Swapping two
			// lines changes which handler a given index reaches.
			insert(0, new rpc.OperInfo(null, new rpc.RemoteHandler(__notifyWeddingStart), null));
			insert(1, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateCurMarryVideo), null));
			insert(2, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateMarryPanelOper), null));
			insert(3, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateMarrySceneOper), null));
			insert(4, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateRedGift), null));
			insert(5, new rpc.OperInfo(null, new rpc.RemoteHandler(__deleteRedGift), null));
			insert(6, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateIntimacyStore), null));
			insert(7, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateRedGiftNote), null));
			insert(8, new rpc.OperInfo(null, new rpc.RemoteHandler(__notifyFateRecommand), null));
			insert(9, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateStoreItems), null));
			// Slot 10 repeats RPCU2CMarry's updateMarryInfo with the same PersonMarryInfo payload,
			// but under a different identity and index. Assigning one class's callback does not
			// cover the other.
			insert(10, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateMarryInfo), null));
		}

		public const string __identity = "U2CMarry2";

		/// <summary>
		/// Several payload types start with a lower-case letter (marryVideoInfo, marryOperInfo,
		/// marrySceneOperInfo). The strings passed to parseFromArray spell them exactly the same
		/// way, and the two must stay identical.
		/// </summary>
		public delegate void notifyWeddingStartHandler(rpc.Context cont, msg.MarryParty msg);
		public delegate void updateCurMarryVideoHandler(rpc.Context cont, msg.marryVideoInfo msg);
		public delegate void updateMarryPanelOperHandler(rpc.Context cont, msg.marryOperInfo msg);
		public delegate void updateMarrySceneOperHandler(rpc.Context cont, msg.marrySceneOperInfo msg);
		/// <summary>
		/// Red gifts use three slots with different payloads: slot 4 a RedGiftList, slot 5 a single
		/// RedGiftBasicInfo, and slot 7 a RedGiftNoteList.
		/// </summary>
		public delegate void updateRedGiftHandler(rpc.Context cont, msg.RedGiftList msg);
		public delegate void deleteRedGiftHandler(rpc.Context cont, msg.RedGiftBasicInfo msg);
		/// <summary>
		/// The two store-related callbacks carry different payloads: slot 6 delivers a plain
		/// msg.Int, while slot 9 (updateStoreItems) delivers an IntimacyStore.
		/// </summary>
		public delegate void updateIntimacyStoreHandler(rpc.Context cont, msg.Int msg);
		public delegate void updateRedGiftNoteHandler(rpc.Context cont, msg.RedGiftNoteList msg);
		public delegate void notifyFateRecommandHandler(rpc.Context cont, msg.FateInfoList msg);
		public delegate void updateStoreItemsHandler(rpc.Context cont, msg.IntimacyStore msg);
		public delegate void updateMarryInfoHandler(rpc.Context cont, msg.PersonMarryInfo msg);

		public notifyWeddingStartHandler notifyWeddingStart;
		public updateCurMarryVideoHandler updateCurMarryVideo;
		public updateMarryPanelOperHandler updateMarryPanelOper;
		public updateMarrySceneOperHandler updateMarrySceneOper;
		public updateRedGiftHandler updateRedGift;
		public deleteRedGiftHandler deleteRedGift;
		public updateIntimacyStoreHandler updateIntimacyStore;
		public updateRedGiftNoteHandler updateRedGiftNote;
		public notifyFateRecommandHandler notifyFateRecommand;
		public updateStoreItemsHandler updateStoreItems;
		public updateMarryInfoHandler updateMarryInfo;

		private int __notifyWeddingStart(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.MarryParty msg = (msg.MarryParty)rpc.Protocol.parseFromArray("MarryParty", buf);

			if (notifyWeddingStart != null) {
				notifyWeddingStart(cont, msg);
			}
			else {
				// Each trace string is written out by hand, so renaming a delegate field leaves
				// the old name in its message.
				rpc.ObjectMgr.trace("function notifyWeddingStart must override!");
			}

			return 0;
		}

		private int __updateCurMarryVideo(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.marryVideoInfo msg = (msg.marryVideoInfo)rpc.Protocol.parseFromArray("marryVideoInfo", buf);

			if (updateCurMarryVideo != null) {
				updateCurMarryVideo(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateCurMarryVideo must override!");
			}

			return 0;
		}

		private int __updateMarryPanelOper(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.marryOperInfo msg = (msg.marryOperInfo)rpc.Protocol.parseFromArray("marryOperInfo", buf);

			if (updateMarryPanelOper != null) {
				updateMarryPanelOper(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateMarryPanelOper must override!");
			}

			return 0;
		}

		private int __updateMarrySceneOper(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.marrySceneOperInfo msg = (msg.marrySceneOperInfo)rpc.Protocol.parseFromArray("marrySceneOperInfo", buf);

			if (updateMarrySceneOper != null) {
				updateMarrySceneOper(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateMarrySceneOper must override!");
			}

			return 0;
		}

		private int __updateRedGift(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.RedGiftList msg = (msg.RedGiftList)rpc.Protocol.parseFromArray("RedGiftList", buf);

			if (updateRedGift != null) {
				updateRedGift(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateRedGift must override!");
			}

			return 0;
		}

		private int __deleteRedGift(rpc.Context cont, rpc.ByteArray buf)
		{
			// This handler only passes the parsed RedGiftBasicInfo on. Any removal from local
			// state is left to the assigned callback.
			msg.RedGiftBasicInfo msg = (msg.RedGiftBasicInfo)rpc.Protocol.parseFromArray("RedGiftBasicInfo", buf);

			if (deleteRedGift != null) {
				deleteRedGift(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function deleteRedGift must override!");
			}

			return 0;
		}

		private int __updateIntimacyStore(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.Int msg = (msg.Int)rpc.Protocol.parseFromArray("Int", buf);

			if (updateIntimacyStore != null) {
				updateIntimacyStore(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateIntimacyStore must override!");
			}

			return 0;
		}

		private int __updateRedGiftNote(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.RedGiftNoteList msg = (msg.RedGiftNoteList)rpc.Protocol.parseFromArray("RedGiftNoteList", buf);

			if (updateRedGiftNote != null) {
				updateRedGiftNote(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateRedGiftNote must override!");
			}

			return 0;
		}

		private int __notifyFateRecommand(rpc.Context cont, rpc.ByteArray buf)
		{
			// Parsed with the type name "FateInfoList". The result goes to notifyFateRecommand,
			// whose field, delegate type and trace text are separate names that must be kept in
			// step by hand.
			msg.FateInfoList msg = (msg.FateInfoList)rpc.Protocol.parseFromArray("FateInfoList", buf);

			if (notifyFateRecommand != null) {
				notifyFateRecommand(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function notifyFateRecommand must override!");
			}

			return 0;
		}

		private int __updateStoreItems(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.IntimacyStore msg = (msg.IntimacyStore)rpc.Protocol.parseFromArray("IntimacyStore", buf);

			if (updateStoreItems != null) {
				updateStoreItems(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateStoreItems must override!");
			}

			return 0;
		}

		private int __updateMarryInfo(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.PersonMarryInfo msg = (msg.PersonMarryInfo)rpc.Protocol.parseFromArray("PersonMarryInfo", buf);

			if (updateMarryInfo != null) {
				updateMarryInfo(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateMarryInfo must override!");
			}

			// Like every handler here, this one returns 0. A callback that throws stops before
			// this return, and the exception propagates to whatever invoked the handler.
			return 0;
		}
	}
}
