/*
 * Connects the cross-server invasion RPC services to the game's shared state and UI. The
 * constructor looks up two registered RPC objects and wires their response and push handlers, so
 * the proxy must be constructed before any request is sent. The three public methods only fire
 * async requests, and results come back only through those handlers. Handlers store WorldServer
 * and PersionalRob snapshots in the SpanManager singleton and send "rGetWorldServer" or
 * "rgetPersionalRob", which SpaninvadeMediator listens for. Push handlers also refresh
 * SpaninvadePanel directly when one exists.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;
using rpc;
using AssemblyCSharp;
using UnityEngine;


///跨服入侵
public class SpanProxy : Proxy
{
	public static string NAME = "SpanProxy";
	private idlrpc.RPCC2UWorldServer RPCC2UWorldServer;
	private idlrpc.RPCU2CWorldServer RPCU2CWorldServer;
	
	public SpanProxy() : base(NAME)
	{
		// Both objects are fetched by registry name, and the handler assignments below need them
		// to be registered already.
		RPCC2UWorldServer = ObjectMgr.getRegisterBy ("C2UWorldServer") as idlrpc.RPCC2UWorldServer;
		RPCU2CWorldServer = ObjectMgr.getRegisterBy ("U2CWorldServer") as idlrpc.RPCU2CWorldServer;
		RPCC2UWorldServer.getWorldServer_response = new idlrpc.RPCC2UWorldServer.getWorldServer_responseHandler (getWorldServerresponse);
		RPCC2UWorldServer.getPersionalRob_response = new idlrpc.RPCC2UWorldServer.getPersionalRob_responseHandler (getPersionalRobresponse);
		RPCC2UWorldServer.commitMinerals_response = new idlrpc.RPCC2UWorldServer.commitMinerals_responseHandler (commitMineralsresponse);

		RPCU2CWorldServer.updateWorldServer = new idlrpc.RPCU2CWorldServer.updateWorldServerHandler (updateWorldServer);
		RPCU2CWorldServer.updatePersionalRob = new idlrpc.RPCU2CWorldServer.updatePersionalRobHandler(updatePersionalRob);
		RPCU2CWorldServer.updateMineralsRobList=new idlrpc.RPCU2CWorldServer.updateMineralsRobListHandler(updateMineralsRobList);
		RPCU2CWorldServer.updateRobState = new idlrpc.RPCU2CWorldServer.updateRobStateHandler (updateRobState);
		RPCU2CWorldServer.updateRobStateEx = new idlrpc.RPCU2CWorldServer.updateRobStateExHandler (updateRobStateEx);
	}
	
	public void sGetWorldServer()
	{
		RPCC2UWorldServer.getWorldServer_async(10);
	}
	
	private void getWorldServerresponse(msg.WorldServer msg)
	{
		SpanManager.GetInstance ().mWorldServer = msg;
		AppFacade.getInstance().SendNotification("rGetWorldServer");
	}
	
	public void sGetPersionalRob()
	{
		RPCC2UWorldServer.getPersionalRob_async(10);
	}
	
	private void getPersionalRobresponse(msg.PersionalRob msg)
	{
		SpanManager.GetInstance ().mPersionalRob = msg;
		AppFacade.getInstance().SendNotification("rgetPersionalRob");
	}
	
	public void scommitMinerals()
	{
		RPCC2UWorldServer.commitMinerals_async(10);
	}
	
	private void commitMineralsresponse(msg.RetCode msg)
	{
		// Only code 0 shows the centered success text; any other code is ignored without feedback.
		if (msg.code == 0) {
			FloatTextControl.addCenterMulti (LanUtil.getValue (288047));
		}
	}

	// ================================================= 以下消息回包 ===================================================

	private void updateWorldServer(rpc.Context cont, msg.WorldServer msg)
	{
		// A server push overwrites the same snapshot as getWorldServerresponse, and additionally
		// redraws the live panel before notifying the mediator.
		SpanManager.GetInstance ().mWorldServer = msg;
		if(SpaninvadePanel._instance!=null){
			SpaninvadePanel._instance.updatadata();
		}
		AppFacade.getInstance().SendNotification("rGetWorldServer");
	}	

	private void updatePersionalRob(rpc.Context cont, msg.PersionalRob msg)
	{
		SpanManager.GetInstance ().mPersionalRob = msg;
		if(SpaninvadePanel._instance!=null){
			SpaninvadePanel._instance.updatadata();
		}
		AppFacade.getInstance().SendNotification("rgetPersionalRob");
	}	

	private void updateMineralsRobList(rpc.Context cont, msg.MineralsRobList msg)
	{
		// The list goes to SpanManager.ToupdateMineralsRobList rather than a plain assignment, and
		// "rGetWorldServer" is sent so the window rebuilds its list.
		SpanManager.GetInstance ().ToupdateMineralsRobList (msg);
		if (SpaninvadePanel._instance != null) {
			SpaninvadePanel._instance.updatadata ();
		}
		AppFacade.getInstance ().SendNotification ("rGetWorldServer");
	}

	private void updateRobState(rpc.Context cont, msg.Int msg)
	{
		// The state is written only when a world snapshot already exists; otherwise the value is
		// dropped, but the red point below is still updated.
		if (SpanManager.GetInstance ().mWorldServer != null) {
			SpanManager.GetInstance ().mWorldServer.state = msg.val;
		}
		// Red point 301 is lit for any positive state and cleared for 0 or below.
		RedPointManager.GetInstance ().SetState (301, msg.val > 0);
	}

	private void updateRobStateEx(rpc.Context cont, msg.Int msg)
	{
		// Same handling as updateRobState, for the second push channel.
		if (SpanManager.GetInstance ().mWorldServer != null) {
			SpanManager.GetInstance ().mWorldServer.state = msg.val;
		}
		RedPointManager.GetInstance ().SetState (301, msg.val > 0);
	}
}
