/*
 * Exercises the message and rpc libraries without a socket. One message round-trips through
 * ProtoWriterStream and ProtoReaderStream over a single MemoryStream. Two Wire objects play the
 * two ends of a connection, each with its own session from SessionMgr. What one end writes is kept
 * in its sent array, and the test hands it to the other end's receive, which feeds
 * Operator.handlePacket. This lets the tests inspect a call's bytes and route a response or a
 * server-side call by hand.
 */
using System;
using System.IO;
using Xunit;

namespace Game.Tests
{
    using idlrpc;
    using msg;
    using rpc;

    public class MessageLibTests
    {
        // one end of the connection: keeps the bytes the rpc layer writes, as Connection.rpcWrite sends them
        class Wire : ISocket
        {
            public RpcBridging rpcBridging { get; } = new RpcBridging();
            public int rpcId { get; }
            /// <summary>
            /// Holds only the last packet written. Each rpcWrite replaces it with a copy of the
            /// first buf.size bytes, because buf.data may be longer than what was written.
            /// </summary>
            public byte[] sent;
            public Session session;
            /// <summary>
            /// The session is built from this Wire's bridging, with the Wire itself as the socket.
            /// The tests rely on writes made on that session landing in this Wire's sent.
            /// </summary>
            public Wire(int id) { rpcId = id; session = SessionMgr.create(rpcBridging, this); }
            public int rpcWrite(NetInfo netInfo, ByteArray buf) { sent = new byte[buf.size]; Array.Copy(buf.data, sent, buf.size); return 0; }
            // what Connection.handler does with a packet from the other end
            public void receive(byte[] bytes) { ByteArray ba = new ByteArray(1); ba.writeBytes(bytes, bytes.Length); Operator.handlePacket(session, new NetInfo(), ba); }
        }

        [Fact]
        public void MessageWrittenWithWriterStreamReadsBackTheSame()
        {
            CallBossRankInfo info = new CallBossRankInfo { code = -2 };
            // The non-ASCII name and a damage beyond the int range (1e12 + 5, still exact in a
            // double) check that strings and large doubles survive the encoding.
            info.rankList.Add(new CallBossRank { rank = 1, name = "英雄", damage = 1e12 + 5 });
            info.rankList.Add(new CallBossRank { rank = 2, name = "two" });
            // myRank and killer are written into without being created here, so a new
            // CallBossRankInfo must already hold them.
            info.myRank.level = 70;
            info.killer.name = "boss";
            MemoryStream ms = new MemoryStream();
            ProtoWriterStream writer = new ProtoWriterStream();
            writer.set_stream(ms);
            info.Serialize(writer);
            // Flush pushes the writer's buffered bytes into ms before anything is read.
            writer.Flush();

            ProtoReaderStream reader = new ProtoReaderStream();
            reader.set_stream(ms);
            CallBossRankInfo back = new CallBossRankInfo();
            back.Deserialize(reader);

            Assert.Equal(-2, back.code);
            Assert.Equal(2, back.rankList.Count);
            Assert.Equal("英雄", back.rankList[0].name);
            Assert.Equal(1e12 + 5, back.rankList[0].damage);
            Assert.Equal(2, back.rankList[1].rank);
            Assert.Equal(70, back.myRank.level);
            Assert.Equal("boss", back.killer.name);
        }

        [Fact]
        public void LoginCallIsAnsweredToTheCallersResponseHandler()
        {
            // Distinct ids give each end its own rpcId, and each Wire has its own session and
            // bridging.
            Wire client = new Wire(9101), server = new Wire(9102);
            RPCC2LLogin login = new RPCC2LLogin();
            ObjectMgr.registerObject(RPCC2LLogin.__identity, login, client.session);
            CharactorList got = null;
            login.getCharactorList_response += m => got = m;
            // The async call only leaves the request bytes in client.sent. The answer comes later,
            // through getCharactorList_response.
            login.getCharactorList_async();

            // the server reads the call: kind, context id, object, operation
            ByteArray call = new ByteArray(1);
            call.writeBytes(client.sent, client.sent.Length);
            // Widths as read here: a byte for the kind, an int message id, a byte-length-prefixed
            // object name, then a short operation index (2 for getCharactorList).
            Assert.Equal(MessageType.MessageTypeCall, call.readByte());
            // The message id ties the response back to the pending call, so it is passed on in the
            // Context of responseAsync.
            int messageId = call.readInt();
            Assert.Equal("C2LLogin", call.readString(call.readByte()));
            Assert.Equal(2, call.readShort());

            CharactorList reply = new CharactorList { account = "acc" };
            reply.charList.Add(new CharactorInfo { name = "hero", level = 7 });
            Operator.responseAsync(new Context { session = server.session, netInfo = new NetInfo(), messageId = messageId }, reply);
            // The server's response bytes go into the client end, whose registered object raises
            // the response event that sets got.
            client.receive(server.sent);

            Assert.Equal("acc", got.account);
            Assert.Equal("hero", got.charList[0].name);
            Assert.Equal(7, got.charList[0].level);
        }

        [Fact]
        public void ServerCallReachesTheRegisteredObjectsHandler()
        {
            Wire client = new Wire(9103), server = new Wire(9104);
            RPCL2CLogin l2c = new RPCL2CLogin();
            // This time the client end holds the object that receives calls from the other end.
            ObjectMgr.registerObject(RPCL2CLogin.__identity, l2c, client.session);
            RetCode got = null;
            l2c.exit += (cont, m) => got = m;

            // The server end sends a Call that names the registered identity and operation 0,
            // whose handler is exit. The last argument is left null.
            Operator.invokeAsync(new Context { session = server.session, netInfo = new NetInfo() },
                new Call { identity = RPCL2CLogin.__identity, oper = 0, msg = new RetCode { code = 5 } }, null);
            client.receive(server.sent);

            Assert.Equal(5, got.code);
        }
    }
}
