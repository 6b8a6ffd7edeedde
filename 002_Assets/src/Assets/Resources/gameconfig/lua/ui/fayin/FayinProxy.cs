/*
 * Bridges the fayin RPC channel and the PureMVC notification bus. The constructor looks up the
 * registered client-to-server and server-to-client RPC objects and binds their response and push
 * callbacks. The s-prefixed methods send requests. The r-prefixed handlers store results in the
 * FayinManager singleton and raise notifications that views listen for.
 */
using System;
using PureMVC.Patterns;
using AssemblyCSharp;


public class FayinProxy : Proxy
{
    public static string NAME = "FayinProxy";
    private idlrpc.RPCC2UFayin C2UFayin;
    private idlrpc.RPCU2CFayin U2CFayin;
    public FayinProxy():base(FayinProxy.NAME)
    {
        // Both objects must already be registered under these names when the proxy is built,
        // because their callbacks are assigned right after the lookup.
        this.C2UFayin = rpc.ObjectMgr.getRegisterBy("C2UFayin") as idlrpc.RPCC2UFayin;
        this.U2CFayin = rpc.ObjectMgr.getRegisterBy("U2CFayin") as idlrpc.RPCU2CFayin;

        this.C2UFayin.getFayin_response = rGetFayin;
        this.C2UFayin.exchangeFayin_response = rExchangeFayin;
        this.C2UFayin.inlayFayin_response = rInlayFayin;
        this.C2UFayin.resolveFayin_response = rResolveFayin;
        this.C2UFayin.upgradeFayin_response = rUpgradeFayin;

        this.U2CFayin.updateFayinGrid = rUpdateFayinGrid;
        this.U2CFayin.updateFayinBag = rUpdateFayinBag;
        this.U2CFayin.updateFayinJH = rUpdateFayinJH;
        this.U2CFayin.updatePiece = rUpdatePiece;
        this.U2CFayin.updateUnlockFayin = rUpdateUnlockFayin;
    }
    
    private void rUpgradeFayin(msg.RetCode msg)
    {
    	// Only code 0 raises a notification; any other code is dropped without feedback.
    	if(msg.code == 0){
        	AppFacade.getInstance().SendNotification("rFayinLevelUp");
    	}
    }
    
    private void rResolveFayin(msg.RetCode msg)
    {	
    	// Unlike the other responses, a failed resolve shows its error text through OperateAlert.
    	if(msg.code == 0){
        	AppFacade.getInstance().SendNotification("rFayinDecompose");
    	}else{
    		OperateAlert.getInstance().show(ErrorUtil.getValue(msg.code));
    	}
    }
    
    private void rInlayFayin(msg.RetCode msg)
    {
    	if(msg.code == 0){
        	AppFacade.getInstance().SendNotification("rFayinInlay");   
    	}
    }
    
    private void rExchangeFayin(msg.RetCode msg)
    {
    }
    
    private void rUpdateUnlockFayin(rpc.Context cont, msg.UnlockFayin msg)
    {
        // Server pushes update FayinManager before notifying, so listeners of the notification
        // read the new values.
        FayinManager.GetInstance().parseUnlockFayin(msg);     
        AppFacade.getInstance().SendNotification("updateFayinUnlock");   
    }
    
    private void rUpdatePiece(rpc.Context cont, msg.Double msg)
    {
        FayinManager.GetInstance().piece = msg.val;
        AppFacade.getInstance().SendNotification("updateFayinPiece");
    }
    
    private void rUpdateFayinJH(rpc.Context cont, msg.Double msg)
    {
        FayinManager.GetInstance().telvarelHua = msg.val;
        // Red point 39 follows the same level-up check that parseFayin uses.
        RedPointManager.GetInstance().SetState(39, FayinManager.GetInstance().m_isShowLeve());
        AppFacade.getInstance().SendNotification("updateFayinTelvarelHua");   
    }
    
    private void rUpdateFayinGrid(rpc.Context cont, msg.FayinGrids msg)
    {
        FayinManager.GetInstance().parseFayin(msg);     
        AppFacade.getInstance().SendNotification("updateFayinData");   
    }
    
    private void rUpdateFayinBag(rpc.Context cont, msg.FayinBag msg)
    {
        FayinManager.GetInstance().parseFayinBag(msg);     
        AppFacade.getInstance().SendNotification("updateFayinDataBag");
    }
    
    private void rGetFayin(msg.FayinInfo msg)
    {
        // Only a successful reply replaces the cached data.
        if(msg.code == 0){
            FayinManager.GetInstance().parseFayinInfo(msg);     
            AppFacade.getInstance().SendNotification("rFayinInfo");
        }
    }

    
    // 请求法印
    public void sFayinInfo()
    {
        this.C2UFayin.getFayin_async(10);
    }
    
    // 法印升级
    public void sUpgradeFayin(msg.Int msg)
    {
        this.C2UFayin.upgradeFayin_async(msg,10);
    }
    
    // 法印分解
    public void sResolveFayin(msg.ResolveFayin msg)
    {
        this.C2UFayin.resolveFayin_async(msg,10);
    }
    
    // 镶嵌法印
    public void sInlayFayin(msg.InlayFayin msg)
    {
        this.C2UFayin.inlayFayin_async(msg,10);
    }

    // 兑换法印
    public void sExchangeFayin(msg.ExchangeFayin msg)
    {
        this.C2UFayin.exchangeFayin_async(msg, 10);
    }
}
