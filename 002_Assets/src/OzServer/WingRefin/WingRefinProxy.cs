/*
 * Proxy holding the default connection and the registered C2UEquip RPC object; on a zero result
 * code from wing activation it refreshes the shared current wing in WingRefinData and raises
 * rActiveWing.
 */
using System;
using PureMVC.Patterns;
using AssemblyCSharp;
using msg;
using idlrpc;
using rpc;

public class WingRefinProxy : Proxy
{
	public new static string NAME = "WingRefinProxy";

	private IConnection con;
	private idlrpc.RPCC2UEquip RPCC2UEquip;
	
	public WingRefinProxy() : base(NAME)
	{		 
		con = ConnectionManager.getConnection("default");
		RPCC2UEquip=ObjectMgr.getRegisterBy("C2UEquip") as idlrpc.RPCC2UEquip;	
	}

	#region 进阶
	public void RefineWing_Send(System.Object data)
	{
	}

	#endregion


	#region 激活及升级 翅膀	// 返回实景翅膀数据
	private void ActiveWing_response(msg.RetCode msg)
	{
		if(msg.code == 0)
		{
			EquipVO equipvo = PlayerData.getInstance().getEquipPart_Copy(ToolUtil.PART_WING, true);

			// Only a found wing replaces the stored one, but the notification is sent either way.
			if(equipvo != null)
			{
				WingRefinData.getInstance().Nowwingdata = equipvo;
			}

			SendNotification("rActiveWing");
		}
	}
	
	public void ActiveWing_Send(System.Object data)
	{
	}
	#endregion
}
