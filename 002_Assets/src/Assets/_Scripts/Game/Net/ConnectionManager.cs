/*
 * Static registry mapping string ids to IConnection objects. setManager installs the manager and
 * stores its main connection under "default", and getConnection asks the manager for a new
 * connection the first time an id is seen, then caches it.
 */
using System.Collections.Generic;

namespace AssemblyCSharp
{
class ConnectionManager
{
    public static string DEFAULT = "default";
    private static IConnectionManager manager;

    public static void setManager(IConnectionManager value)
    {
        manager = value;
        d[DEFAULT] = value.getMainConnection();
    }
    public static IConnectionManager getManager()
    {
        return manager;
    }

    private static Dictionary<string, IConnection> d = new Dictionary<string, IConnection>();

    /// <summary>
    /// If the id is not cached and setManager has not run, manager is null and the call throws.
    /// </summary>
    public static IConnection getConnection(string id = "default")
    {
        IConnection cnn;
        d.TryGetValue(id, out cnn);
        if (cnn == null)
        {
            d[id] = cnn = manager.getConnection();
        }
        return cnn;
    }
}
}
