/*
 * Registers a proxy under NAME that, when built, fetches the default connection and the object
 * registered as C2UBagControl.
 */
using idlrpc;
using PureMVC.Patterns;
using AssemblyCSharp;

public class WarehouseProxy : Proxy
{
	public static string NAME = "WarehouseProxy";

	IConnection con;
	RPCC2UBagControl RPCC2UBagControl;

	public WarehouseProxy():base(NAME)
	{
		con = AssemblyCSharp.ConnectionManager.getConnection("default");
		RPCC2UBagControl  = (rpc.ObjectMgr.getRegisterBy("C2UBagControl") as RPCC2UBagControl);
	}


	
}
