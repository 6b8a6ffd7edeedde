/*
 * Client-side stub for the "C2UCopy" remote interface, with twenty operations. Each operation has
 * an async sender, a pair of delegate types, a pair of public callback fields and a pair of
 * private dispatchers. A call goes out through the inherited __async with an operation index, a
 * request message or null, and a time-out. The constructor registers the dispatchers under that
 * same index. On a reply, the dispatcher parses the bytes, passes the message to
 * rpc.ObjectMgr.response, then calls the caller's delegate, or writes a trace line if none is set.
 */
namespace idlrpc
{
	/// <summary>
	/// Derives from rpc.RpcObject and uses its identity, netNumber, insert and __async members. Its
	/// only state of its own is the forty public callback fields.
	/// </summary>
	public class RPCC2UCopy : rpc.RpcObject
	{

		/// <summary>
		/// The "new" modifier hides the base class's __identity. The constructor copies this
		/// constant into the inherited identity field, so RPCC2UCopy.__identity and an instance's
		/// identity hold the same string.
		/// </summary>
		public new const string __identity = "C2UCopy";
		/// <summary>
		/// Sets identity and netNumber, then registers one OperInfo for each index from 0 to 19.
		/// Each OperInfo wraps this instance's private response and exception dispatchers as
		/// delegates, with null in the middle slot.
		/// </summary>
		public RPCC2UCopy()
		{
			identity = __identity;
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);

			// The indexes here and in the *_async methods are kept equal by hand: operation N is
			// both inserted at N and sent with N. Changing one without the other breaks that
			// pairing.
			insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__generalCopyInfo_response), null, new rpc.ExceptionHandler(__generalCopyInfo_exception)));
			insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__buyCopyTimes_response), null, new rpc.ExceptionHandler(__buyCopyTimes_exception)));
			insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__quickFinishCopy_response), null, new rpc.ExceptionHandler(__quickFinishCopy_exception)));
			insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__clearCdTime_response), null, new rpc.ExceptionHandler(__clearCdTime_exception)));
			// Indexes 4 to 7 are the faction operations. Their senders pass null as the request
			// message.
			insert(4, new rpc.OperInfo(new rpc.ResponseHandler(__getFactionCopyInfo_response), null, new rpc.ExceptionHandler(__getFactionCopyInfo_exception)));
			insert(5, new rpc.OperInfo(new rpc.ResponseHandler(__openFactionCopy_response), null, new rpc.ExceptionHandler(__openFactionCopy_exception)));
			insert(6, new rpc.OperInfo(new rpc.ResponseHandler(__submitFactionShouliang_response), null, new rpc.ExceptionHandler(__submitFactionShouliang_exception)));
			insert(7, new rpc.OperInfo(new rpc.ResponseHandler(__getFactionMonsterInfo_response), null, new rpc.ExceptionHandler(__getFactionMonsterInfo_exception)));
			insert(8, new rpc.OperInfo(new rpc.ResponseHandler(__getFayinTowerCopyInfo_response), null, new rpc.ExceptionHandler(__getFayinTowerCopyInfo_exception)));
			insert(9, new rpc.OperInfo(new rpc.ResponseHandler(__getAward_response), null, new rpc.ExceptionHandler(__getAward_exception)));
			// Indexes 10 and 11 send no request message. Index 12, buySingleCopyBag, is one of two
			// operations, with 18, whose reply is parsed as msg.RetCode.
			insert(10, new rpc.OperInfo(new rpc.ResponseHandler(__getSingleTreasureList_response), null, new rpc.ExceptionHandler(__getSingleTreasureList_exception)));
			insert(11, new rpc.OperInfo(new rpc.ResponseHandler(__getSingleCopyBagState_response), null, new rpc.ExceptionHandler(__getSingleCopyBagState_exception)));
			insert(12, new rpc.OperInfo(new rpc.ResponseHandler(__buySingleCopyBag_response), null, new rpc.ExceptionHandler(__buySingleCopyBag_exception)));
			// Indexes 13 to 19 are the Pk operations. 13, 17 and 19 all reply with msg.PkCopyInfo,
			// and 15 and 16 both reply with msg.PkChallengeList, yet each keeps its own handler
			// field.
			insert(13, new rpc.OperInfo(new rpc.ResponseHandler(__getPkCopyInfo_response), null, new rpc.ExceptionHandler(__getPkCopyInfo_exception)));
			insert(14, new rpc.OperInfo(new rpc.ResponseHandler(__getPkRecordList_response), null, new rpc.ExceptionHandler(__getPkRecordList_exception)));
			insert(15, new rpc.OperInfo(new rpc.ResponseHandler(__getPkChallengeList_response), null, new rpc.ExceptionHandler(__getPkChallengeList_exception)));
			insert(16, new rpc.OperInfo(new rpc.ResponseHandler(__refreshPkChallengeList_response), null, new rpc.ExceptionHandler(__refreshPkChallengeList_exception)));
			insert(17, new rpc.OperInfo(new rpc.ResponseHandler(__buyPkCopyTimes_response), null, new rpc.ExceptionHandler(__buyPkCopyTimes_exception)));
			insert(18, new rpc.OperInfo(new rpc.ResponseHandler(__challengePkCopy_response), null, new rpc.ExceptionHandler(__challengePkCopy_exception)));
			insert(19, new rpc.OperInfo(new rpc.ResponseHandler(__getPkAward_response), null, new rpc.ExceptionHandler(__getPkAward_exception)));
		}

		/// <summary>
		/// Each operation has its own delegate types even where the signatures repeat. C# does not
		/// convert between distinct delegate types, so one field's value cannot be assigned to
		/// another field; assign the same method group to each instead.
		/// </summary>
		public delegate void generalCopyInfo_responseHandler(msg.CopyInfo msg);
		/// <summary>
		/// The int is whatever error code reaches __generalCopyInfo_exception, and this class
		/// forwards it unchanged.
		/// </summary>
		public delegate void generalCopyInfo_exceptionHandler(int error);

		/// <summary>
		/// Sends operation 0 with a msg.Int request and returns nothing. The outcome arrives only
		/// through generalCopyInfo_response or generalCopyInfo_exception, which the dispatcher
		/// reads when the reply is handled, so set them by then.
		/// </summary>
		public void generalCopyInfo_async(msg.Int msg, int time_out = 10)
		{
			// time_out is handed to __async unchanged and defaults to 10 when omitted. Its unit
			// and what happens on expiry are decided inside __async.
			__async(0, msg, this, time_out);
		}

		public delegate void buyCopyTimes_responseHandler(msg.CopyInfo msg);
		public delegate void buyCopyTimes_exceptionHandler(int error);

		/// <summary>
		/// Example: buyCopyTimes_async(req) becomes __async(1, req, this, 10). The dispatcher
		/// registered at index 1, __buyCopyTimes_response, parses the reply as msg.CopyInfo.
		/// </summary>
		public void buyCopyTimes_async(msg.Int msg, int time_out = 10)
		{
			__async(1, msg, this, time_out);
		}

		public delegate void quickFinishCopy_responseHandler(msg.CopyQuickFinishResult msg);
		public delegate void quickFinishCopy_exceptionHandler(int error);

		/// <summary>
		/// Operation 2 is the only one that takes a msg.CopyQuickFinishRequest, and its reply is
		/// the only one parsed as msg.CopyQuickFinishResult.
		/// </summary>
		public void quickFinishCopy_async(msg.CopyQuickFinishRequest msg, int time_out = 10)
		{
			__async(2, msg, this, time_out);
		}

		public delegate void clearCdTime_responseHandler(msg.CopyInfo msg);
		public delegate void clearCdTime_exceptionHandler(int error);

		public void clearCdTime_async(msg.Int msg, int time_out = 10)
		{
			__async(3, msg, this, time_out);
		}

		public delegate void getFactionCopyInfo_responseHandler(msg.FactionCopyInfo msg);
		public delegate void getFactionCopyInfo_exceptionHandler(int error);

		/// <summary>
		/// Operations without a request parameter pass null as the message to __async, so the
		/// caller supplies only the time-out.
		/// </summary>
		public void getFactionCopyInfo_async(int time_out = 10)
		{
			__async(4, null, this, time_out);
		}

		public delegate void openFactionCopy_responseHandler(msg.FactionCopyInfo msg);
		public delegate void openFactionCopy_exceptionHandler(int error);

		public void openFactionCopy_async(int time_out = 10)
		{
			__async(5, null, this, time_out);
		}

		public delegate void submitFactionShouliang_responseHandler(msg.FactionCopyInfo msg);
		public delegate void submitFactionShouliang_exceptionHandler(int error);

		public void submitFactionShouliang_async(int time_out = 10)
		{
			__async(6, null, this, time_out);
		}

		public delegate void getFactionMonsterInfo_responseHandler(msg.FactionCopyMonster msg);
		public delegate void getFactionMonsterInfo_exceptionHandler(int error);

		public void getFactionMonsterInfo_async(int time_out = 10)
		{
			__async(7, null, this, time_out);
		}

		public delegate void getFayinTowerCopyInfo_responseHandler(msg.FayinTowerCopyInfo msg);
		public delegate void getFayinTowerCopyInfo_exceptionHandler(int error);

		public void getFayinTowerCopyInfo_async(int time_out = 10)
		{
			__async(8, null, this, time_out);
		}

		public delegate void getAward_responseHandler(msg.CopyInfo msg);
		public delegate void getAward_exceptionHandler(int error);

		public void getAward_async(msg.Int msg, int time_out = 10)
		{
			__async(9, msg, this, time_out);
		}

		public delegate void getSingleTreasureList_responseHandler(msg.SingleTreasureList msg);
		public delegate void getSingleTreasureList_exceptionHandler(int error);

		public void getSingleTreasureList_async(int time_out = 10)
		{
			__async(10, null, this, time_out);
		}

		public delegate void getSingleCopyBagState_responseHandler(msg.SingleCopyBagState msg);
		public delegate void getSingleCopyBagState_exceptionHandler(int error);

		public void getSingleCopyBagState_async(int time_out = 10)
		{
			__async(11, null, this, time_out);
		}

		public delegate void buySingleCopyBag_responseHandler(msg.RetCode msg);
		public delegate void buySingleCopyBag_exceptionHandler(int error);

		/// <summary>
		/// buySingleCopyBag is the only operation taking msg.SingleCopyBagRequest, and its reply is
		/// a msg.RetCode.
		/// </summary>
		public void buySingleCopyBag_async(msg.SingleCopyBagRequest msg, int time_out = 10)
		{
			__async(12, msg, this, time_out);
		}

		public delegate void getPkCopyInfo_responseHandler(msg.PkCopyInfo msg);
		public delegate void getPkCopyInfo_exceptionHandler(int error);

		public void getPkCopyInfo_async(int time_out = 10)
		{
			__async(13, null, this, time_out);
		}

		public delegate void getPkRecordList_responseHandler(msg.PkRecordList msg);
		public delegate void getPkRecordList_exceptionHandler(int error);

		public void getPkRecordList_async(int time_out = 10)
		{
			__async(14, null, this, time_out);
		}

		public delegate void getPkChallengeList_responseHandler(msg.PkChallengeList msg);
		public delegate void getPkChallengeList_exceptionHandler(int error);

		public void getPkChallengeList_async(int time_out = 10)
		{
			__async(15, null, this, time_out);
		}

		public delegate void refreshPkChallengeList_responseHandler(msg.PkChallengeList msg);
		public delegate void refreshPkChallengeList_exceptionHandler(int error);

		public void refreshPkChallengeList_async(int time_out = 10)
		{
			__async(16, null, this, time_out);
		}

		public delegate void buyPkCopyTimes_responseHandler(msg.PkCopyInfo msg);
		public delegate void buyPkCopyTimes_exceptionHandler(int error);

		public void buyPkCopyTimes_async(int time_out = 10)
		{
			__async(17, null, this, time_out);
		}

		public delegate void challengePkCopy_responseHandler(msg.RetCode msg);
		public delegate void challengePkCopy_exceptionHandler(int error);

		/// <summary>
		/// Like buySingleCopyBag, challengePkCopy replies with msg.RetCode, but its request is a
		/// msg.Int.
		/// </summary>
		public void challengePkCopy_async(msg.Int msg, int time_out = 10)
		{
			__async(18, msg, this, time_out);
		}

		public delegate void getPkAward_responseHandler(msg.PkCopyInfo msg);
		public delegate void getPkAward_exceptionHandler(int error);

		/// <summary>
		/// Index 19 is the last registered operation. A new operation needs the next index in both
		/// the constructor and its sender.
		/// </summary>
		public void getPkAward_async(msg.Int msg, int time_out = 10)
		{
			__async(19, msg, this, time_out);
		}

		/// <summary>
		/// These public fields, one response and one exception field per operation, start as null.
		/// The dispatchers test them on every reply, so assigning or clearing a field takes effect
		/// from the next reply handled. As plain delegate fields, "=" replaces any earlier handler
		/// while "+=" chains another one.
		/// </summary>
		public generalCopyInfo_responseHandler generalCopyInfo_response;
		public generalCopyInfo_exceptionHandler generalCopyInfo_exception;


		public buyCopyTimes_responseHandler buyCopyTimes_response;
		public buyCopyTimes_exceptionHandler buyCopyTimes_exception;


		public quickFinishCopy_responseHandler quickFinishCopy_response;
		public quickFinishCopy_exceptionHandler quickFinishCopy_exception;


		public clearCdTime_responseHandler clearCdTime_response;
		public clearCdTime_exceptionHandler clearCdTime_exception;


		/// <summary>
		/// The faction fields for indexes 4, 5 and 6 all receive msg.FactionCopyInfo, so one method
		/// can be assigned to each.
		/// </summary>
		public getFactionCopyInfo_responseHandler getFactionCopyInfo_response;
		public getFactionCopyInfo_exceptionHandler getFactionCopyInfo_exception;


		public openFactionCopy_responseHandler openFactionCopy_response;
		public openFactionCopy_exceptionHandler openFactionCopy_exception;


		public submitFactionShouliang_responseHandler submitFactionShouliang_response;
		public submitFactionShouliang_exceptionHandler submitFactionShouliang_exception;


		public getFactionMonsterInfo_responseHandler getFactionMonsterInfo_response;
		public getFactionMonsterInfo_exceptionHandler getFactionMonsterInfo_exception;


		public getFayinTowerCopyInfo_responseHandler getFayinTowerCopyInfo_response;
		public getFayinTowerCopyInfo_exceptionHandler getFayinTowerCopyInfo_exception;


		public getAward_responseHandler getAward_response;
		public getAward_exceptionHandler getAward_exception;


		public getSingleTreasureList_responseHandler getSingleTreasureList_response;
		public getSingleTreasureList_exceptionHandler getSingleTreasureList_exception;


		public getSingleCopyBagState_responseHandler getSingleCopyBagState_response;
		public getSingleCopyBagState_exceptionHandler getSingleCopyBagState_exception;


		/// <summary>
		/// buySingleCopyBag_response receives only a msg.RetCode, not a bag state.
		/// </summary>
		public buySingleCopyBag_responseHandler buySingleCopyBag_response;
		public buySingleCopyBag_exceptionHandler buySingleCopyBag_exception;


		public getPkCopyInfo_responseHandler getPkCopyInfo_response;
		public getPkCopyInfo_exceptionHandler getPkCopyInfo_exception;


		public getPkRecordList_responseHandler getPkRecordList_response;
		public getPkRecordList_exceptionHandler getPkRecordList_exception;


		public getPkChallengeList_responseHandler getPkChallengeList_response;
		public getPkChallengeList_exceptionHandler getPkChallengeList_exception;


		public refreshPkChallengeList_responseHandler refreshPkChallengeList_response;
		public refreshPkChallengeList_exceptionHandler refreshPkChallengeList_exception;


		public buyPkCopyTimes_responseHandler buyPkCopyTimes_response;
		public buyPkCopyTimes_exceptionHandler buyPkCopyTimes_exception;


		public challengePkCopy_responseHandler challengePkCopy_response;
		public challengePkCopy_exceptionHandler challengePkCopy_exception;


		/// <summary>
		/// Each field in a pair is independent. If getPkAward_response is set but
		/// getPkAward_exception is not, errors only produce a trace line.
		/// </summary>
		public getPkAward_responseHandler getPkAward_response;
		public getPkAward_exceptionHandler getPkAward_exception;


		/// <summary>
		/// Reply path for operation 0: parse the bytes, pass the message to rpc.ObjectMgr.response,
		/// then call the user's handler.
		/// </summary>
		void __generalCopyInfo_response(rpc.ByteArray buf)
		{
			// The string tells rpc.Protocol.parseFromArray which message type to build, and it
			// must agree with the cast. If the parsed object were of another type, the cast would
			// throw InvalidCastException before any handler ran. A null result passes the cast and
			// is forwarded as null.
			msg.CopyInfo msg = (msg.CopyInfo)rpc.Protocol.parseFromArray("CopyInfo", buf);
			// This call comes before the null check below, so rpc.ObjectMgr.response receives
			// every parsed reply whether or not a handler is set.
			rpc.ObjectMgr.response(msg);

			// An unset field raises no exception: the parsed reply is dropped after the trace line
			// below.
			if (this.generalCopyInfo_response != null)
			{
				this.generalCopyInfo_response(msg);
			}
			else
			{
				// The exception dispatcher for this operation writes the same text when its own
				// field is unset.
				rpc.ObjectMgr.trace("function generalCopyInfo must override!");
			}
		}

		/// <summary>
		/// Error path for operation 0. Nothing is parsed and rpc.ObjectMgr.response is not called;
		/// err is only forwarded.
		/// </summary>
		void __generalCopyInfo_exception(int err)
		{
            // err goes on unchanged, because this class neither checks nor maps error codes.
            if (this.generalCopyInfo_exception != null)
			{
                this.generalCopyInfo_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function generalCopyInfo must override!");
			}
		}

		void __buyCopyTimes_response(rpc.ByteArray buf)
		{
			// This has the same shape as __generalCopyInfo_response. Operations 0, 1, 3 and 9 all
			// parse "CopyInfo" and differ only in which field they call.
			msg.CopyInfo msg = (msg.CopyInfo)rpc.Protocol.parseFromArray("CopyInfo", buf);
			rpc.ObjectMgr.response(msg);

			if (this.buyCopyTimes_response != null)
			{
				this.buyCopyTimes_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function buyCopyTimes must override!");
			}
		}

		void __buyCopyTimes_exception(int err)
		{
            if (this.buyCopyTimes_exception != null)
			{
                this.buyCopyTimes_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function buyCopyTimes must override!");
			}
		}

		void __quickFinishCopy_response(rpc.ByteArray buf)
		{
			// The request and reply types differ for this operation: the request is
			// CopyQuickFinishRequest, but the parse name here has to be "CopyQuickFinishResult" to
			// match the cast.
			msg.CopyQuickFinishResult msg = (msg.CopyQuickFinishResult)rpc.Protocol.parseFromArray("CopyQuickFinishResult", buf);
			rpc.ObjectMgr.response(msg);

			if (this.quickFinishCopy_response != null)
			{
				this.quickFinishCopy_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function quickFinishCopy must override!");
			}
		}

		void __quickFinishCopy_exception(int err)
		{
            if (this.quickFinishCopy_exception != null)
			{
                this.quickFinishCopy_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function quickFinishCopy must override!");
			}
		}

		void __clearCdTime_response(rpc.ByteArray buf)
		{
			msg.CopyInfo msg = (msg.CopyInfo)rpc.Protocol.parseFromArray("CopyInfo", buf);
			rpc.ObjectMgr.response(msg);

			if (this.clearCdTime_response != null)
			{
				this.clearCdTime_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function clearCdTime must override!");
			}
		}

		void __clearCdTime_exception(int err)
		{
            if (this.clearCdTime_exception != null)
			{
                this.clearCdTime_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function clearCdTime must override!");
			}
		}

		void __getFactionCopyInfo_response(rpc.ByteArray buf)
		{
			// Operations 4, 5 and 6 all parse "FactionCopyInfo" and reach separate fields.
			msg.FactionCopyInfo msg = (msg.FactionCopyInfo)rpc.Protocol.parseFromArray("FactionCopyInfo", buf);
			rpc.ObjectMgr.response(msg);

			if (this.getFactionCopyInfo_response != null)
			{
				this.getFactionCopyInfo_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function getFactionCopyInfo must override!");
			}
		}

		void __getFactionCopyInfo_exception(int err)
		{
            if (this.getFactionCopyInfo_exception != null)
			{
                this.getFactionCopyInfo_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function getFactionCopyInfo must override!");
			}
		}

		void __openFactionCopy_response(rpc.ByteArray buf)
		{
			msg.FactionCopyInfo msg = (msg.FactionCopyInfo)rpc.Protocol.parseFromArray("FactionCopyInfo", buf);
			rpc.ObjectMgr.response(msg);

			if (this.openFactionCopy_response != null)
			{
				this.openFactionCopy_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function openFactionCopy must override!");
			}
		}

		void __openFactionCopy_exception(int err)
		{
            if (this.openFactionCopy_exception != null)
			{
                this.openFactionCopy_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function openFactionCopy must override!");
			}
		}

		void __submitFactionShouliang_response(rpc.ByteArray buf)
		{
			// submitFactionShouliang sends no request message but receives a full
			// msg.FactionCopyInfo, the same type getFactionCopyInfo returns.
			msg.FactionCopyInfo msg = (msg.FactionCopyInfo)rpc.Protocol.parseFromArray("FactionCopyInfo", buf);
			rpc.ObjectMgr.response(msg);

			if (this.submitFactionShouliang_response != null)
			{
				this.submitFactionShouliang_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function submitFactionShouliang must override!");
			}
		}

		void __submitFactionShouliang_exception(int err)
		{
            if (this.submitFactionShouliang_exception != null)
			{
                this.submitFactionShouliang_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function submitFactionShouliang must override!");
			}
		}

		void __getFactionMonsterInfo_response(rpc.ByteArray buf)
		{
			// Operation 7 is the only one that parses "FactionCopyMonster".
			msg.FactionCopyMonster msg = (msg.FactionCopyMonster)rpc.Protocol.parseFromArray("FactionCopyMonster", buf);
			rpc.ObjectMgr.response(msg);

			if (this.getFactionMonsterInfo_response != null)
			{
				this.getFactionMonsterInfo_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function getFactionMonsterInfo must override!");
			}
		}

		void __getFactionMonsterInfo_exception(int err)
		{
            if (this.getFactionMonsterInfo_exception != null)
			{
                this.getFactionMonsterInfo_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function getFactionMonsterInfo must override!");
			}
		}

		void __getFayinTowerCopyInfo_response(rpc.ByteArray buf)
		{
			// Operation 8 is the only one that parses "FayinTowerCopyInfo".
			msg.FayinTowerCopyInfo msg = (msg.FayinTowerCopyInfo)rpc.Protocol.parseFromArray("FayinTowerCopyInfo", buf);
			rpc.ObjectMgr.response(msg);

			if (this.getFayinTowerCopyInfo_response != null)
			{
				this.getFayinTowerCopyInfo_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function getFayinTowerCopyInfo must override!");
			}
		}

		void __getFayinTowerCopyInfo_exception(int err)
		{
            if (this.getFayinTowerCopyInfo_exception != null)
			{
                this.getFayinTowerCopyInfo_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function getFayinTowerCopyInfo must override!");
			}
		}

		void __getAward_response(rpc.ByteArray buf)
		{
			msg.CopyInfo msg = (msg.CopyInfo)rpc.Protocol.parseFromArray("CopyInfo", buf);
			rpc.ObjectMgr.response(msg);

			if (this.getAward_response != null)
			{
				this.getAward_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function getAward must override!");
			}
		}

		void __getAward_exception(int err)
		{
            if (this.getAward_exception != null)
			{
                this.getAward_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function getAward must override!");
			}
		}

		void __getSingleTreasureList_response(rpc.ByteArray buf)
		{
			msg.SingleTreasureList msg = (msg.SingleTreasureList)rpc.Protocol.parseFromArray("SingleTreasureList", buf);
			rpc.ObjectMgr.response(msg);

			if (this.getSingleTreasureList_response != null)
			{
				this.getSingleTreasureList_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function getSingleTreasureList must override!");
			}
		}

		void __getSingleTreasureList_exception(int err)
		{
            if (this.getSingleTreasureList_exception != null)
			{
                this.getSingleTreasureList_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function getSingleTreasureList must override!");
			}
		}

		void __getSingleCopyBagState_response(rpc.ByteArray buf)
		{
			msg.SingleCopyBagState msg = (msg.SingleCopyBagState)rpc.Protocol.parseFromArray("SingleCopyBagState", buf);
			rpc.ObjectMgr.response(msg);

			if (this.getSingleCopyBagState_response != null)
			{
				this.getSingleCopyBagState_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function getSingleCopyBagState must override!");
			}
		}

		void __getSingleCopyBagState_exception(int err)
		{
            if (this.getSingleCopyBagState_exception != null)
			{
                this.getSingleCopyBagState_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function getSingleCopyBagState must override!");
			}
		}

		void __buySingleCopyBag_response(rpc.ByteArray buf)
		{
			// The reply for operation 12 is passed on as parsed, and its contents are not checked
			// here.
			msg.RetCode msg = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
			rpc.ObjectMgr.response(msg);

			if (this.buySingleCopyBag_response != null)
			{
				this.buySingleCopyBag_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function buySingleCopyBag must override!");
			}
		}

		void __buySingleCopyBag_exception(int err)
		{
            if (this.buySingleCopyBag_exception != null)
			{
                this.buySingleCopyBag_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function buySingleCopyBag must override!");
			}
		}

		void __getPkCopyInfo_response(rpc.ByteArray buf)
		{
			msg.PkCopyInfo msg = (msg.PkCopyInfo)rpc.Protocol.parseFromArray("PkCopyInfo", buf);
			rpc.ObjectMgr.response(msg);

			if (this.getPkCopyInfo_response != null)
			{
				this.getPkCopyInfo_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function getPkCopyInfo must override!");
			}
		}

		void __getPkCopyInfo_exception(int err)
		{
            if (this.getPkCopyInfo_exception != null)
			{
                this.getPkCopyInfo_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function getPkCopyInfo must override!");
			}
		}

		void __getPkRecordList_response(rpc.ByteArray buf)
		{
			msg.PkRecordList msg = (msg.PkRecordList)rpc.Protocol.parseFromArray("PkRecordList", buf);
			rpc.ObjectMgr.response(msg);

			if (this.getPkRecordList_response != null)
			{
				this.getPkRecordList_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function getPkRecordList must override!");
			}
		}

		void __getPkRecordList_exception(int err)
		{
            if (this.getPkRecordList_exception != null)
			{
                this.getPkRecordList_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function getPkRecordList must override!");
			}
		}

		void __getPkChallengeList_response(rpc.ByteArray buf)
		{
			msg.PkChallengeList msg = (msg.PkChallengeList)rpc.Protocol.parseFromArray("PkChallengeList", buf);
			rpc.ObjectMgr.response(msg);

			if (this.getPkChallengeList_response != null)
			{
				this.getPkChallengeList_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function getPkChallengeList must override!");
			}
		}

		void __getPkChallengeList_exception(int err)
		{
            if (this.getPkChallengeList_exception != null)
			{
                this.getPkChallengeList_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function getPkChallengeList must override!");
			}
		}

		void __refreshPkChallengeList_response(rpc.ByteArray buf)
		{
			// This uses the same "PkChallengeList" parse as getPkChallengeList but calls
			// refreshPkChallengeList_response, so the two results go to separate handlers.
			msg.PkChallengeList msg = (msg.PkChallengeList)rpc.Protocol.parseFromArray("PkChallengeList", buf);
			rpc.ObjectMgr.response(msg);

			if (this.refreshPkChallengeList_response != null)
			{
				this.refreshPkChallengeList_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function refreshPkChallengeList must override!");
			}
		}

		void __refreshPkChallengeList_exception(int err)
		{
            if (this.refreshPkChallengeList_exception != null)
			{
                this.refreshPkChallengeList_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function refreshPkChallengeList must override!");
			}
		}

		void __buyPkCopyTimes_response(rpc.ByteArray buf)
		{
			msg.PkCopyInfo msg = (msg.PkCopyInfo)rpc.Protocol.parseFromArray("PkCopyInfo", buf);
			rpc.ObjectMgr.response(msg);

			if (this.buyPkCopyTimes_response != null)
			{
				this.buyPkCopyTimes_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function buyPkCopyTimes must override!");
			}
		}

		void __buyPkCopyTimes_exception(int err)
		{
            if (this.buyPkCopyTimes_exception != null)
			{
                this.buyPkCopyTimes_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function buyPkCopyTimes must override!");
			}
		}

		void __challengePkCopy_response(rpc.ByteArray buf)
		{
			// This is the second "RetCode" parse, paired with index 18.
			msg.RetCode msg = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
			rpc.ObjectMgr.response(msg);

			if (this.challengePkCopy_response != null)
			{
				this.challengePkCopy_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function challengePkCopy must override!");
			}
		}

		void __challengePkCopy_exception(int err)
		{
            if (this.challengePkCopy_exception != null)
			{
                this.challengePkCopy_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function challengePkCopy must override!");
			}
		}

		void __getPkAward_response(rpc.ByteArray buf)
		{
			// Reply for index 19, the third operation parsed as "PkCopyInfo" after 13 and 17.
			msg.PkCopyInfo msg = (msg.PkCopyInfo)rpc.Protocol.parseFromArray("PkCopyInfo", buf);
			rpc.ObjectMgr.response(msg);

			if (this.getPkAward_response != null)
			{
				this.getPkAward_response(msg);
			}
			else
			{
				rpc.ObjectMgr.trace("function getPkAward must override!");
			}
		}

		/// <summary>
		/// Last exception dispatcher, registered at index 19. Like all twenty, it does no parsing
		/// and leaves err as received.
		/// </summary>
		void __getPkAward_exception(int err)
		{
            if (this.getPkAward_exception != null)
			{
                this.getPkAward_exception(err);
			}
			else
			{
				rpc.ObjectMgr.trace("function getPkAward must override!");
			}
		}

	}
}
