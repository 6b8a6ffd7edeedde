/*
 * Receives seven kinds of pushed marriage-related messages and hands each one, parsed into its
 * message type, to a public delegate the caller assigns. The constructor binds slots 0 to 6 to
 * private handlers. Each handler parses the buffer by type name, invokes its delegate with the
 * rpc.Context if it is set, traces otherwise, and returns 0. Nothing is sent from here.
 */
namespace idlrpc
{
	public class RPCU2CMarry : rpc.RpcObject
	{
		public RPCU2CMarry()
		{
			identity = __identity;
			// RPCU2CAllPvp and RPCU2CMarry2 pass the same netNumber arguments, (23, 1). In their
			// constructors, only the identity string sets the three apart.
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct(23, 1);

			// Only the RemoteHandler position of OperInfo is filled. The response and exception
			// positions stay null.
			insert(0, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateMarryInfo), null));
			insert(1, new rpc.OperInfo(null, new rpc.RemoteHandler(__notifyMarryMeMsg), null));
			insert(2, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateTodayMarryParty), null));
			insert(3, new rpc.OperInfo(null, new rpc.RemoteHandler(__pushWeddingTimePanel), null));
			insert(4, new rpc.OperInfo(null, new rpc.RemoteHandler(__notifyDivorce), null));
			insert(5, new rpc.OperInfo(null, new rpc.RemoteHandler(__notifyXiZi), null));
			insert(6, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateMarryRing), null));
		}

		public const string __identity = "U2CMarry";

		public delegate void updateMarryInfoHandler(rpc.Context cont, msg.PersonMarryInfo msg);
		public delegate void notifyMarryMeMsgHandler(rpc.Context cont, msg.MarryMeMsg msg);
		public delegate void updateTodayMarryPartyHandler(rpc.Context cont, msg.MarryPartyInfo msg);
		public delegate void pushWeddingTimePanelHandler(rpc.Context cont, msg.WeddingTimePanel msg);
		public delegate void notifyDivorceHandler(rpc.Context cont, msg.DivorceInfo msg);
		public delegate void notifyXiZiHandler(rpc.Context cont, msg.Int msg);
		public delegate void updateMarryRingHandler(rpc.Context cont, msg.MarryRing msg);

		/// <summary>
		/// Public delegate fields: = replaces a handler and += adds one. An unset field sends its
		/// push to the trace branch.
		/// </summary>
		public updateMarryInfoHandler updateMarryInfo;
		public notifyMarryMeMsgHandler notifyMarryMeMsg;
		public updateTodayMarryPartyHandler updateTodayMarryParty;
		public pushWeddingTimePanelHandler pushWeddingTimePanel;
		public notifyDivorceHandler notifyDivorce;
		public notifyXiZiHandler notifyXiZi;
		public updateMarryRingHandler updateMarryRing;

		/// <summary>
		/// RPCU2CMarry2 declares its own updateMarryInfo, with the same PersonMarryInfo payload, at
		/// slot 10. They are separate fields on separate objects, so a handler set on one is not
		/// called for pushes handled by the other.
		/// </summary>
		private int __updateMarryInfo(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.PersonMarryInfo msg = (msg.PersonMarryInfo)rpc.Protocol.parseFromArray("PersonMarryInfo", buf);

			if (updateMarryInfo != null) {
				updateMarryInfo(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateMarryInfo must override!");
			}

			return 0;
		}

		private int __notifyMarryMeMsg(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.MarryMeMsg msg = (msg.MarryMeMsg)rpc.Protocol.parseFromArray("MarryMeMsg", buf);

			if (notifyMarryMeMsg != null) {
				notifyMarryMeMsg(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function notifyMarryMeMsg must override!");
			}

			return 0;
		}

		private int __updateTodayMarryParty(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.MarryPartyInfo msg = (msg.MarryPartyInfo)rpc.Protocol.parseFromArray("MarryPartyInfo", buf);

			if (updateTodayMarryParty != null) {
				updateTodayMarryParty(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateTodayMarryParty must override!");
			}

			return 0;
		}

		private int __pushWeddingTimePanel(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.WeddingTimePanel msg = (msg.WeddingTimePanel)rpc.Protocol.parseFromArray("WeddingTimePanel", buf);

			if (pushWeddingTimePanel != null) {
				pushWeddingTimePanel(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function pushWeddingTimePanel must override!");
			}

			return 0;
		}

		private int __notifyDivorce(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.DivorceInfo msg = (msg.DivorceInfo)rpc.Protocol.parseFromArray("DivorceInfo", buf);

			if (notifyDivorce != null) {
				notifyDivorce(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function notifyDivorce must override!");
			}

			return 0;
		}

		private int __notifyXiZi(rpc.Context cont, rpc.ByteArray buf)
		{
			// The payload is a bare msg.Int, parsed with the type name "Int".
			msg.Int msg = (msg.Int)rpc.Protocol.parseFromArray("Int", buf);

			if (notifyXiZi != null) {
				notifyXiZi(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function notifyXiZi must override!");
			}

			return 0;
		}

		private int __updateMarryRing(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.MarryRing msg = (msg.MarryRing)rpc.Protocol.parseFromArray("MarryRing", buf);

			if (updateMarryRing != null) {
				updateMarryRing(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateMarryRing must override!");
			}

			// The return is always 0. A callback that throws stops before this line, and the
			// exception propagates out of the handler.
			return 0;
		}
	}
}
