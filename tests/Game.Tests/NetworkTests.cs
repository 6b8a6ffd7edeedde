/*
 * Sends a mount info request over a real loopback TCP connection and answers it by hand from the
 * test side. The Net manager connects to a listener on a free port, and the test reads the request
 * frame the client wrote. The test then writes an answer frame and checks that the answer reaches
 * a mediator registered with AppFacade for the notification rGetMountInfo.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AssemblyCSharp;
using Proto;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Xunit;

namespace Game.Tests
{
    public class NetworkTests
    {
        /// <summary>
        /// Records the body of the last rGetMountInfo notification, or null if that body is not a
        /// MountInfoVO.
        /// </summary>
        class MountInfoMediator : Mediator
        {
            public MountInfoVO info;

            public MountInfoMediator() : base("NetworkTestsMountInfo", null) { }

            public override IList<string> ListNotificationInterests() { return new List<string> { "rGetMountInfo" }; }

            public override void HandleNotification(INotification notification) { info = notification.Body as MountInfoVO; }
        }

        [Fact]
        public void MountInfoRequestAndAnswerCrossARealConnection()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Net net = new Net();
            ConnectionManager.setManager(net);
            // The listener was started before connect, so AcceptTcpClient below gets this client's
            // socket.
            net.connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            NetworkStream server = listener.AcceptTcpClient().GetStream();
            // Reads on the server stream throw after five seconds, so a missing request fails the
            // test rather than blocking it.
            server.ReadTimeout = 5000;
            MountInfoMediator mediator = new MountInfoMediator();
            AppFacade.getInstance().RegisterMediator(mediator);

            new MountProxy().sMountInfo();
            BinaryReader request = new BinaryReader(server);
            // The length counts the net number, type id and error code (2 + 4 + 4 = 10) plus any
            // body; this request has none.
            Assert.Equal(10, request.ReadInt32());          // length of what follows
            Assert.Equal(ByteCodeFrame.NET_NUMBER, request.ReadInt16());   // ByteCode mark where rpc packets have their net number
            Assert.Equal(11400401, request.ReadInt32());    // type id
            Assert.Equal(0, request.ReadInt32());           // error code; BaseCmd: no body

            // The answer carries type id 51400401 and a serialized Proto body, so its length field
            // is 10 plus body.Length.
            byte[] body = MsgUtil.serialize(new Proto51400401 { item_money = 5, mount_grade = 7, mount_prop = 11, mount_shape = 3 });
            BinaryWriter answer = new BinaryWriter(server);
            answer.Write(10 + body.Length);
            answer.Write(ByteCodeFrame.NET_NUMBER);
            answer.Write(51400401);
            answer.Write(0);
            answer.Write(body);
            // The test drives the main connection itself by calling onBagTimer every 10 ms, up to
            // 500 times (about five seconds), until the mediator has the info.
            for (int i = 0; i < 500 && mediator.info == null; i++)
            {
                Thread.Sleep(10);
                net.getMainConnection().onBagTimer();
            }
            listener.Stop();

            Assert.NotNull(mediator.info);
            Assert.Equal(new[] { 5, 7, 11, 3 }, new[] { mediator.info.item_money, mediator.info.mount_grade, mediator.info.mount_prop, mediator.info.mount_shape });
        }
    }
}
