/*
 * Sends equipment-inherit requests on the "default" connection and turns each successful reply
 * into an "rEquipInherit" notification. The request fields come from the Hashtable that the window
 * builds. Replies arrive through the listener registered in the constructor.
 */
using System.Collections;
using AssemblyCSharp;
using Proto;

public class EquipInheritProxy : PureMVC.Patterns.Proxy
{
	
	public static string NAME = "EquipInheritProxy";
	
	IConnection con;
	
	//--构造函数--
	
	public EquipInheritProxy() : base(NAME) 
	{
		con = ConnectionManager.getConnection("default");
		
		MsgUtil.addEventListener("51400616", rEquipInherit);
	}

    internal void sEquipInherit(object body)
    {
        Proto11400616 proto = new Proto11400616();
        Hashtable ht = body as Hashtable;
        // These keys must match the ones set in the window's SendInheritMsg; operate and autoBuy
        // must be boxed ints or the casts throw.
        proto.src_item = (ProtoPackageItem)ht["src_item"];
        proto.des_item = (ProtoPackageItem)ht["des_item"];
        proto.operate = (int)ht["operate"];
        proto.auto_buy = (int)ht["autoBuy"]; 
        con.sendMsg<Proto11400616>(proto);
    }
	
	public void rEquipInherit(object evt)
    {
        ByteCode bc = (ByteCode)evt;
        // Only a zero error code produces a notification; any other reply is dropped here.
        if (bc.getErrorCode() == 0)
        {
            Proto51400616 proto = MsgUtil.unSerialize(bc.getBody(), typeof(Proto51400616)) as Proto51400616;
            AppFacade.getInstance().SendNotification("rEquipInherit", proto.item_des_id);
        }
	}
	
}
