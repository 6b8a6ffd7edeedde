/*
 * Sends the fly-up info and fly-up requests on the "default" connection and listens for their
 * replies. A successful fly-up reply triggers a fresh info request. A successful info reply is
 * decoded and broadcast as "rFlyUpInfo". Replies with a non-zero error code are dropped.
 */
using PureMVC.Patterns;
using AssemblyCSharp;

public class FlyUpProxy : Proxy
{
	
	private IConnection con;
	public static string NAME = "FlyUpProxy";
	
	public FlyUpProxy() : base(FlyUpProxy.NAME)
	{
		con = ConnectionManager.getConnection("default");
		// Listeners are registered in the constructor, so replies are handled only once this proxy
		// has been created.
		MsgUtil.addEventListener ((51402301).ToString(), this.onFlyUpInfo);
		MsgUtil.addEventListener ((51402302).ToString(), this.onFlyUp);
	}
	
	public void getFlyUpInfo()
	{
		BaseCmd cmd = new BaseCmd(11402301);
		con.sendMsg(cmd);
	}
	
	public void flyUp()
	{
		BaseCmd cmd = new BaseCmd(11402302);
		con.sendMsg(cmd);
	}

	private void onFlyUp(object evt)
	{
		ByteCode b = (ByteCode)evt;
		// After a successful fly-up, the state is re-fetched rather than read from this reply.
		if (b.getErrorCode () == 0)
		{
			getFlyUpInfo();
		}
	}
	
	private void onFlyUpInfo(object evt)
	{
		ByteCode b = (ByteCode)evt;
		if(b.getErrorCode() == 0)
		{
			Proto.Proto51402301 msg = MsgUtil.unSerialize( b.getBody(), typeof(Proto.Proto51402301)) as Proto.Proto51402301;
			SendNotification("rFlyUpInfo", msg);
		}
	}
}
