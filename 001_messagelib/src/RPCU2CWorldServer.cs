/*
 * Receives five kinds of pushed message, numbered 0 to 4. Each is registered in the middle slot of
 * its operation, with the reply and error slots left null. Every handler decodes the bytes under a
 * fixed type name, passes the Context and the decoded object to its public delegate, traces if the
 * delegate is unset, and returns 0. Unlike the client reply handlers, these handlers never call
 * ObjectMgr.response.
 */
namespace idlrpc
{
    using rpc;

    public class RPCU2CWorldServer : RpcObject
    {
        public const string __identity = "U2CWorldServer";

        public RPCU2CWorldServer()
        {
            this.identity = RPCU2CWorldServer.__identity;
            this.netNumber = NetInfo.NET_NUMBER_toStruct(23,1);
            // Numbers 0 to 4 identify which incoming push reaches which decoder, so moving a line
            // changes how messages are parsed.
            insert(0, new OperInfo(null, __updateWorldServer, null));
            insert(1, new OperInfo(null, __updateMineralsRobList, null));
            insert(2, new OperInfo(null, __updatePersionalRob, null));
            // Operations 3 and 4 both carry a plain Int, so only the operation number tells
            // updateRobState apart from updateRobStateEx.
            insert(3, new OperInfo(null, __updateRobState, null));
            insert(4, new OperInfo(null, __updateRobStateEx, null));
        }

        // function: updateWorldServer
        public delegate void updateWorldServerHandler(Context cont, msg.WorldServer msg);
        /// <summary>
        /// Assigning with `=` replaces any previous handler; `+=` lets several listeners receive
        /// the same decoded WorldServer.
        /// </summary>
        public updateWorldServerHandler updateWorldServer;
        int __updateWorldServer(Context cont, ByteArray buf)
        {
            // If the parsed object is not a WorldServer, the cast throws before the delegate runs.
            msg.WorldServer request = (msg.WorldServer)Protocol.parseFromArray("WorldServer", buf);
            if(updateWorldServer != null)
            {
                updateWorldServer(cont, request);
            }
            else
            {
                ObjectMgr.trace("function updateWorldServer must override!");
            }
            // Returns 0 whether or not a handler ran, as does every handler in this class.
            return 0;
        }
        // function: updateMineralsRobList
        public delegate void updateMineralsRobListHandler(Context cont, msg.MineralsRobList msg);
        public updateMineralsRobListHandler updateMineralsRobList;
        int __updateMineralsRobList(Context cont, ByteArray buf)
        {
            msg.MineralsRobList request = (msg.MineralsRobList)Protocol.parseFromArray("MineralsRobList", buf);
            if(updateMineralsRobList != null)
            {
                updateMineralsRobList(cont, request);
            }
            else
            {
                ObjectMgr.trace("function updateMineralsRobList must override!");
            }
            return 0;
        }
        // function: updatePersionalRob
        public delegate void updatePersionalRobHandler(Context cont, msg.PersionalRob msg);
        public updatePersionalRobHandler updatePersionalRob;
        int __updatePersionalRob(Context cont, ByteArray buf)
        {
            msg.PersionalRob request = (msg.PersionalRob)Protocol.parseFromArray("PersionalRob", buf);
            if(updatePersionalRob != null)
            {
                updatePersionalRob(cont, request);
            }
            else
            {
                ObjectMgr.trace("function updatePersionalRob must override!");
            }
            return 0;
        }
        // function: updateRobState
        public delegate void updateRobStateHandler(Context cont, msg.Int msg);
        public updateRobStateHandler updateRobState;
        int __updateRobState(Context cont, ByteArray buf)
        {
            msg.Int request = (msg.Int)Protocol.parseFromArray("Int", buf);
            if(updateRobState != null)
            {
                updateRobState(cont, request);
            }
            else
            {
                ObjectMgr.trace("function updateRobState must override!");
            }
            return 0;
        }
        // function: updateRobStateEx
        public delegate void updateRobStateExHandler(Context cont, msg.Int msg);
        public updateRobStateExHandler updateRobStateEx;
        int __updateRobStateEx(Context cont, ByteArray buf)
        {
            msg.Int request = (msg.Int)Protocol.parseFromArray("Int", buf);
            if(updateRobStateEx != null)
            {
                updateRobStateEx(cont, request);
            }
            else
            {
                ObjectMgr.trace("function updateRobStateEx must override!");
            }
            return 0;
        }
    } // class RPCU2CWorldServer
} // namespace idlrpc
