/*
 * Receiver for incoming U2cEmail calls: slot 0 parses an EmailList and slot 1 an EmailIdList, and
 * each is passed with the Context to its delegate field, or traced when that field is null.
 */
namespace idlrpc
{
using rpc;

///////////////////////////////////////////////////////////////////////////////////
// 玩家接收服务器响应
// ***不可修改***
///////////////////////////////////////////////////////////////////////////////////
public class RPCU2cEmail : RpcObject
{
    public delegate void updateEmailHandler(Context cont, msg.EmailList msg);

    /// <summary>
    /// This uses the same EmailIdList type as the C2uEmail requests.
    /// </summary>
    public delegate void deleteEmailHandler(Context cont, msg.EmailIdList msg);

    public const string __identity = "U2cEmail";
    public updateEmailHandler updateEmail;
    public deleteEmailHandler deleteEmail;

    public RPCU2cEmail() 
    { 
        identity = __identity;
        // The number pair is reversed, as in the other U2C receivers.
        netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
        insert(0, new OperInfo(null, new RemoteHandler(__updateEmail), null));
        insert(1, new OperInfo(null, new RemoteHandler(__deleteEmail), null));
    }

    // //一封email
    private int __updateEmail(Context cont, ByteArray buf)
    {
        msg.EmailList usermsg = (msg.EmailList)Protocol.parseFromArray("EmailList", buf);
        if (updateEmail != null)
            updateEmail(cont, usermsg);
        else
            ObjectMgr.trace("function updateEmail must override!");

        return 0;
    }

    private int __deleteEmail(Context cont, ByteArray buf)
    {
        msg.EmailIdList usermsg = (msg.EmailIdList)Protocol.parseFromArray("EmailIdList", buf);
        if (deleteEmail != null)
            deleteEmail(cont, usermsg);
        else
            ObjectMgr.trace("function deleteEmail must override!");

        // Returns 0 whether or not deleteEmail was assigned.
        return 0;
    }
}
}
