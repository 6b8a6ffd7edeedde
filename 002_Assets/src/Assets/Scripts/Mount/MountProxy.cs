/*
 * Sends mount requests over the "default" connection and turns the server's replies into facade
 * notifications for the mount UI. The constructor subscribes one handler per reply code; in the
 * shown pairs each request code 114004xx gets its reply as 514004xx. The public s* methods only
 * send. The matching private r* handler checks for error code zero, deserializes the body where
 * there is one, and calls SendNotification.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;


public class MountProxy : Proxy
{
	private IConnection con;
	public static string NAME = "MountProxy";
	
	public MountProxy():base(NAME)
	{
		// The connection is fetched once here and reused by every send method below.
		con = ConnectionManager.getConnection("default");
		// Handlers are registered in the constructor, so replies are only routed once a MountProxy
		// has been constructed.
		MsgUtil.addEventListener("51400401",rMountInfo);
		MsgUtil.addEventListener("51400402",rMountEvolution);
		MsgUtil.addEventListener("51400403",rSitonMount);
		MsgUtil.addEventListener("51400404",rGetoffMount);
		MsgUtil.addEventListener("51400405",rChooseMount);
		//带动物元宝
		MsgUtil.addEventListener ("51400152", panelMoney);
	}
	//发送查看坐骑信息
	public void sMountInfo()
	{
		BaseCmd cmd = new BaseCmd(11400401);
		con.sendMsg<BaseCmd>(cmd);
	}
	private void rMountInfo(object bc)
	{
		if((bc as ByteCode).getErrorCode()==0)
		{
			// The proto fields are copied into a MountInfoVO, so listeners of rGetMountInfo
			// receive the VO rather than the raw message.
			Proto51400401 message = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto51400401)) as Proto51400401;
			MountInfoVO mountInfoVo = new MountInfoVO();
			mountInfoVo.item_money = message.item_money;
			mountInfoVo.mount_grade = message.mount_grade;
			mountInfoVo.mount_prop = message.mount_prop;
			mountInfoVo.mount_shape = message.mount_shape;
			AppFacade.getInstance().SendNotification("rGetMountInfo",mountInfoVo);
		}	
	}
	//发送进阶、成长
	public void sMountEvolution(int tAutoBuy)
	{
		Proto11400402 send = new Proto11400402();
		// tAutoBuy is passed through unchanged as auto_buy; this method does not check its value.
		send.auto_buy = tAutoBuy;
		con.sendMsg<Proto11400402>(send);
	}
	//发送带动物元宝
	public void sPanelMoney(Proto.Proto11400152 data)
	{
		con.sendMsg<Proto.Proto11400152>(data);
	}
	private void rMountEvolution(object bc)
	{
		if((bc as ByteCode).getErrorCode()==0)
		{
			Proto51400402 message = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto51400402)) as Proto51400402;
			AppFacade.getInstance().SendNotification("rMountEvolution",message);
		}			
	}
	//发送骑乘
	public void sSitonMount()
	{
		BaseCmd cmd = new BaseCmd(11400403);
		con.sendMsg<BaseCmd>(cmd);
	}
	private void rSitonMount(object bc)
	{
		// A non-zero error code gives no notification, so listeners hear only about successful
		// mounts.
		if((bc as ByteCode).getErrorCode()==0)
			AppFacade.getInstance().SendNotification("rSitonMount");
		else
		{}
	}
	//发送下坐骑
	public void sGetoffMount()
	{
		BaseCmd cmd = new BaseCmd(11400404);
		con.sendMsg<BaseCmd>(cmd);
	}
	private void rGetoffMount(object bc)
	{
		if((bc as ByteCode).getErrorCode()==0)
			AppFacade.getInstance().SendNotification("rGetOffMount");
		else
		{}
	}
	//发送使用坐骑
	public void sChooseMount(int mountID)
	{
		Proto11400405 cmd = new Proto11400405();
		cmd.mount_type = mountID;
		con.sendMsg<Proto11400405>(cmd);
	}
	private void rChooseMount(object bc)
	{
		if((bc as ByteCode).getErrorCode()==0)
			AppFacade.getInstance().SendNotification("rChooseMount");
	}

	//接收带动物元宝
	public void panelMoney(object bc)
	{
		// Unlike the r* handlers, this one reads no error code; it deserializes the body and
		// forwards it as R_PANEL_MONEY.
		Proto51400152 message = MsgUtil.unSerialize((bc as ByteCode).getBody(), 
		                                            typeof(Proto51400152)) as Proto51400152;
		AppFacade.getInstance().SendNotification("R_PANEL_MONEY",message);
	}
}
