/*
 * Talks to the server for self deliveries over the "default" connection. The s methods send
 * requests, and handlers registered in the constructor turn server messages into notifications,
 * hook control calls and updates of DeliveryData.myCar. That field holds the running car's id from
 * a successful start until completion or failure resets it to zero.
 */
using Proto;
using AssemblyCSharp;

public class DeliveryProxy : PureMVC.Patterns.Proxy
{
	public static string NAME = "DeliveryProxy";
	
	private IConnection con;
	
	public DeliveryProxy() : base (NAME)
	{
		con = ConnectionManager.getConnection("default");
		MsgUtil.addEventListener ("50401521", rEnterSelfDelivery);
		MsgUtil.addEventListener ("50401523", rOpenCarChoose);
		MsgUtil.addEventListener ("50401522", rStartDelivery);
		MsgUtil.addEventListener ("80400373", UpdateInfo);
		MsgUtil.addEventListener ("80400374", PlayCompleteEffect);
		MsgUtil.addEventListener ("80400377", deliveryFail);
		MsgUtil.addEventListener ("80400378", deliveryCount);
	}
	
	public void sEnterSelfDelivery()
	{
		BaseCmd cmd = new BaseCmd (10401521);
		con.sendMsg<BaseCmd>(cmd);
	}
	
	private void rEnterSelfDelivery(object bc)
	{
		// Only a zero error code counts as success; otherwise the message is ignored.
		if (((ByteCode)bc).getErrorCode () == 0) 
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", -1, 2));
		}
	}
	
	public void sStartDelivery(int type)
	{
		Proto10401522 cmd = new Proto10401522();
		cmd.type = type;
		con.sendMsg<Proto10401522>(cmd);
	}
	
	private void rStartDelivery(object bc)
	{
		if (((ByteCode)bc).getErrorCode () == 0) 
		{
			Proto50401522 p = MsgUtil.unSerialize(((ByteCode)bc).getBody(),typeof(Proto50401522)) as Proto50401522;
			// Starts hook movement and records the car's ai id in DeliveryData.myCar.
			HookControl.Instance.HookChange ();
			DeliveryData.myCar = p.ai_id;
		}
	}
	
	public void sOpenCarChoose()
	{
		BaseCmd cmd = new BaseCmd (10401523);
		con.sendMsg<BaseCmd>(cmd);
	}
	
	private void rOpenCarChoose(object evt)
	{
		if (((ByteCode)evt).getErrorCode () == 0) 
		{
			Proto50401523 p = MsgUtil.unSerialize(((ByteCode)evt).getBody(),typeof(Proto50401523)) as Proto50401523;
			AppFacade.getInstance().SendNotification("r_OpenCarChooseWin",p.left_times);
		}
	}
	
	private void UpdateInfo(object bc)
	{
		if ((bc as ByteCode).getErrorCode () == 0) 
		{
			Proto80400373 p = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto80400373)) as Proto80400373;
			FactionExpressTipPanel.GetInstance().SetData(p.left_time,p.cur_progress);
		}
	}
	
	private void PlayCompleteEffect(object bc)
	{
		if ((bc as ByteCode).getErrorCode () == 0) 
		{
			AppFacade.getInstance().SendNotification("EndingDelivery");
			HookControl.Instance.Stop ();
			DeliveryData.myCar = 0;
		}
	}

	private void deliveryFail(object bc)
	{
		// Unlike the other handlers, this one does not read the error code; the car id and hook
		// are reset for any message.
		DeliveryData.myCar = 0;
		HookControl.Instance.Stop ();
		OperateAlert.getInstance().show(LanUtil.getValue ("107312"));
	}

	private void deliveryCount(object bc)
	{
		Proto80400378 p = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto80400378)) as Proto80400378;
		int count = p.left_times;
		// The prompt appears only while runs remain; onConfirm and onCancel are its two callbacks.
		if (count > 0) {
			TipDialog.Show(LanUtil.getValue ("107313"), onConfirm, onCancel, LanUtil.getValue ("107314"), LanUtil.getValue ("107315"));
		}
	}
	
	private void onConfirm()
	{
		// Looks up one fixed thing in the scene, and if it is absent nothing is sent. Otherwise
		// its pixel position and the player's scene id go out in a Proto10400118 request.
		ThingPlayer go = ThingUtil.getThingById(803040101);
		if (go != null)
		{
			Proto10400118 p = new Proto10400118();
			p.scene_id = GlobalVar.player.data.sceneId;
			p.pixel_x = go.data.px;
			p.pixel_y = go.data.py;
			con.sendMsg<Proto10400118>(p);
		}
	}
	
	private void onCancel()
	{
	}
}
