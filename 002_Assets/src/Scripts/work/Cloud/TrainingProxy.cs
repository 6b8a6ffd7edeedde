/*
 * Talks to the server for training. Each s method builds a request, either a proto with one field
 * or a bare BaseCmd holding only an id, and sends it over the default connection. The constructor
 * registers handlers for four reply ids, each sharing its last digits with its request. A handler
 * ignores a reply with a nonzero error code; otherwise it deserializes the body into its proto
 * type and raises the matching r notification for TrainingMediator.
 */
using AssemblyCSharp;
using Proto;

public class TrainingProxy : PureMVC.Patterns.Proxy
{
    public static string NAME = "TrainingProxy";
    IConnection con;

    public TrainingProxy()
        : base(NAME)
    {
        // Resolved once at construction, and every send uses it.
        con = ConnectionManager.getConnection("default");
        MsgUtil.addEventListener("51402201", rYungong);
        MsgUtil.addEventListener("51402203", rShougong);
        MsgUtil.addEventListener("51402204", rXianqiExchange);
        MsgUtil.addEventListener("51402205", rTrainingInfo);
    }


    public void sYungong(int type)
    {
        Proto11402201 proto = new Proto11402201();
        proto.practice_type = type;
        con.sendMsg(proto);
    }

    public void sDirect(int type)
    {
        Proto11402202 proto = new Proto11402202();
        proto.direct_type = type;
        con.sendMsg(proto);
    }

    public void sShougong()
    {
        // This request carries no fields, so only the command id is sent.
        BaseCmd cmd = new BaseCmd(11402203);
        con.sendMsg(cmd);
    }

    public void sXianqiExchange(int num)
    {
        Proto11402204 proto = new Proto11402204();
        // num is the xianqi amount chosen in ExchangeWindow.
        proto.god_num = num;
        UnityEngine.Debug.Log("ExNum:"+num);
        con.sendMsg(proto);
    }

    public void sTrainingInfo()
    {
        BaseCmd cmd = new BaseCmd(11402205);
        con.sendMsg(cmd);
    }



    /*************************响应*********************************************/
    void rYungong(object evt)
    {
        // A failed reply raises no notification, so the view gets no update for it.
        if (((ByteCode)evt).getErrorCode() != 0)
            return;
        Proto51402201 proto=MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51402201)) as Proto51402201;
        SendNotification("rYungong",proto);
    }
    void rShougong(object evt)
    {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;
        Proto51402203 proto = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51402203)) as Proto51402203;         
        SendNotification("rShougong",proto);
    }
    void rXianqiExchange(object evt)
    {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;
        Proto51402204 proto = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51402204)) as Proto51402204;     
        SendNotification("rXianqiExchange", proto);
    }

    void rTrainingInfo(object evt)
    {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;
        Proto51402205 proto = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51402205)) as Proto51402205;     
        SendNotification("rTrainingInfo", proto);
    }



}
