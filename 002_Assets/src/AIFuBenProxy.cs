/*
 * Handles the AIFuBen panel traffic: the s-methods send request protos over the default
 * connection, and the constructor subscribes reply handlers by message code. A successful
 * panel-info reply is copied field by field into the AIFuBenData singleton and then announced as
 * R_AIFUBEN_INFO, which the mediator turns into a window redraw. Replies with a nonzero error code
 * are ignored.
 */
using PureMVC.Patterns;

using AssemblyCSharp;
using UnityEngine;
using Proto;

public class AIFuBenProxy : Proxy {
	
	
	public new static string NAME = "AIFuBenProxy";
	private IConnection con;
	
	public AIFuBenProxy () : base(NAME) {
		con = ConnectionManager.getConnection ("default");
		// Subscribed at construction, so replies that arrive before the proxy exists are not
		// handled here.
		MsgUtil.addEventListener ("50101201", rPanelInfo);//地宫副本界面
		MsgUtil.addEventListener ("50101204", rEnterSingle);//进入副本
		
	}

	public void sGetPanelInfo(int teamFlag)//地宫副本界面
	{
		Proto10101201 vo = new Proto10101201();
		vo.team_script = teamFlag;
		this.con.sendMsg<Proto10101201> (vo);
		
	}

	public void sEnterSigle(int difficule)//进入副本
	{
		Proto10101204 vo = new Proto10101204();
		vo.script_sort = difficule;
		this.con.sendMsg<Proto10101204>(vo);
		
	}
	private void rPanelInfo(object bc){
		if (((ByteCode)bc).getErrorCode () == 0) {
			Proto50101201 protocol = MsgUtil.unSerialize (((ByteCode)bc).getBody (), typeof(Proto50101201)) as Proto50101201;
			AIFuBenData data = AIFuBenData.getInstance();
			data.best_difficuty = protocol.best_difficuty;
			data.best_pass_time = protocol.best_pass_time;
			data.best_role_name = protocol.best_role_name;
			data.current_pass_time = protocol.current_pass_time;
			data.current_rank_pos = protocol.current_rank_pos;
			data.current_model = protocol.current_difficuty;
			// The server's history fields fill the mybest_* fields.
			data.mybest_difficuty = protocol.history_difficuty;
			data.mybest_pass_time = protocol.history_pass_time;
			data.mybest_rank_pos = protocol.history_rank_pos;
			data.index = protocol.current_script_type;
			// Only a value of exactly 1 counts as a reward.
			data.isHasReward = protocol.has_award == 1 ? true : false;
			data.teamFlag = protocol.team_script;
			data.last_model = protocol.last_difficuty;
			data.last_pass_time = protocol.last_pass_time;
			data.last_rank = protocol.last_rank;
			AppFacade.getInstance().SendNotification(AppConstant.R_AIFUBEN_INFO);
		}
	}
	private void rEnterSingle(object bc){
		
	}
	
}
