namespace AssemblyCSharp
{
    //a connection as the proxies hold it: ByteCode messages out, onBagTimer hands what came in to MsgUtil and the rpc layer
    public interface IConnection
    {
        void sendMsg<T>(T msg);
        bool isConnect();
        void onBagTimer();
        void close();
        void setBlock(bool v);
    }
}
