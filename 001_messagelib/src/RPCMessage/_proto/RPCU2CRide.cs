/*
 * Defines four RpcObject stubs: two, RPCU2CRide and RPCU2CNewRide, receive pushed messages, and
 * two, RPCC2UNewRide and RPCC2UGangGas, send requests and route their replies. Each constructor
 * sets identity and netNumber, then registers one OperInfo per operation index with insert.
 * Incoming buffers are decoded with Protocol.parseFromArray under a type-name string, cast to the
 * matching msg type, and passed to a public delegate field; if that field is unassigned,
 * ObjectMgr.trace logs a line instead. Request methods call __async with the operation's index, a
 * payload or null, this object and a timeout. Each reply is parsed, handed to ObjectMgr.response
 * and then to the _response delegate, while an error code goes to the _exception delegate. Callers
 * must assign the delegates before traffic arrives.
 */
using rpc;

namespace idlrpc
{
	/// <summary>
	/// Receiver for five operations at indices 0 to 4. Each OperInfo fills only its middle slot
	/// with a RemoteHandler and leaves the response and exception slots null.
	/// </summary>
	public class RPCU2CRide : RpcObject
	{
		/// <summary>
		/// Copied into the inherited identity field by the constructor. RPCU2CNewRide uses a
		/// different string but the same netNumber pair.
		/// </summary>
		public const string __identity = "U2CRide";

		public RPCU2CRide()
		{
			identity = __identity;
			// Built from the pair (23, 1). The C2U classes in this file pass the same two values
			// in the opposite order, so keep the order tied to the direction when copying a class.
			netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

			// The index given to insert decides which handler an incoming operation reaches, not
			// the method name. Reordering these lines reroutes messages: here index 1 goes to
			// __updateRideShow, while in RPCU2CNewRide index 1 goes to __updateRide.
			insert(0, new OperInfo(null, new RemoteHandler(__openRide), null));
			insert(1, new OperInfo(null, new RemoteHandler(__updateRideShow), null));
			insert(2, new OperInfo(null, new RemoteHandler(__updateRideStone), null));
			insert(3, new OperInfo(null, new RemoteHandler(__updateRide), null));
			insert(4, new OperInfo(null, new RemoteHandler(__updateRideState), null));
		}

		public delegate void openRideHandler(Context cont, msg.RideInfo msg);
		/// <summary>
		/// Public delegate field to be set by the consumer. Assigning with = replaces an earlier
		/// handler, while += chains several, and each one receives the same context and parsed
		/// message.
		/// </summary>
		public openRideHandler openRide;
		private int __openRide(Context cont, ByteArray buf)
		{
			msg.RideInfo msg;
			// The type-name string selects how the buffer is decoded and must agree with the cast
			// that follows. If parseFromArray returns an object of another type, the explicit cast
			// throws InvalidCastException.
			msg = (msg.RideInfo)Protocol.parseFromArray ("RideInfo", buf);
			
			// With no handler assigned, the message is still parsed but then dropped, leaving only
			// a trace line.
			if (openRide != null)
				openRide(cont, msg);
			else
				ObjectMgr.trace("function openRide must override!");
			
			// Returns 0 on both paths, so the result never shows whether a handler ran.
			return 0;
		}


		/// <summary>
		/// In this class updateRideShow carries msg.Int at index 1. The same-named operation in
		/// RPCU2CNewRide carries msg.RideShow at index 3, so a handler written for one class does
		/// not fit the other.
		/// </summary>
		public delegate void updateRideShowHandler(Context cont, msg.Int msg);
		public updateRideShowHandler updateRideShow;
		private int __updateRideShow(Context cont, ByteArray buf)
		{
			msg.Int msg;
			msg = (msg.Int)Protocol.parseFromArray ("Int", buf);
			
			if (updateRideShow != null)
				updateRideShow(cont, msg);
			else
				ObjectMgr.trace("function updateRideShow must override!");
			
			return 0;
		}


		/// <summary>
		/// Carries msg.Items here, whereas RPCU2CNewRide's updateRideStone carries
		/// msg.RideStoneList.
		/// </summary>
		public delegate void updateRideStoneHandler(Context cont, msg.Items msg);
		public updateRideStoneHandler updateRideStone;
		private int __updateRideStone(Context cont, ByteArray buf)
		{
			msg.Items msg;
			msg = (msg.Items)Protocol.parseFromArray ("Items", buf);
			
			if (updateRideStone != null)
				updateRideStone(cont, msg);
			else
				ObjectMgr.trace("function updateRideStone must override!");
			
			return 0;
		}


		public delegate void updateRideHandler(Context cont, msg.Ride msg);
		public updateRideHandler updateRide;
		/// <summary>
		/// Index 3 in this class, but index 1 in RPCU2CNewRide.
		/// </summary>
		private int __updateRide(Context cont, ByteArray buf)
		{
			msg.Ride msg;
			msg = (msg.Ride)Protocol.parseFromArray ("Ride", buf);
			
			if (updateRide != null)
				updateRide(cont, msg);
			else
				ObjectMgr.trace("function updateRide must override!");
			
			return 0;
		}


		public delegate void updateRideStateHandler(Context cont, msg.Int msg);
		public updateRideStateHandler updateRideState;
		private int __updateRideState(Context cont, ByteArray buf)
		{
			msg.Int msg;
			// Decoded under the same "Int" name as updateRideShow. Only the registered index, 4
			// versus 1, separates the two operations.
			msg = (msg.Int)Protocol.parseFromArray ("Int", buf);
			
			if (updateRideState != null)
				updateRideState(cont, msg);
			else
				ObjectMgr.trace("function updateRideState must override!");
			
			return 0;
		}
	}

	/// <summary>
	/// Request side with twelve operations at indices 0 to 11. Each OperInfo fills the response and
	/// exception slots and leaves the remote-handler slot null.
	/// </summary>
	public class RPCC2UNewRide : RpcObject
	{
		public const string __identity = "C2UNewRide";

		public RPCC2UNewRide()
		{
			identity = __identity;
			// Uses the reverse of the U2C pair, (1, 23).
			netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

			// The constant each _async method passes to __async equals the insert index of that
			// operation's handlers here; for example, getRideInfo_async uses 0. Adding or moving
			// an operation means changing both places together.
			insert(0, new OperInfo(new ResponseHandler(__getRideInfo_response), null, new ExceptionHandler(__getRideInfo_exception)));
			insert(1, new OperInfo(new ResponseHandler(__breedRide_response), null, new ExceptionHandler(__breedRide_exception)));
			insert(2, new OperInfo(new ResponseHandler(__autoBreedRide_response), null, new ExceptionHandler(__autoBreedRide_exception)));
			insert(3, new OperInfo(new ResponseHandler(__useRideStone_response), null, new ExceptionHandler(__useRideStone_exception)));
			insert(4, new OperInfo(new ResponseHandler(__changeShow_response), null, new ExceptionHandler(__changeShow_exception)));
			insert(5, new OperInfo(new ResponseHandler(__changeState_response), null, new ExceptionHandler(__changeState_exception)));
			insert(6, new OperInfo(new ResponseHandler(__getFashionInfo_response), null, new ExceptionHandler(__getFashionInfo_exception)));
			insert(7, new OperInfo(new ResponseHandler(__activeFashion_response), null, new ExceptionHandler(__activeFashion_exception)));
			insert(8, new OperInfo(new ResponseHandler(__upgradeFashion_response), null, new ExceptionHandler(__upgradeFashion_exception)));
			insert(9, new OperInfo(new ResponseHandler(__autoUpgradeFashion_response), null, new ExceptionHandler(__autoUpgradeFashion_exception)));
			insert(10, new OperInfo(new ResponseHandler(__addStar_response), null, new ExceptionHandler(__addStar_exception)));
			insert(11, new OperInfo(new ResponseHandler(__resolve_response), null, new ExceptionHandler(__resolve_exception)));
		}

		/// <summary>
		/// Sends no payload (null). time_out defaults to 10 and is passed to __async unchanged.
		/// </summary>
		public void getRideInfo_async(int time_out = 10)
		{
			__async(0, null, this, time_out);
		}

		public delegate void getRideInfo_responseHandler(msg.RideInfo msg);
		public getRideInfo_responseHandler getRideInfo_response;
		/// <summary>
		/// Parses the reply as RideInfo and passes it to ObjectMgr.response before the user
		/// delegate. That call therefore happens even when getRideInfo_response is unassigned.
		/// </summary>
		private void __getRideInfo_response(ByteArray buf)
		{
			msg.RideInfo msg;
			msg = (msg.RideInfo)Protocol.parseFromArray ("RideInfo", buf);
			ObjectMgr.response(msg);
			
			if (getRideInfo_response != null)
				getRideInfo_response(msg);
			else
				ObjectMgr.trace("function getRideInfo must override!");
		}
		public delegate void getRideInfo_exceptionHandler(int error);
		public getRideInfo_exceptionHandler getRideInfo_exception;
		/// <summary>
		/// The error arrives as a bare int with no parsing. The trace text matches the one logged
		/// for a missing response handler, so the log does not show which of the two delegates was
		/// missing.
		/// </summary>
		private void __getRideInfo_exception(int err)
		{
			if (getRideInfo_exception != null)
				getRideInfo_exception(err);
			else
				ObjectMgr.trace("function getRideInfo must override!");
		}


		/// <summary>
		/// Takes no payload, yet the reply is decoded as RetCode.
		/// </summary>
		public void breedRide_async(int time_out = 10)
		{
			__async(1, null, this, time_out);
		}

		public delegate void breedRide_responseHandler(msg.RetCode msg);
		public breedRide_responseHandler breedRide_response;
		private void __breedRide_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (breedRide_response != null)
				breedRide_response(msg);
			else
				ObjectMgr.trace("function breedRide must override!");
		}
		public delegate void breedRide_exceptionHandler(int error);
		public breedRide_exceptionHandler breedRide_exception;
		private void __breedRide_exception(int err)
		{
			if (breedRide_exception != null)
				breedRide_exception(err);
			else
				ObjectMgr.trace("function breedRide must override!");
		}


		public void autoBreedRide_async(int time_out = 10)
		{
			__async(2, null, this, time_out);
		}

		/// <summary>
		/// Unlike breedRide, this reply is decoded as RideExp, so its delegate type differs from
		/// breedRide_responseHandler.
		/// </summary>
		public delegate void autoBreedRide_responseHandler(msg.RideExp msg);
		public autoBreedRide_responseHandler autoBreedRide_response;
		private void __autoBreedRide_response(ByteArray buf)
		{
			msg.RideExp msg;
			msg = (msg.RideExp)Protocol.parseFromArray ("RideExp", buf);
			ObjectMgr.response(msg);
			
			if (autoBreedRide_response != null)
				autoBreedRide_response(msg);
			else
				ObjectMgr.trace("function autoBreedRide must override!");
		}
		public delegate void autoBreedRide_exceptionHandler(int error);
		public autoBreedRide_exceptionHandler autoBreedRide_exception;
		private void __autoBreedRide_exception(int err)
		{
			if (autoBreedRide_exception != null)
				autoBreedRide_exception(err);
			else
				ObjectMgr.trace("function autoBreedRide must override!");
		}


		/// <summary>
		/// The first operation in this class that carries a payload. The RideStone object goes to
		/// __async as it is.
		/// </summary>
		public void useRideStone_async(msg.RideStone msg, int time_out = 10)
		{
			__async(3, msg, this, time_out);
		}

		public delegate void useRideStone_responseHandler(msg.RetCode msg);
		public useRideStone_responseHandler useRideStone_response;
		private void __useRideStone_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (useRideStone_response != null)
				useRideStone_response(msg);
			else
				ObjectMgr.trace("function useRideStone must override!");
		}
		public delegate void useRideStone_exceptionHandler(int error);
		public useRideStone_exceptionHandler useRideStone_exception;
		private void __useRideStone_exception(int err)
		{
			if (useRideStone_exception != null)
				useRideStone_exception(err);
			else
				ObjectMgr.trace("function useRideStone must override!");
		}


		/// <summary>
		/// Sends a RideShow, the same message type that RPCU2CNewRide's updateRideShow decodes.
		/// </summary>
		public void changeShow_async(msg.RideShow msg, int time_out = 10)
		{
			__async(4, msg, this, time_out);
		}

		public delegate void changeShow_responseHandler(msg.RetCode msg);
		public changeShow_responseHandler changeShow_response;
		private void __changeShow_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (changeShow_response != null)
				changeShow_response(msg);
			else
				ObjectMgr.trace("function changeShow must override!");
		}
		public delegate void changeShow_exceptionHandler(int error);
		public changeShow_exceptionHandler changeShow_exception;
		private void __changeShow_exception(int err)
		{
			if (changeShow_exception != null)
				changeShow_exception(err);
			else
				ObjectMgr.trace("function changeShow must override!");
		}


		/// <summary>
		/// Sends a RideState, the type RPCU2CNewRide's updateRideState decodes.
		/// </summary>
		public void changeState_async(msg.RideState msg, int time_out = 10)
		{
			__async(5, msg, this, time_out);
		}

		public delegate void changeState_responseHandler(msg.RetCode msg);
		public changeState_responseHandler changeState_response;
		private void __changeState_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (changeState_response != null)
				changeState_response(msg);
			else
				ObjectMgr.trace("function changeState must override!");
		}
		public delegate void changeState_exceptionHandler(int error);
		public changeState_exceptionHandler changeState_exception;
		private void __changeState_exception(int err)
		{
			if (changeState_exception != null)
				changeState_exception(err);
			else
				ObjectMgr.trace("function changeState must override!");
		}


		/// <summary>
		/// Sends no payload; the reply is decoded as RideFashionInfo instead of RetCode.
		/// </summary>
		public void getFashionInfo_async(int time_out = 10)
		{
			__async(6, null, this, time_out);
		}

		public delegate void getFashionInfo_responseHandler(msg.RideFashionInfo msg);
		public getFashionInfo_responseHandler getFashionInfo_response;
		private void __getFashionInfo_response(ByteArray buf)
		{
			msg.RideFashionInfo msg;
			msg = (msg.RideFashionInfo)Protocol.parseFromArray ("RideFashionInfo", buf);
			ObjectMgr.response(msg);
			
			if (getFashionInfo_response != null)
				getFashionInfo_response(msg);
			else
				ObjectMgr.trace("function getFashionInfo must override!");
		}
		public delegate void getFashionInfo_exceptionHandler(int error);
		public getFashionInfo_exceptionHandler getFashionInfo_exception;
		private void __getFashionInfo_exception(int err)
		{
			if (getFashionInfo_exception != null)
				getFashionInfo_exception(err);
			else
				ObjectMgr.trace("function getFashionInfo must override!");
		}


		/// <summary>
		/// activeFashion, upgradeFashion, autoUpgradeFashion and addStar all take msg.Int. The
		/// compiler cannot tell their arguments apart, and only the method called selects index 7,
		/// 8, 9 or 10.
		/// </summary>
		public void activeFashion_async(msg.Int msg, int time_out = 10)
		{
			__async(7, msg, this, time_out);
		}

		public delegate void activeFashion_responseHandler(msg.RetCode msg);
		public activeFashion_responseHandler activeFashion_response;
		private void __activeFashion_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (activeFashion_response != null)
				activeFashion_response(msg);
			else
				ObjectMgr.trace("function activeFashion must override!");
		}
		public delegate void activeFashion_exceptionHandler(int error);
		public activeFashion_exceptionHandler activeFashion_exception;
		private void __activeFashion_exception(int err)
		{
			if (activeFashion_exception != null)
				activeFashion_exception(err);
			else
				ObjectMgr.trace("function activeFashion must override!");
		}


		public void upgradeFashion_async(msg.Int msg, int time_out = 10)
		{
			__async(8, msg, this, time_out);
		}

		public delegate void upgradeFashion_responseHandler(msg.RetCode msg);
		public upgradeFashion_responseHandler upgradeFashion_response;
		private void __upgradeFashion_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (upgradeFashion_response != null)
				upgradeFashion_response(msg);
			else
				ObjectMgr.trace("function upgradeFashion must override!");
		}
		public delegate void upgradeFashion_exceptionHandler(int error);
		public upgradeFashion_exceptionHandler upgradeFashion_exception;
		private void __upgradeFashion_exception(int err)
		{
			if (upgradeFashion_exception != null)
				upgradeFashion_exception(err);
			else
				ObjectMgr.trace("function upgradeFashion must override!");
		}


		public void autoUpgradeFashion_async(msg.Int msg, int time_out = 10)
		{
			__async(9, msg, this, time_out);
		}

		public delegate void autoUpgradeFashion_responseHandler(msg.RetCode msg);
		public autoUpgradeFashion_responseHandler autoUpgradeFashion_response;
		private void __autoUpgradeFashion_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (autoUpgradeFashion_response != null)
				autoUpgradeFashion_response(msg);
			else
				ObjectMgr.trace("function autoUpgradeFashion must override!");
		}
		public delegate void autoUpgradeFashion_exceptionHandler(int error);
		public autoUpgradeFashion_exceptionHandler autoUpgradeFashion_exception;
		private void __autoUpgradeFashion_exception(int err)
		{
			if (autoUpgradeFashion_exception != null)
				autoUpgradeFashion_exception(err);
			else
				ObjectMgr.trace("function autoUpgradeFashion must override!");
		}


		public void addStar_async(msg.Int msg, int time_out = 10)
		{
			__async(10, msg, this, time_out);
		}

		public delegate void addStar_responseHandler(msg.RetCode msg);
		public addStar_responseHandler addStar_response;
		private void __addStar_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (addStar_response != null)
				addStar_response(msg);
			else
				ObjectMgr.trace("function addStar must override!");
		}
		public delegate void addStar_exceptionHandler(int error);
		public addStar_exceptionHandler addStar_exception;
		private void __addStar_exception(int err)
		{
			if (addStar_exception != null)
				addStar_exception(err);
			else
				ObjectMgr.trace("function addStar must override!");
		}


		/// <summary>
		/// Highest index in this class, 11, matching the last insert in the constructor.
		/// </summary>
		public void resolve_async(msg.ResolveItem msg, int time_out = 10)
		{
			__async(11, msg, this, time_out);
		}

		public delegate void resolve_responseHandler(msg.RetCode msg);
		public resolve_responseHandler resolve_response;
		private void __resolve_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (resolve_response != null)
				resolve_response(msg);
			else
				ObjectMgr.trace("function resolve must override!");
		}
		public delegate void resolve_exceptionHandler(int error);
		public resolve_exceptionHandler resolve_exception;
		private void __resolve_exception(int err)
		{
			if (resolve_exception != null)
				resolve_exception(err);
			else
				ObjectMgr.trace("function resolve must override!");
		}
	}

	/// <summary>
	/// Receiver for eight operations at indices 0 to 7. It has the same netNumber pair as
	/// RPCU2CRide but its own identity, and it orders and types several same-named operations
	/// differently.
	/// </summary>
	public class RPCU2CNewRide : RpcObject
	{
		public const string __identity = "U2CNewRide";

		public RPCU2CNewRide()
		{
			identity = __identity;
			// Same (23, 1) order as RPCU2CRide.
			netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

			// The order differs from RPCU2CRide: updateRide sits at 1 and updateRideShow at 3.
			// Handlers must be assigned on the class whose indices the sender uses.
			insert(0, new OperInfo(null, new RemoteHandler(__openRide), null));
			insert(1, new OperInfo(null, new RemoteHandler(__updateRide), null));
			insert(2, new OperInfo(null, new RemoteHandler(__updateRideStone), null));
			insert(3, new OperInfo(null, new RemoteHandler(__updateRideShow), null));
			insert(4, new OperInfo(null, new RemoteHandler(__updateRideState), null));
			insert(5, new OperInfo(null, new RemoteHandler(__updateRideFight), null));
			insert(6, new OperInfo(null, new RemoteHandler(__updateActiveFashion), null));
			insert(7, new OperInfo(null, new RemoteHandler(__updateFashion), null));
		}

		public delegate void openRideHandler(Context cont, msg.RideInfo msg);
		public openRideHandler openRide;
		private int __openRide(Context cont, ByteArray buf)
		{
			msg.RideInfo msg;
			msg = (msg.RideInfo)Protocol.parseFromArray ("RideInfo", buf);
			
			if (openRide != null)
				openRide(cont, msg);
			else
				ObjectMgr.trace("function openRide must override!");
			
			return 0;
		}


		public delegate void updateRideHandler(Context cont, msg.Ride msg);
		public updateRideHandler updateRide;
		private int __updateRide(Context cont, ByteArray buf)
		{
			msg.Ride msg;
			msg = (msg.Ride)Protocol.parseFromArray ("Ride", buf);
			
			if (updateRide != null)
				updateRide(cont, msg);
			else
				ObjectMgr.trace("function updateRide must override!");
			
			return 0;
		}


		public delegate void updateRideStoneHandler(Context cont, msg.RideStoneList msg);
		public updateRideStoneHandler updateRideStone;
		/// <summary>
		/// Decodes RideStoneList, where RPCU2CRide's operation of the same name decodes Items.
		/// </summary>
		private int __updateRideStone(Context cont, ByteArray buf)
		{
			msg.RideStoneList msg;
			msg = (msg.RideStoneList)Protocol.parseFromArray ("RideStoneList", buf);
			
			if (updateRideStone != null)
				updateRideStone(cont, msg);
			else
				ObjectMgr.trace("function updateRideStone must override!");
			
			return 0;
		}


		public delegate void updateRideShowHandler(Context cont, msg.RideShow msg);
		public updateRideShowHandler updateRideShow;
		private int __updateRideShow(Context cont, ByteArray buf)
		{
			msg.RideShow msg;
			msg = (msg.RideShow)Protocol.parseFromArray ("RideShow", buf);
			
			if (updateRideShow != null)
				updateRideShow(cont, msg);
			else
				ObjectMgr.trace("function updateRideShow must override!");
			
			return 0;
		}


		public delegate void updateRideStateHandler(Context cont, msg.RideState msg);
		public updateRideStateHandler updateRideState;
		private int __updateRideState(Context cont, ByteArray buf)
		{
			msg.RideState msg;
			msg = (msg.RideState)Protocol.parseFromArray ("RideState", buf);
			
			if (updateRideState != null)
				updateRideState(cont, msg);
			else
				ObjectMgr.trace("function updateRideState must override!");
			
			return 0;
		}


		public delegate void updateRideFightHandler(Context cont, msg.Int msg);
		public updateRideFightHandler updateRideFight;
		/// <summary>
		/// Decoded under "Int", which no other operation in this class uses.
		/// </summary>
		private int __updateRideFight(Context cont, ByteArray buf)
		{
			msg.Int msg;
			msg = (msg.Int)Protocol.parseFromArray ("Int", buf);
			
			if (updateRideFight != null)
				updateRideFight(cont, msg);
			else
				ObjectMgr.trace("function updateRideFight must override!");
			
			return 0;
		}


		public delegate void updateActiveFashionHandler(Context cont, msg.RideFashion msg);
		public updateActiveFashionHandler updateActiveFashion;
		/// <summary>
		/// Both updateActiveFashion and updateFashion decode RideFashion. Only indices 6 and 7 tell
		/// them apart, so swapping those inserts would silently swap the callbacks.
		/// </summary>
		private int __updateActiveFashion(Context cont, ByteArray buf)
		{
			msg.RideFashion msg;
			msg = (msg.RideFashion)Protocol.parseFromArray ("RideFashion", buf);
			
			if (updateActiveFashion != null)
				updateActiveFashion(cont, msg);
			else
				ObjectMgr.trace("function updateActiveFashion must override!");
			
			return 0;
		}


		public delegate void updateFashionHandler(Context cont, msg.RideFashion msg);
		public updateFashionHandler updateFashion;
		private int __updateFashion(Context cont, ByteArray buf)
		{
			msg.RideFashion msg;
			msg = (msg.RideFashion)Protocol.parseFromArray ("RideFashion", buf);
			
			if (updateFashion != null)
				updateFashion(cont, msg);
			else
				ObjectMgr.trace("function updateFashion must override!");
			
			return 0;
		}
	}

	/// <summary>
	/// Request side with five operations at indices 0 to 4, built the same way as RPCC2UNewRide.
	/// </summary>
	public class RPCC2UGangGas : RpcObject
	{
		public const string __identity = "C2UGangGas";

		public RPCC2UGangGas()
		{
			identity = __identity;
			// Same (1, 23) order as RPCC2UNewRide, paired with its own identity string.
			netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

			insert(0, new OperInfo(new ResponseHandler(__getGangGasInfo_response), null, new ExceptionHandler(__getGangGasInfo_exception)));
			insert(1, new OperInfo(new ResponseHandler(__upgradeGangGas_response), null, new ExceptionHandler(__upgradeGangGas_exception)));
			insert(2, new OperInfo(new ResponseHandler(__changGangGasShowState_response), null, new ExceptionHandler(__changGangGasShowState_exception)));
			insert(3, new OperInfo(new ResponseHandler(__changGangGasShowShape_response), null, new ExceptionHandler(__changGangGasShowShape_exception)));
			insert(4, new OperInfo(new ResponseHandler(__activeGangGasShape_response), null, new ExceptionHandler(__activeGangGasShape_exception)));
		}

		public void getGangGasInfo_async(int time_out = 10)
		{
			__async(0, null, this, time_out);
		}

		public delegate void getGangGasInfo_responseHandler(msg.GangGasInfo msg);
		public getGangGasInfo_responseHandler getGangGasInfo_response;
		private void __getGangGasInfo_response(ByteArray buf)
		{
			msg.GangGasInfo msg;
			msg = (msg.GangGasInfo)Protocol.parseFromArray ("GangGasInfo", buf);
			ObjectMgr.response(msg);
			
			if (getGangGasInfo_response != null)
				getGangGasInfo_response(msg);
			else
				ObjectMgr.trace("function getGangGasInfo must override!");
		}
		public delegate void getGangGasInfo_exceptionHandler(int error);
		public getGangGasInfo_exceptionHandler getGangGasInfo_exception;
		private void __getGangGasInfo_exception(int err)
		{
			if (getGangGasInfo_exception != null)
				getGangGasInfo_exception(err);
			else
				ObjectMgr.trace("function getGangGasInfo must override!");
		}


		/// <summary>
		/// Sends no payload; the reply is a RetCode.
		/// </summary>
		public void upgradeGangGas_async(int time_out = 10)
		{
			__async(1, null, this, time_out);
		}

		public delegate void upgradeGangGas_responseHandler(msg.RetCode msg);
		public upgradeGangGas_responseHandler upgradeGangGas_response;
		private void __upgradeGangGas_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (upgradeGangGas_response != null)
				upgradeGangGas_response(msg);
			else
				ObjectMgr.trace("function upgradeGangGas must override!");
		}
		public delegate void upgradeGangGas_exceptionHandler(int error);
		public upgradeGangGas_exceptionHandler upgradeGangGas_exception;
		private void __upgradeGangGas_exception(int err)
		{
			if (upgradeGangGas_exception != null)
				upgradeGangGas_exception(err);
			else
				ObjectMgr.trace("function upgradeGangGas must override!");
		}


		/// <summary>
		/// Index 2 sends null, unlike index 3 and index 4, which take a GangGasShape.
		/// </summary>
		public void changGangGasShowState_async(int time_out = 10)
		{
			__async(2, null, this, time_out);
		}

		public delegate void changGangGasShowState_responseHandler(msg.RetCode msg);
		public changGangGasShowState_responseHandler changGangGasShowState_response;
		private void __changGangGasShowState_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (changGangGasShowState_response != null)
				changGangGasShowState_response(msg);
			else
				ObjectMgr.trace("function changGangGasShowState must override!");
		}
		public delegate void changGangGasShowState_exceptionHandler(int error);
		public changGangGasShowState_exceptionHandler changGangGasShowState_exception;
		private void __changGangGasShowState_exception(int err)
		{
			if (changGangGasShowState_exception != null)
				changGangGasShowState_exception(err);
			else
				ObjectMgr.trace("function changGangGasShowState must override!");
		}


		/// <summary>
		/// changGangGasShowShape and activeGangGasShape both take msg.GangGasShape. Only the method
		/// chosen, at index 3 or 4, selects the operation.
		/// </summary>
		public void changGangGasShowShape_async(msg.GangGasShape msg, int time_out = 10)
		{
			__async(3, msg, this, time_out);
		}

		public delegate void changGangGasShowShape_responseHandler(msg.RetCode msg);
		public changGangGasShowShape_responseHandler changGangGasShowShape_response;
		private void __changGangGasShowShape_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (changGangGasShowShape_response != null)
				changGangGasShowShape_response(msg);
			else
				ObjectMgr.trace("function changGangGasShowShape must override!");
		}
		public delegate void changGangGasShowShape_exceptionHandler(int error);
		public changGangGasShowShape_exceptionHandler changGangGasShowShape_exception;
		private void __changGangGasShowShape_exception(int err)
		{
			if (changGangGasShowShape_exception != null)
				changGangGasShowShape_exception(err);
			else
				ObjectMgr.trace("function changGangGasShowShape must override!");
		}


		public void activeGangGasShape_async(msg.GangGasShape msg, int time_out = 10)
		{
			__async(4, msg, this, time_out);
		}

		public delegate void activeGangGasShape_responseHandler(msg.RetCode msg);
		public activeGangGasShape_responseHandler activeGangGasShape_response;
		/// <summary>
		/// Follows the same order as every reply handler here: parse as RetCode, call
		/// ObjectMgr.response, then the delegate or a trace line.
		/// </summary>
		private void __activeGangGasShape_response(ByteArray buf)
		{
			msg.RetCode msg;
			msg = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response(msg);
			
			if (activeGangGasShape_response != null)
				activeGangGasShape_response(msg);
			else
				ObjectMgr.trace("function activeGangGasShape must override!");
		}
		public delegate void activeGangGasShape_exceptionHandler(int error);
		public activeGangGasShape_exceptionHandler activeGangGasShape_exception;
		/// <summary>
		/// Last exception forwarder in the file. As elsewhere, it passes the int unchanged and does
		/// nothing else when a delegate is set.
		/// </summary>
		private void __activeGangGasShape_exception(int err)
		{
			if (activeGangGasShape_exception != null)
				activeGangGasShape_exception(err);
			else
				ObjectMgr.trace("function activeGangGasShape must override!");
		}
	}

}
