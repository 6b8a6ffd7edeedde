/*
 * Issues nine ride requests through the inherited RpcObject machinery and passes their replies on.
 * The constructor fills slots 0 to 8 with a pair of private callbacks per operation, and each
 * public *_async method hands its slot number, an optional request message and a time-out to
 * __async. Each private response callback turns a ByteArray into the reply type named by a string,
 * reports it to ObjectMgr.response, then calls the matching public delegate field. Each exception
 * callback forwards an int error code. When the delegate field is null at the moment the callback
 * runs, an ObjectMgr.trace line is written instead, so fields should be assigned before the call
 * is made.
 */
namespace idlrpc {
	using System;
	using rpc;

	/// <summary>
	/// Declares no storage of its own beyond the delegate fields. identity, netNumber, insert and
	/// __async all come from RpcObject.
	/// </summary>
	public class RPCC2URide : RpcObject {
		/// <summary>
		/// A public constant, so the name can be read without an instance. The constructor copies
		/// it into the inherited identity.
		/// </summary>
		public const string __identity = "C2URide";

		public RPCC2URide(){
			identity = __identity;
			// Both arguments are literals. The U2C classes in this document pass the same two
			// numbers in the reverse order.
			netNumber = NetInfo.NET_NUMBER_toStruct(1,23);
			// The slot number is the only link in this class between a call and its handlers:
			// getRideInfo_async passes 0, matching this entry. The middle OperInfo argument is
			// null for every slot here. The U2C classes put a RemoteHandler in that position and
			// leave the other two null.
			insert(0,new OperInfo(new ResponseHandler(__getRideInfo_response), null, new ExceptionHandler(__getRideInfo_exception)));
			insert(1,new OperInfo(new ResponseHandler(__breedRide_response), null, new ExceptionHandler(__breedRide_exception)));
			insert(2,new OperInfo(new ResponseHandler(__autoBreedRide_response), null, new ExceptionHandler(__autoBreedRide_exception)));
			insert(3,new OperInfo(new ResponseHandler(__changeShow_response), null, new ExceptionHandler(__changeShow_exception)));
			insert(4,new OperInfo(new ResponseHandler(__useRideStone_response), null, new ExceptionHandler(__useRideStone_exception)));
			insert(5,new OperInfo(new ResponseHandler(__changeState_response), null, new ExceptionHandler(__changeState_exception)));
			insert(6,new OperInfo(new ResponseHandler(__activateRideHuanHua_response), null, new ExceptionHandler(__activateRideHuanHua_exception)));
			insert(7,new OperInfo(new ResponseHandler(__upgradeStar_response), null, new ExceptionHandler(__upgradeStar_exception)));
			insert(8,new OperInfo(new ResponseHandler(__resolveProp_response), null, new ExceptionHandler(__resolveProp_exception)));
		}
		/// <summary>
		/// Only getRideInfo receives a RideInfo. The other eight all reply with RetCode, so a
		/// shared handler cannot tell which operation a RetCode came from by its type alone.
		/// </summary>
		public delegate void getRideInfo_responseHandler(msg.RideInfo msg); /// <param name="msg">msg:RideInfo</param>
		public delegate void breedRide_responseHandler(msg.RetCode msg); /// <param name="msg">msg:RetCode</param>
		public delegate void autoBreedRide_responseHandler(msg.RetCode msg); /// <param name="msg">msg:RetCode</param>
		public delegate void changeShow_responseHandler(msg.RetCode msg); /// <param name="msg">msg:RetCode</param>
		public delegate void useRideStone_responseHandler(msg.RetCode msg); /// <param name="msg">msg:RetCode</param>
		public delegate void changeState_responseHandler(msg.RetCode msg); /// <param name="msg">msg:RetCode</param>
		public delegate void activateRideHuanHua_responseHandler(msg.RetCode msg); /// <param name="msg">msg:RetCode</param>
		public delegate void upgradeStar_responseHandler(msg.RetCode msg); /// <param name="msg">msg:RetCode</param>
		public delegate void resolveProp_responseHandler(msg.RetCode msg); /// <param name="msg">msg:RetCode</param>
		/// <summary>
		/// Error callbacks get only the int code handed to the private exception method. No request
		/// data or parsed message comes with it.
		/// </summary>
		public delegate void getRideInfo_exceptionHandler(int error);
		public delegate void breedRide_exceptionHandler(int error);
		public delegate void autoBreedRide_exceptionHandler(int error);
		public delegate void changeShow_exceptionHandler(int error);
		public delegate void useRideStone_exceptionHandler(int error);
		public delegate void changeState_exceptionHandler(int error);
		public delegate void activateRideHuanHua_exceptionHandler(int error);
		public delegate void upgradeStar_exceptionHandler(int error);
		public delegate void resolveProp_exceptionHandler(int error);

		/// <param name="msg">msg:RideInfo</param>
		public getRideInfo_responseHandler getRideInfo_response;

		/// <param name="msg">msg:RetCode</param>
		public breedRide_responseHandler breedRide_response;

		/// <param name="msg">msg:RetCode</param>
		public autoBreedRide_responseHandler autoBreedRide_response;

		/// <param name="msg">msg:RetCode</param>
		public changeShow_responseHandler changeShow_response;

		/// <param name="msg">msg:RetCode</param>
		public useRideStone_responseHandler useRideStone_response;

		/// <param name="msg">msg:RetCode</param>
		public changeState_responseHandler changeState_response;

		/// <param name="msg">msg:RetCode</param>
		public activateRideHuanHua_responseHandler activateRideHuanHua_response;

		/// <param name="msg">msg:RetCode</param>
		public upgradeStar_responseHandler upgradeStar_response;

		/// <param name="msg">msg:RetCode</param>
		public resolveProp_responseHandler resolveProp_response;

		/// <summary>
		/// Like the response fields, these are public delegate fields. Assigning with = replaces
		/// any earlier handler, while += chains several, which are then invoked in the order added.
		/// </summary>
		public getRideInfo_exceptionHandler getRideInfo_exception;

		public breedRide_exceptionHandler breedRide_exception;

		public autoBreedRide_exceptionHandler autoBreedRide_exception;

		public changeShow_exceptionHandler changeShow_exception;

		public useRideStone_exceptionHandler useRideStone_exception;

		public changeState_exceptionHandler changeState_exception;

		public activateRideHuanHua_exceptionHandler activateRideHuanHua_exception;

		public upgradeStar_exceptionHandler upgradeStar_exception;

		public resolveProp_exceptionHandler resolveProp_exception;


		/// <summary>
		/// Sends no request body: null is the payload. time_out defaults to 10 and is passed on
		/// unchanged, as in every *_async method in these proxies.
		/// </summary>
		public void getRideInfo_async(int time_out = 10){
			__async(0, null, this, time_out);
		}
		/// <summary>
		/// Slot 1 must stay equal to the slot where the constructor registered the breedRide
		/// callbacks, or replies would reach another operation's handlers.
		/// </summary>
		public void breedRide_async(msg.Double msg, int time_out = 10){
			__async(1, msg, this, time_out);
		}
		public void autoBreedRide_async(msg.Double msg, int time_out = 10){
			__async(2, msg, this, time_out);
		}
		public void changeShow_async(msg.Int msg, int time_out = 10){
			__async(3, msg, this, time_out);
		}
		public void useRideStone_async(msg.Double msg, int time_out = 10){
			__async(4, msg, this, time_out);
		}
		public void changeState_async(msg.Int msg, int time_out = 10){
			__async(5, msg, this, time_out);
		}
		public void activateRideHuanHua_async(msg.Int msg, int time_out = 10){
			__async(6, msg, this, time_out);
		}
		public void upgradeStar_async(msg.Int msg, int time_out = 10){
			__async(7, msg, this, time_out);
		}
		/// <summary>
		/// resolveProp is the only call here with a ResolveItem request. Four others send Int,
		/// three send Double, and getRideInfo sends nothing.
		/// </summary>
		public void resolveProp_async(msg.ResolveItem msg, int time_out = 10){
			__async(8, msg, this, time_out);
		}
		/// <summary>
		/// Order matters: ObjectMgr.response sees the parsed reply before the user delegate, and it
		/// runs even when getRideInfo_response is null. The explicit cast throws
		/// InvalidCastException if parseFromArray returns an object that is not a RideInfo.
		/// </summary>
		private void __getRideInfo_response(ByteArray buf){
			msg.RideInfo data = (msg.RideInfo)Protocol.parseFromArray("RideInfo", buf);
			ObjectMgr.response(data);

			// The early return skips the trace. Reaching the trace means no delegate was assigned
			// when the reply was handled.
			if(getRideInfo_response != null){
				getRideInfo_response(data);
				return;
			}

			ObjectMgr.trace("function getRideInfo must override!");
		}
		/// <summary>
		/// Unlike the response path, nothing goes to ObjectMgr.response here. The error code
		/// reaches only the delegate or, failing that, the trace.
		/// </summary>
		private void __getRideInfo_exception(int err){
			if(getRideInfo_exception != null){
				getRideInfo_exception(err);
				return;
			}

			// The trace text is the same as on the response path, so the log line alone does not
			// show whether a reply or an error went unhandled.
			ObjectMgr.trace("function getRideInfo must override!");
		}
		/// <summary>
		/// Same steps as __getRideInfo_response, differing only in the RetCode type and the
		/// delegate field. The remaining seven pairs repeat this with their own fields.
		/// </summary>
		private void __breedRide_response(ByteArray buf){
			msg.RetCode data = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(data);

			if(breedRide_response != null){
				breedRide_response(data);
				return;
			}

			ObjectMgr.trace("function breedRide must override!");
		}
		private void __breedRide_exception(int err){
			if(breedRide_exception != null){
				breedRide_exception(err);
				return;
			}

			ObjectMgr.trace("function breedRide must override!");
		}
		private void __autoBreedRide_response(ByteArray buf){
			msg.RetCode data = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(data);

			if(autoBreedRide_response != null){
				autoBreedRide_response(data);
				return;
			}

			ObjectMgr.trace("function autoBreedRide must override!");
		}
		private void __autoBreedRide_exception(int err){
			if(autoBreedRide_exception != null){
				autoBreedRide_exception(err);
				return;
			}

			ObjectMgr.trace("function autoBreedRide must override!");
		}
		private void __changeShow_response(ByteArray buf){
			msg.RetCode data = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(data);

			if(changeShow_response != null){
				changeShow_response(data);
				return;
			}

			ObjectMgr.trace("function changeShow must override!");
		}
		private void __changeShow_exception(int err){
			if(changeShow_exception != null){
				changeShow_exception(err);
				return;
			}

			ObjectMgr.trace("function changeShow must override!");
		}
		private void __useRideStone_response(ByteArray buf){
			msg.RetCode data = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(data);

			if(useRideStone_response != null){
				useRideStone_response(data);
				return;
			}

			ObjectMgr.trace("function useRideStone must override!");
		}
		private void __useRideStone_exception(int err){
			if(useRideStone_exception != null){
				useRideStone_exception(err);
				return;
			}

			ObjectMgr.trace("function useRideStone must override!");
		}
		private void __changeState_response(ByteArray buf){
			msg.RetCode data = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(data);

			if(changeState_response != null){
				changeState_response(data);
				return;
			}

			ObjectMgr.trace("function changeState must override!");
		}
		private void __changeState_exception(int err){
			if(changeState_exception != null){
				changeState_exception(err);
				return;
			}

			ObjectMgr.trace("function changeState must override!");
		}
		private void __activateRideHuanHua_response(ByteArray buf){
			msg.RetCode data = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(data);

			if(activateRideHuanHua_response != null){
				activateRideHuanHua_response(data);
				return;
			}

			ObjectMgr.trace("function activateRideHuanHua must override!");
		}
		private void __activateRideHuanHua_exception(int err){
			if(activateRideHuanHua_exception != null){
				activateRideHuanHua_exception(err);
				return;
			}

			ObjectMgr.trace("function activateRideHuanHua must override!");
		}
		private void __upgradeStar_response(ByteArray buf){
			msg.RetCode data = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(data);

			if(upgradeStar_response != null){
				upgradeStar_response(data);
				return;
			}

			ObjectMgr.trace("function upgradeStar must override!");
		}
		private void __upgradeStar_exception(int err){
			if(upgradeStar_exception != null){
				upgradeStar_exception(err);
				return;
			}

			ObjectMgr.trace("function upgradeStar must override!");
		}
		/// <summary>
		/// The reply is RetCode even though the request was a ResolveItem. The string passed to
		/// parseFromArray must name the same type as the cast.
		/// </summary>
		private void __resolveProp_response(ByteArray buf){
			msg.RetCode data = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(data);

			if(resolveProp_response != null){
				resolveProp_response(data);
				return;
			}

			ObjectMgr.trace("function resolveProp must override!");
		}
		private void __resolveProp_exception(int err){
			if(resolveProp_exception != null){
				resolveProp_exception(err);
				return;
			}

			ObjectMgr.trace("function resolveProp must override!");
		}
	}
}
