/*
 * Base class for the generated RPC proxies. Subclasses fill _operList with handlers by operation
 * number. __async sends a call stamped with this object's session, identity, netNumber and netID.
 * __response, __exception and __dispatch look the number up to route replies, errors and incoming
 * calls.
 */
using System.Collections.Generic;

namespace rpc
{
    public class RpcObject
    {
        private System.Collections.Generic.Dictionary<int, OperInfo> _operList = new System.Collections.Generic.Dictionary<int,OperInfo>();

        public Session session; //连接通道
        public string   identity;   //对象名称
        public short    netNumber;  //消息号段
        public double   netID;      //对象id

        protected void insert(int oper, OperInfo operInfo)
        {
            _operList[oper] = operInfo;
        }

        public int __dispatch(Context cont, Call call, ByteArray buf)
        {
            // The bound uses Count, so slots must be inserted as 0 to Count-1 without gaps. A
            // number in range whose slot has no remote handler returns 4.
            if (call.oper < 0 || call.oper >= _operList.Count || _operList[call.oper]._remote == null)
            {
                return 4;
            }
            else
            {
                return _operList[call.oper]._remote(cont, buf);
            }
        }
        public void __response(int oper, ByteArray buf)
        {
            // Out-of-range numbers and slots without a handler are ignored with no trace.
            if (oper >= 0 && oper < _operList.Count && _operList[oper]._response != null)
            {
                _operList[oper]._response(buf);
            }
        }
        public void __exception(int oper, int err)
        {
            if (oper >= 0 && oper < _operList.Count && _operList[oper]._exception != null)
            {
                _operList[oper]._exception(err);
            }
        }

        protected void __async(int oper, msg.ProtoMessage msg,  RpcObject backobj = null, int time_out = 10)
        {
            // Each call builds a new context, call and NetInfo from the current fields, so a later
            // change to session or netID affects only later calls.
            Context cont    = new Context();    //调用上下文
            Call    call    = new Call();
            NetInfo netInfo = new NetInfo();    //通信属性

            netInfo.netNumber   = this.netNumber;
            netInfo.netID       = this.netID;

            cont.session = this.session;
            cont.netInfo = netInfo;

            call.identity   = this.identity;
            call.oper       = oper;
            call.msg        = msg;

            Operator.invokeAsync(cont, call, backobj, time_out);
        }

    }
}
