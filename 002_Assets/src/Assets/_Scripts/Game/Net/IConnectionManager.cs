/*
 * Contract for connecting, getting connections and sending heartbeats.
 */
namespace AssemblyCSharp
{
    public interface IConnectionManager
    {
        IConnection getMainConnection();
        IConnection getConnection();
        void connect(string server, int port);
        void heart();
    }
}
