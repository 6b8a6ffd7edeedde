/*
 * Wraps a single connection named "MainConnection", so both getters return the same object. The
 * constructor hands that connection's session to rpc.ObjectMgr, and heart sends a BaseCmd over the
 * connection.
 */
namespace AssemblyCSharp
{
    //the game server's connection, that ServerProxy creates and hands to ConnectionManager.setManager
    public class Net : IConnectionManager
    {
        private Connection main = new Connection(null, 0, "MainConnection", 1);

        public Net()
        {
            rpc.ObjectMgr.session = main.session;
        }

        public IConnection getMainConnection()
        {
            return main;
        }

        public IConnection getConnection()
        {
            return main;
        }

        public void connect(string server, int port)
        {
            main.connect(server, port);
        }

        public void heart()
        {
            main.sendMsg<BaseCmd>(new BaseCmd(10999999));
        }
    }
}
