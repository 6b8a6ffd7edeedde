/*
 * Issues four skill requests and passes their replies on, using the same pattern as RPCC2URide.
 * The constructor registers a response and an exception callback at slots 0 to 3. Each *_async
 * method sends its slot, an optional request and a time-out through __async. Replies are parsed by
 * type name, reported to ObjectMgr.response and handed to the matching public delegate, or traced
 * when that delegate is null. getSkillTime and getReikiSkill send no request body. The other two
 * send AddSkillLv or UpdatePanelSkill messages.
 */
namespace idlrpc {
	using rpc;

	public class RPCC2USkill : RpcObject {
		public const string __identity = "C2USkill";

		public RPCC2USkill(){
			identity = __identity;
			// The same pair of numbers as the other C2U classes. The U2C classes reverse it.
			netNumber = NetInfo.NET_NUMBER_toStruct(1,23);
			insert(0,new OperInfo(new ResponseHandler(__addSkillLv_response), null, new ExceptionHandler(__addSkillLv_exception)));
			insert(1,new OperInfo(new ResponseHandler(__updatePanelSkill_response), null, new ExceptionHandler(__updatePanelSkill_exception)));
			insert(2,new OperInfo(new ResponseHandler(__getSkillTime_response), null, new ExceptionHandler(__getSkillTime_exception)));
			insert(3,new OperInfo(new ResponseHandler(__getReikiSkill_response), null, new ExceptionHandler(__getReikiSkill_exception)));
		}
		/// <summary>
		/// addSkillLv and updatePanelSkill reply with RetCode. The two getters reply with their own
		/// SkillTime and ReikiSkill types.
		/// </summary>
		public delegate void addSkillLv_responseHandler(msg.RetCode msg); /// <param name="msg">msg:RetCode</param>
		public delegate void updatePanelSkill_responseHandler(msg.RetCode msg); /// <param name="msg">msg:RetCode</param>
		public delegate void getSkillTime_responseHandler(msg.SkillTime msg); /// <param name="msg">msg:SkillTime</param>
		public delegate void getReikiSkill_responseHandler(msg.ReikiSkill msg); /// <param name="msg">msg:ReikiSkill</param>
		public delegate void addSkillLv_exceptionHandler(int error);
		public delegate void updatePanelSkill_exceptionHandler(int error);
		public delegate void getSkillTime_exceptionHandler(int error);
		public delegate void getReikiSkill_exceptionHandler(int error);

		/// <param name="msg">msg:RetCode</param>
		public addSkillLv_responseHandler addSkillLv_response;

		/// <param name="msg">msg:RetCode</param>
		public updatePanelSkill_responseHandler updatePanelSkill_response;

		/// <param name="msg">msg:SkillTime</param>
		public getSkillTime_responseHandler getSkillTime_response;

		/// <param name="msg">msg:ReikiSkill</param>
		public getReikiSkill_responseHandler getReikiSkill_response;

		public addSkillLv_exceptionHandler addSkillLv_exception;

		public updatePanelSkill_exceptionHandler updatePanelSkill_exception;

		public getSkillTime_exceptionHandler getSkillTime_exception;

		public getReikiSkill_exceptionHandler getReikiSkill_exception;


		public void addSkillLv_async(msg.AddSkillLv msg, int time_out = 10){
			__async(0, msg, this, time_out);
		}
		/// <summary>
		/// The request type UpdatePanelSkill is also the message RPCU2CSkill receives in its
		/// updatePanelSkill handler. Here, though, the reply is only a RetCode.
		/// </summary>
		public void updatePanelSkill_async(msg.UpdatePanelSkill msg, int time_out = 10){
			__async(1, msg, this, time_out);
		}
		/// <summary>
		/// Passes null as the request. Slot 2 must stay aligned with the getSkillTime callbacks
		/// inserted in the constructor.
		/// </summary>
		public void getSkillTime_async(int time_out = 10){
			__async(2, null, this, time_out);
		}
		public void getReikiSkill_async(int time_out = 10){
			__async(3, null, this, time_out);
		}
		/// <summary>
		/// ObjectMgr.response runs before the delegate, and it runs whether or not a delegate is
		/// set.
		/// </summary>
		private void __addSkillLv_response(ByteArray buf){
			msg.RetCode data = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(data);

			if(addSkillLv_response != null){
				addSkillLv_response(data);
				return;
			}

			ObjectMgr.trace("function addSkillLv must override!");
		}
		/// <summary>
		/// The error path forwards the int code unchanged. It does no parsing and makes no
		/// ObjectMgr.response call.
		/// </summary>
		private void __addSkillLv_exception(int err){
			if(addSkillLv_exception != null){
				addSkillLv_exception(err);
				return;
			}

			ObjectMgr.trace("function addSkillLv must override!");
		}
		private void __updatePanelSkill_response(ByteArray buf){
			msg.RetCode data = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(data);

			if(updatePanelSkill_response != null){
				updatePanelSkill_response(data);
				return;
			}

			ObjectMgr.trace("function updatePanelSkill must override!");
		}
		private void __updatePanelSkill_exception(int err){
			if(updatePanelSkill_exception != null){
				updatePanelSkill_exception(err);
				return;
			}

			ObjectMgr.trace("function updatePanelSkill must override!");
		}
		private void __getSkillTime_response(ByteArray buf){
			msg.SkillTime data = (msg.SkillTime)Protocol.parseFromArray("SkillTime", buf);
			ObjectMgr.response(data);

			if(getSkillTime_response != null){
				getSkillTime_response(data);
				return;
			}

			ObjectMgr.trace("function getSkillTime must override!");
		}
		private void __getSkillTime_exception(int err){
			if(getSkillTime_exception != null){
				getSkillTime_exception(err);
				return;
			}

			ObjectMgr.trace("function getSkillTime must override!");
		}
		/// <summary>
		/// Parses by the literal name "ReikiSkill". If that string and the cast type disagree, the
		/// cast throws InvalidCastException.
		/// </summary>
		private void __getReikiSkill_response(ByteArray buf){
			msg.ReikiSkill data = (msg.ReikiSkill)Protocol.parseFromArray("ReikiSkill", buf);
			ObjectMgr.response(data);

			if(getReikiSkill_response != null){
				getReikiSkill_response(data);
				return;
			}

			ObjectMgr.trace("function getReikiSkill must override!");
		}
		private void __getReikiSkill_exception(int err){
			if(getReikiSkill_exception != null){
				getReikiSkill_exception(err);
				return;
			}

			ObjectMgr.trace("function getReikiSkill must override!");
		}
	}
}
