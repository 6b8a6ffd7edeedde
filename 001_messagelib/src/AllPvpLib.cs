/*
 * RPC bindings for a set of PvP operations, in two classes that work in opposite directions.
 * RPCC2UAllPvp sends nine requests. Each public _async method passes an operation index and an
 * optional request message to the inherited __async. When a reply or an error code comes back, the
 * handlers the constructor registered under that same index parse it and forward it to a public
 * delegate field the caller must assign beforehand. RPCU2CAllPvp only receives: its four handlers
 * parse pushed messages and pass them, with their rpc.Context, to assignable delegate fields. An
 * unassigned delegate only produces a trace line in either class.
 */
namespace idlrpc
{
	/// <summary>
	/// Each operation has one numbered slot, and that number is the only link between the _async
	/// method that sends and the pair of handlers that receive. The index passed to __async and the
	/// index given to insert must always be changed together.
	/// </summary>
	public class RPCC2UAllPvp : rpc.RpcObject
	{
		public RPCC2UAllPvp()
		{
			// identity is taken from the __identity constant below, so changing the constant
			// changes what every instance reports.
			identity = __identity;
			// The arguments (1, 23) appear here in the opposite order from RPCU2CAllPvp, which
			// passes (23, 1).
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);

			// OperInfo takes a ResponseHandler, a RemoteHandler and an ExceptionHandler, in that
			// order. Request slots fill the first and last and leave the middle null, which is the
			// mirror of RPCU2CAllPvp, where only the middle one is set.
			insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__getCrossPvpInfo_response), null, new rpc.ExceptionHandler(__getCrossPvpInfo_exception)));
			insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__getLadderTask_response), null, new rpc.ExceptionHandler(__getLadderTask_exception)));
			insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__startCrossPvpMatch_response), null, new rpc.ExceptionHandler(__startCrossPvpMatch_exception)));
			insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__buyChance_response), null, new rpc.ExceptionHandler(__buyChance_exception)));
			insert(4, new rpc.OperInfo(new rpc.ResponseHandler(__getHonorAwardInfo_response), null, new rpc.ExceptionHandler(__getHonorAwardInfo_exception)));
			insert(5, new rpc.OperInfo(new rpc.ResponseHandler(__getHonorAward_response), null, new rpc.ExceptionHandler(__getHonorAward_exception)));
			insert(6, new rpc.OperInfo(new rpc.ResponseHandler(__getSeasonTopInfo_response), null, new rpc.ExceptionHandler(__getSeasonTopInfo_exception)));
			insert(7, new rpc.OperInfo(new rpc.ResponseHandler(__getSeasonHumanInfo_response), null, new rpc.ExceptionHandler(__getSeasonHumanInfo_exception)));
			// Slots run from 0 to 8 with no gaps. A new operation needs a fresh index here and the
			// same index in its _async method.
			insert(8, new rpc.OperInfo(new rpc.ResponseHandler(__getTaskAward_response), null, new rpc.ExceptionHandler(__getTaskAward_exception)));
		}

		public const string __identity = "C2UAllPvp";

		/// <summary>
		/// Reply callbacks get the parsed message. Error callbacks get only an int code, with no
		/// message payload.
		/// </summary>
		public delegate void getCrossPvpInfo_responseHandler(msg.CrossPvpInfo msg);
		public delegate void getCrossPvpInfo_exceptionHandler(int error);
		public delegate void getLadderTask_responseHandler(msg.LadderTaskInfo msg);
		public delegate void getLadderTask_exceptionHandler(int error);
		public delegate void startCrossPvpMatch_responseHandler(msg.RetCode msg);
		public delegate void startCrossPvpMatch_exceptionHandler(int error);
		public delegate void buyChance_responseHandler(msg.RetCode msg);
		public delegate void buyChance_exceptionHandler(int error);
		public delegate void getHonorAwardInfo_responseHandler(msg.HonorAwardInfo msg);
		public delegate void getHonorAwardInfo_exceptionHandler(int error);
		public delegate void getHonorAward_responseHandler(msg.RetCode msg);
		public delegate void getHonorAward_exceptionHandler(int error);
		public delegate void getSeasonTopInfo_responseHandler(msg.SeasonTopPanel msg);
		public delegate void getSeasonTopInfo_exceptionHandler(int error);
		public delegate void getSeasonHumanInfo_responseHandler(msg.HumanInfo msg);
		public delegate void getSeasonHumanInfo_exceptionHandler(int error);
		public delegate void getTaskAward_responseHandler(msg.RetCode msg);
		public delegate void getTaskAward_exceptionHandler(int error);

		/// <summary>
		/// These are plain public delegate fields, not events. Assigning with = replaces an earlier
		/// handler, += chains several, and outside code can also invoke or clear them. They are
		/// read only when a reply or error is handled, so they must be set before then.
		/// </summary>
		public getCrossPvpInfo_responseHandler getCrossPvpInfo_response;
		public getCrossPvpInfo_exceptionHandler getCrossPvpInfo_exception;
		public getLadderTask_responseHandler getLadderTask_response;
		public getLadderTask_exceptionHandler getLadderTask_exception;
		public startCrossPvpMatch_responseHandler startCrossPvpMatch_response;
		public startCrossPvpMatch_exceptionHandler startCrossPvpMatch_exception;
		public buyChance_responseHandler buyChance_response;
		public buyChance_exceptionHandler buyChance_exception;
		public getHonorAwardInfo_responseHandler getHonorAwardInfo_response;
		public getHonorAwardInfo_exceptionHandler getHonorAwardInfo_exception;
		public getHonorAward_responseHandler getHonorAward_response;
		public getHonorAward_exceptionHandler getHonorAward_exception;
		public getSeasonTopInfo_responseHandler getSeasonTopInfo_response;
		public getSeasonTopInfo_exceptionHandler getSeasonTopInfo_exception;
		public getSeasonHumanInfo_responseHandler getSeasonHumanInfo_response;
		public getSeasonHumanInfo_exceptionHandler getSeasonHumanInfo_exception;
		public getTaskAward_responseHandler getTaskAward_response;
		public getTaskAward_exceptionHandler getTaskAward_exception;

		/// <summary>
		/// Sends operation 0 with a null body. The result does not come back as a return value; it
		/// arrives later through __getCrossPvpInfo_response or __getCrossPvpInfo_exception.
		/// time_out defaults to 10 and is passed to __async unchanged.
		/// </summary>
		public void getCrossPvpInfo_async(int time_out = 10)
		{
			__async(0, null, this, time_out);
		}

		/// <summary>
		/// The type-name string and the cast must name the same message type. If parseFromArray
		/// returns a different type, the cast throws InvalidCastException before any callback runs.
		/// </summary>
		private void __getCrossPvpInfo_response(rpc.ByteArray buf)
		{
			msg.CrossPvpInfo msg = (msg.CrossPvpInfo)rpc.Protocol.parseFromArray("CrossPvpInfo", buf);

			// rpc.ObjectMgr.response is called on every parsed reply before the callback check, so
			// it sees the message even when no callback is assigned.
			rpc.ObjectMgr.response(msg);

			if (getCrossPvpInfo_response != null) {
				getCrossPvpInfo_response(msg);
			}
			else {
				// A missing callback is not treated as an error: after ObjectMgr.response, the
				// reply reaches no caller code, and nothing is thrown.
				rpc.ObjectMgr.trace("function getCrossPvpInfo must override!");
			}
		}

		/// <summary>
		/// Errors arrive as a bare int and, unlike replies, are not passed to
		/// rpc.ObjectMgr.response.
		/// </summary>
		private void __getCrossPvpInfo_exception(int err)
		{
			if (getCrossPvpInfo_exception != null) {
				getCrossPvpInfo_exception(err);
			}
			else {
				// The trace text matches the one in the response handler, so a trace line alone
				// does not show whether a reply or an error went unhandled.
				rpc.ObjectMgr.trace("function getCrossPvpInfo must override!");
			}
		}

		/// <summary>
		/// Operation 1 also sends a null body. Its reply is parsed as LadderTaskInfo.
		/// </summary>
		public void getLadderTask_async(int time_out = 10)
		{
			__async(1, null, this, time_out);
		}

		private void __getLadderTask_response(rpc.ByteArray buf)
		{
			msg.LadderTaskInfo msg = (msg.LadderTaskInfo)rpc.Protocol.parseFromArray("LadderTaskInfo", buf);

			rpc.ObjectMgr.response(msg);

			if (getLadderTask_response != null) {
				getLadderTask_response(msg);
			}
			else {
				rpc.ObjectMgr.trace("function getLadderTask must override!");
			}
		}

		private void __getLadderTask_exception(int err)
		{
			if (getLadderTask_exception != null) {
				getLadderTask_exception(err);
			}
			else {
				rpc.ObjectMgr.trace("function getLadderTask must override!");
			}
		}

		/// <summary>
		/// This is the first call here that carries a request body: the caller's msg.Int is sent as
		/// the payload of operation 2.
		/// </summary>
		public void startCrossPvpMatch_async(msg.Int msg, int time_out = 10)
		{
			__async(2, msg, this, time_out);
		}

		/// <summary>
		/// Four operations reply with RetCode (slots 2, 3, 5 and 8). The payload type alone does
		/// not tell which request was answered; the separate handler per slot does.
		/// </summary>
		private void __startCrossPvpMatch_response(rpc.ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);

			rpc.ObjectMgr.response(msg);

			if (startCrossPvpMatch_response != null) {
				startCrossPvpMatch_response(msg);
			}
			else {
				rpc.ObjectMgr.trace("function startCrossPvpMatch must override!");
			}
		}

		private void __startCrossPvpMatch_exception(int err)
		{
			if (startCrossPvpMatch_exception != null) {
				startCrossPvpMatch_exception(err);
			}
			else {
				rpc.ObjectMgr.trace("function startCrossPvpMatch must override!");
			}
		}

		/// <summary>
		/// Operation 3 takes no request body, yet it shares the RetCode reply type with slots 2, 5
		/// and 8.
		/// </summary>
		public void buyChance_async(int time_out = 10)
		{
			__async(3, null, this, time_out);
		}

		private void __buyChance_response(rpc.ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);

			rpc.ObjectMgr.response(msg);

			if (buyChance_response != null) {
				buyChance_response(msg);
			}
			else {
				rpc.ObjectMgr.trace("function buyChance must override!");
			}
		}

		private void __buyChance_exception(int err)
		{
			if (buyChance_exception != null) {
				buyChance_exception(err);
			}
			else {
				rpc.ObjectMgr.trace("function buyChance must override!");
			}
		}

		/// <summary>
		/// Operation 4 is a bodiless query whose reply parses as HonorAwardInfo.
		/// </summary>
		public void getHonorAwardInfo_async(int time_out = 10)
		{
			__async(4, null, this, time_out);
		}

		private void __getHonorAwardInfo_response(rpc.ByteArray buf)
		{
			msg.HonorAwardInfo msg = (msg.HonorAwardInfo)rpc.Protocol.parseFromArray("HonorAwardInfo", buf);

			rpc.ObjectMgr.response(msg);

			if (getHonorAwardInfo_response != null) {
				getHonorAwardInfo_response(msg);
			}
			else {
				rpc.ObjectMgr.trace("function getHonorAwardInfo must override!");
			}
		}

		private void __getHonorAwardInfo_exception(int err)
		{
			if (getHonorAwardInfo_exception != null) {
				getHonorAwardInfo_exception(err);
			}
			else {
				rpc.ObjectMgr.trace("function getHonorAwardInfo must override!");
			}
		}

		/// <summary>
		/// Operation 5 sends an msg.Int, the same request type used by slots 2 and 8.
		/// </summary>
		public void getHonorAward_async(msg.Int msg, int time_out = 10)
		{
			__async(5, msg, this, time_out);
		}

		private void __getHonorAward_response(rpc.ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);

			rpc.ObjectMgr.response(msg);

			if (getHonorAward_response != null) {
				getHonorAward_response(msg);
			}
			else {
				rpc.ObjectMgr.trace("function getHonorAward must override!");
			}
		}

		private void __getHonorAward_exception(int err)
		{
			if (getHonorAward_exception != null) {
				getHonorAward_exception(err);
			}
			else {
				rpc.ObjectMgr.trace("function getHonorAward must override!");
			}
		}

		/// <summary>
		/// Operation 6 sends a SeasonTopReq body and its reply parses as SeasonTopPanel.
		/// </summary>
		public void getSeasonTopInfo_async(msg.SeasonTopReq msg, int time_out = 10)
		{
			__async(6, msg, this, time_out);
		}

		private void __getSeasonTopInfo_response(rpc.ByteArray buf)
		{
			msg.SeasonTopPanel msg = (msg.SeasonTopPanel)rpc.Protocol.parseFromArray("SeasonTopPanel", buf);

			rpc.ObjectMgr.response(msg);

			if (getSeasonTopInfo_response != null) {
				getSeasonTopInfo_response(msg);
			}
			else {
				rpc.ObjectMgr.trace("function getSeasonTopInfo must override!");
			}
		}

		private void __getSeasonTopInfo_exception(int err)
		{
			if (getSeasonTopInfo_exception != null) {
				getSeasonTopInfo_exception(err);
			}
			else {
				rpc.ObjectMgr.trace("function getSeasonTopInfo must override!");
			}
		}

		/// <summary>
		/// Operation 7 sends a HumanInfoReq body and its reply parses as HumanInfo.
		/// </summary>
		public void getSeasonHumanInfo_async(msg.HumanInfoReq msg, int time_out = 10)
		{
			__async(7, msg, this, time_out);
		}

		private void __getSeasonHumanInfo_response(rpc.ByteArray buf)
		{
			msg.HumanInfo msg = (msg.HumanInfo)rpc.Protocol.parseFromArray("HumanInfo", buf);

			rpc.ObjectMgr.response(msg);

			if (getSeasonHumanInfo_response != null) {
				getSeasonHumanInfo_response(msg);
			}
			else {
				rpc.ObjectMgr.trace("function getSeasonHumanInfo must override!");
			}
		}

		private void __getSeasonHumanInfo_exception(int err)
		{
			if (getSeasonHumanInfo_exception != null) {
				getSeasonHumanInfo_exception(err);
			}
			else {
				rpc.ObjectMgr.trace("function getSeasonHumanInfo must override!");
			}
		}

		/// <summary>
		/// Operation 8 is the highest registered index. A new operation would take 9 both here and
		/// in the constructor.
		/// </summary>
		public void getTaskAward_async(msg.Int msg, int time_out = 10)
		{
			__async(8, msg, this, time_out);
		}

		private void __getTaskAward_response(rpc.ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);

			rpc.ObjectMgr.response(msg);

			if (getTaskAward_response != null) {
				getTaskAward_response(msg);
			}
			else {
				rpc.ObjectMgr.trace("function getTaskAward must override!");
			}
		}

		private void __getTaskAward_exception(int err)
		{
			if (getTaskAward_exception != null) {
				getTaskAward_exception(err);
			}
			else {
				rpc.ObjectMgr.trace("function getTaskAward must override!");
			}
		}
	}

	/// <summary>
	/// This is the receive-only counterpart: no _async methods and no exception handlers. Each of
	/// its four slots takes only pushed messages, delivered together with an rpc.Context.
	/// </summary>
	public class RPCU2CAllPvp : rpc.RpcObject
	{
		public RPCU2CAllPvp()
		{
			identity = __identity;
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct(23, 1);

			// Only the middle RemoteHandler argument is filled for slots 0 to 3, since nothing
			// here awaits a reply.
			insert(0, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateCrossPvpInfo), null));
			insert(1, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateLadderTask), null));
			insert(2, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateMatchState), null));
			insert(3, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateHonorAwardInfo), null));
		}

		public const string __identity = "U2CAllPvp";

		/// <summary>
		/// Push callbacks return void. The int the library gets back comes from the private
		/// handler, not from the callback.
		/// </summary>
		public delegate void updateCrossPvpInfoHandler(rpc.Context cont, msg.CrossPvpInfo msg);
		public delegate void updateLadderTaskHandler(rpc.Context cont, msg.LadderTaskInfo msg);
		public delegate void updateMatchStateHandler(rpc.Context cont, msg.Int msg);
		public delegate void updateHonorAwardInfoHandler(rpc.Context cont, msg.HonorAwardInfo msg);

		public updateCrossPvpInfoHandler updateCrossPvpInfo;
		public updateLadderTaskHandler updateLadderTask;
		public updateMatchStateHandler updateMatchState;
		public updateHonorAwardInfoHandler updateHonorAwardInfo;

		private int __updateCrossPvpInfo(rpc.Context cont, rpc.ByteArray buf)
		{
			// Unlike the reply handlers above, push handlers do not call rpc.ObjectMgr.response.
			// The parsed message goes only to the delegate.
			msg.CrossPvpInfo msg = (msg.CrossPvpInfo)rpc.Protocol.parseFromArray("CrossPvpInfo", buf);

			if (updateCrossPvpInfo != null) {
				updateCrossPvpInfo(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateCrossPvpInfo must override!");
			}

			// Returns 0 whether or not a callback was assigned, so an unhandled push shows up only
			// in the trace. If the callback throws, the exception leaves the method before this
			// return.
			return 0;
		}

		private int __updateLadderTask(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.LadderTaskInfo msg = (msg.LadderTaskInfo)rpc.Protocol.parseFromArray("LadderTaskInfo", buf);

			if (updateLadderTask != null) {
				updateLadderTask(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateLadderTask must override!");
			}

			return 0;
		}

		private int __updateMatchState(rpc.Context cont, rpc.ByteArray buf)
		{
			// The match state arrives as msg.Int, the same type that startCrossPvpMatch_async
			// sends as its request body.
			msg.Int msg = (msg.Int)rpc.Protocol.parseFromArray("Int", buf);

			if (updateMatchState != null) {
				updateMatchState(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateMatchState must override!");
			}

			return 0;
		}

		private int __updateHonorAwardInfo(rpc.Context cont, rpc.ByteArray buf)
		{
			msg.HonorAwardInfo msg = (msg.HonorAwardInfo)rpc.Protocol.parseFromArray("HonorAwardInfo", buf);

			if (updateHonorAwardInfo != null) {
				updateHonorAwardInfo(cont, msg);
			}
			else {
				rpc.ObjectMgr.trace("function updateHonorAwardInfo must override!");
			}

			return 0;
		}
	}
}
