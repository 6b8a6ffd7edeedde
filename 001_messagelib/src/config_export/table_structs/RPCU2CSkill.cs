/*
 * Handles four incoming skill calls. Each slot registers only a RemoteHandler, with no response or
 * exception callback. Each private handler parses the ByteArray into its message type and passes
 * it, together with the Context, to a public delegate. Nothing is sent from this class, so it has
 * no *_async methods. Every handler returns 0 whether or not a delegate was assigned, and writes
 * an ObjectMgr.trace line when none was.
 */
namespace idlrpc {
	using rpc;

	public class RPCU2CSkill : RpcObject {
		public const string __identity = "U2CSkill";

		public RPCU2CSkill(){
			identity = __identity;
			// The same two numbers as in the C2U proxies, in reverse order.
			netNumber = NetInfo.NET_NUMBER_toStruct(23,1);
			insert(0,new OperInfo(null, new RemoteHandler(__updateHumanSkill), null));
			insert(1,new OperInfo(null, new RemoteHandler(__updatePanelSkill), null));
			insert(2,new OperInfo(null, new RemoteHandler(__updateSp), null));
			insert(3,new OperInfo(null, new RemoteHandler(__updateReikiSkill), null));
		}
		/// <summary>
		/// Unlike the C2U reply delegates, these also receive the Context that was given to the
		/// RemoteHandler, passed through untouched.
		/// </summary>
		public delegate void updateHumanSkillHandler(Context cont, msg.SkillInfo msg); /// <param name="msg">msg:SkillInfo</param>
		public delegate void updatePanelSkillHandler(Context cont, msg.UpdatePanelSkill msg); /// <param name="msg">msg:UpdatePanelSkill</param>
		public delegate void updateSpHandler(Context cont, msg.UpdateSp msg); /// <param name="msg">msg:UpdateSp</param>
		public delegate void updateReikiSkillHandler(Context cont, msg.ReikiSkill msg); /// <param name="msg">msg:ReikiSkill</param>

		/// <param name="msg">msg:SkillInfo</param>
		public updateHumanSkillHandler updateHumanSkill;

		/// <param name="msg">msg:UpdatePanelSkill</param>
		public updatePanelSkillHandler updatePanelSkill;

		/// <param name="msg">msg:UpdateSp</param>
		public updateSpHandler updateSp;

		/// <param name="msg">msg:ReikiSkill</param>
		public updateReikiSkillHandler updateReikiSkill;


		/// <summary>
		/// Unlike the C2U replies, there is no ObjectMgr.response call on this path. The parsed
		/// data goes straight to the delegate.
		/// </summary>
		private int __updateHumanSkill(Context cont, ByteArray buf){
			msg.SkillInfo data = (msg.SkillInfo)Protocol.parseFromArray("SkillInfo", buf);

			if(updateHumanSkill != null){
				updateHumanSkill(cont, data);
			}else{
				ObjectMgr.trace("function updateHumanSkill must override!");
			}

			// 0 is returned on both branches, so the return value never signals a missing
			// delegate.
			return 0;
		}
		private int __updatePanelSkill(Context cont, ByteArray buf){
			msg.UpdatePanelSkill data = (msg.UpdatePanelSkill)Protocol.parseFromArray("UpdatePanelSkill", buf);

			if(updatePanelSkill != null){
				updatePanelSkill(cont, data);
			}else{
				ObjectMgr.trace("function updatePanelSkill must override!");
			}

			return 0;
		}
		private int __updateSp(Context cont, ByteArray buf){
			msg.UpdateSp data = (msg.UpdateSp)Protocol.parseFromArray("UpdateSp", buf);

			if(updateSp != null){
				updateSp(cont, data);
			}else{
				ObjectMgr.trace("function updateSp must override!");
			}

			return 0;
		}
		private int __updateReikiSkill(Context cont, ByteArray buf){
			msg.ReikiSkill data = (msg.ReikiSkill)Protocol.parseFromArray("ReikiSkill", buf);

			if(updateReikiSkill != null){
				updateReikiSkill(cont, data);
			}else{
				ObjectMgr.trace("function updateReikiSkill must override!");
			}

			return 0;
		}
	}
}
