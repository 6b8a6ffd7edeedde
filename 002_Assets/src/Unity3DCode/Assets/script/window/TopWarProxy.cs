/*
 * Talks to the server for TopWar over the "default" connection. The constructor registers handlers
 * for three reply codes and two push codes. The s* methods send requests. Each handler acts only
 * when the error code is 0: it unserializes the body and forwards it to TopWarPanel.instance, to a
 * notification for the rank window, or to an alert.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;

public class TopWarProxy : PureMVC.Patterns.Proxy {
	
	private IConnection con;
	public static string NAME = "TopWarProxy";
	
	public TopWarProxy():base(NAME){
		con = ConnectionManager.getConnection ("default");
		MsgUtil.addEventListener("50401301",rEnterTopWar);
		MsgUtil.addEventListener("50401302",rGetTopWarInfo);
		MsgUtil.addEventListener("50401303",rGetTopWarRank);
		MsgUtil.addEventListener("80401302",ReadGoNextFloor);
		MsgUtil.addEventListener("80401303",BackLastFloor);
	}

	public void sEnterTopWar(){
		BaseCmd msg = new BaseCmd(10401301);
		con.sendMsg<BaseCmd>(msg);
	}
	
	private void rEnterTopWar(object bc){

	}
	
	public void sGetTopWarInfo(){
		BaseCmd msg = new BaseCmd (10401302);
		con.sendMsg<BaseCmd> (msg);
	}
	
	private void rGetTopWarInfo(object bc){
		if(((ByteCode)bc).getErrorCode() == 0){
			Proto50401302 msg = (MsgUtil.unSerialize(((ByteCode)bc).getBody (), typeof(Proto50401302))) as Proto50401302;
			if(TopWarPanel.instance != null)
				TopWarPanel.instance.SetData(msg);
		}
	}
	
	/// <summary>
	/// Flips the flag for the rank window, so 1 becomes isAddNewData 0 and 0 becomes 1.
	/// </summary>
	public void sGetTopWarRank(int is_fresh){
		Proto10401303 msg = new Proto10401303();
		msg.is_fresh = is_fresh;
		TopWarRankWindow.isAddNewData = is_fresh ^ 1;
		con.sendMsg<Proto10401303> (msg);
	}
	
	/// <summary>
	/// Copies each rank entry into a new ProtoPeakWarRank and sends a Hashtable with keys "myRank"
	/// and "list"; TopWarMediator forwards it to the window.
	/// </summary>
	private void rGetTopWarRank(object bc){
		if(((ByteCode)bc).getErrorCode() == 0){
			Proto50401303 msg = (MsgUtil.unSerialize(((ByteCode)bc).getBody (), typeof(Proto50401303))) as Proto50401303;
			Hashtable table = new Hashtable();
			table["myRank"] = msg.my_rank;
			List<object> temp = new List<object>();
			for(int i=0,length = msg.peak_war_list.Count; i<length;i++){
				ProtoPeakWarRank item = new ProtoPeakWarRank();
				item.rank = msg.peak_war_list[i].rank;
				item.role_id = msg.peak_war_list[i].role_id;
				item.role_name = msg.peak_war_list[i].role_name;
				item.kill_amount = msg.peak_war_list[i].kill_amount;
				item.floor = msg.peak_war_list[i].floor;
				item.exploit = msg.peak_war_list[i].exploit;
				temp.Add(item);
			}
			table["list"] = temp;
			AppFacade.getInstance().SendNotification("rGetTopWarRank",table);
		}
	}
	
	public void sExitTopWar(){
		BaseCmd msg = new BaseCmd(10401304);
		con.sendMsg<BaseCmd>(msg);
	}
	
	/// <summary>
	/// Forwards the seconds left before the next floor to the panel; nothing happens while no panel
	/// exists.
	/// </summary>
	private void ReadGoNextFloor(object bc){
		if(((ByteCode)bc).getErrorCode() == 0){
			Proto80401302 msg = (MsgUtil.unSerialize(((ByteCode)bc).getBody (), typeof(Proto80401302))) as Proto80401302;
			if(TopWarPanel.instance != null)
				TopWarPanel.instance.GoNextFloorTip(msg.left_sec);
		}
	}
	
	/// <summary>
	/// Shows an alert with the floor number from the push.
	/// </summary>
	private void BackLastFloor(object bc){
		if(((ByteCode)bc).getErrorCode() == 0){
			Proto80401303 msg = (MsgUtil.unSerialize(((ByteCode)bc).getBody (), typeof(Proto80401303))) as Proto80401303;
			OperateAlert.getInstance().show(string.Format(LanUtil.getValue(107262),msg.floor));
		}
	}
}
