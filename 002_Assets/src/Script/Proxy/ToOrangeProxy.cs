/*
 * Builds a request from a Hashtable and sends it over the default connection. The matching server
 * reply becomes an r_ToOrange notification that carries the target item id, and the reply listener
 * is registered once in the constructor.
 */
using PureMVC.Patterns;
using System.Collections;
using AssemblyCSharp;
using System;

public class ToOrangeProxy : Proxy
{
	private IConnection con;
	public ToOrangeProxy() : base(NAME)
	{
		con = ConnectionManager.getConnection("default");
		MsgUtil.addEventListener("51400622", rToOrange);
	}
	internal void sToOrange(object body)
	{
		Proto.Proto11400622 data = new Proto.Proto11400622();
		Hashtable ht = body as Hashtable;
		// The id arrives as a string and is parsed to a 64-bit value; the other three entries must
		// already be boxed ints or the casts throw.
		data.item_id =  Int64.Parse(ht["id"] as string);
		data.pkg_type = (int)ht["packType"];
		data.pkg_index = (int)ht["index"];
		data.is_force_buy = (int)ht["autoBuy"];
		con.sendMsg(data);
	}

	private void rToOrange(object bc)
	{
		// A reply with a nonzero error code sends no notification.
		if ((bc as ByteCode).getErrorCode() == 0)
		{
			Proto.Proto51400622 data = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto.Proto51400622)) as Proto.Proto51400622;
			AppFacade.getInstance().SendNotification("r_ToOrange", data.aim_item_id);
		}
	}

	public static string NAME = "ToOrangeProxy";
}
