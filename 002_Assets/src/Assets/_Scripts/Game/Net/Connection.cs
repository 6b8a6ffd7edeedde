/*
 * Runs one TCP link to a game server and also serves as the socket for an rpc Session, whose
 * outgoing packets reach the wire through rpcWrite. connect resolves the address, starts a connect
 * and waits up to 8 seconds for it, then resets state and raises an event named after the
 * connection through MsgUtil. onBagTimer must be called repeatedly: each call reads waiting bytes
 * into a ByteArrayBuffer, splits them into packets queued in bagArray, and dispatches up to bagMax
 * of them. Socket failures go through showReLoginTip, which tears down the link, timers and
 * listeners before showing a relogin dialog.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using UnityEngine;

namespace AssemblyCSharp
{
    /// <summary>
    /// The constructor creates the rpc Session with this object as its socket, so the session's
    /// writes arrive at rpcWrite.
    /// </summary>
    class Connection : IConnection, rpc.ISocket
    {
        public string connerctionName;
        public string server;
        public int port;
        public rpc.Session session;
        private bool isBlock;
        private int _rpcId;
        private ByteArrayBuffer buffer;
        /// <summary>
        /// Caps how many queued packets one onBagTimer call dispatches; with the default 30 and 45
        /// packets queued, 15 wait for the next call.
        /// </summary>
        public int bagMax = 30;
        private Socket socket = null;
        /// <summary>
        /// Complete packets waiting for dispatch, kept in arrival order and removed from the front.
        /// </summary>
        private List<byte[]> bagArray = new List<byte[]>();
        /// <summary>
        /// Reset to 0 on every successful connect and post-incremented by serialNumber.
        /// </summary>
        private int _serialNumber = 0;
        private bool is_abort = false;
        private rpc.RpcBridging bridging = new rpc.RpcBridging();
        private rpc.NetInfo info = new rpc.NetInfo();
        public bool isIPv4 = true;
        public bool isIP = true;

        public Connection(string server, int port, string name, int id = 1)
        {
            buffer = new ByteArrayBuffer();
            setServerInfo(server, port);
            connerctionName = name;
            _rpcId = id;
            session = rpc.SessionMgr.create(bridging, this);
        }

        /// <summary>
        /// A null server or a port of zero or less leaves the stored value unchanged, which lets
        /// reconnect call connect(null, 0) and reuse the last endpoint.
        /// </summary>
        private void setServerInfo(string server, int port)
        {
            if (server != null)
            {
                this.server = server;
            }
            if (port > 0)
            {
                this.port = port;
            }
        }

        /// <summary>
        /// Every path returns false, so callers cannot learn the outcome from the result; success
        /// shows up only as the MsgUtil event raised in connectCallback.
        /// </summary>
        public bool connect(string server, int port)
        {
            setServerInfo(server, port);
            server = this.server;
            port = this.port;
            isIPv4 = SDKInfo.isIPv4;
            // When SDKInfo reports a non-IPv4 network, a dotted address is rewritten into the
            // 64:ff9b:: form and the socket is created for IPv6.
            if (!isIPv4) server = FromIPv4ToIPv6(server);
            // An existing socket is reused; close sets the field to null, so the next connect
            // after a close creates a socket for the current address family.
            if (socket == null)
            {
                AddressFamily family = isIPv4 ? AddressFamily.InterNetwork : AddressFamily.InterNetworkV6;
                socket = new Socket(family, SocketType.Stream, ProtocolType.Tcp);
            }
            if (isIPv4) socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
            if (socket.Connected)
            {
                return false;
            }

            IPAddress address;
            // A converted 64:ff9b:: string contains the letters of ff9b, so it fails this check
            // and takes the DNS branch.
            isIP = isNumber(server.Split('.'));
            if (isIP)
            {
                address = IPAddress.Parse(server);
                Debug.Log("net#isipv##ip=" + address);
            }
            else
            {
                IPHostEntry entry = Dns.GetHostEntry(server);
                // Prefers a resolved address in the socket's own family and falls back to the
                // first entry; an empty AddressList makes the fallback throw.
                address = Array.Find(entry.AddressList, a => a.AddressFamily == socket.AddressFamily) ?? entry.AddressList[0];
                Debug.Log("net#isipv##ip2=" + address);
            }
            IPEndPoint endPoint = new IPEndPoint(address, port);

            // On this platform the connect stays asynchronous and connectCallback completes it
            // later, so the method returns at once without waiting.
            if (Application.platform == RuntimePlatform.WindowsWebPlayer)
            {
                socket.BeginConnect(endPoint, new AsyncCallback(connectCallback), socket);
                return false;
            }

            IAsyncResult result;
            try
            {
                // connectCallbackLog does nothing, so completion is judged synchronously below
                // from the wait result and socket.Connected.
                result = socket.BeginConnect(endPoint, new AsyncCallback(connectCallbackLog), socket);
            }
            catch (ArgumentNullException)
            {
                showReLoginTip("10001");
                return false;
            }
            catch (SocketException)
            {
                showReLoginTip("10001");
                return false;
            }
            catch (ObjectDisposedException)
            {
                showReLoginTip("10001");
                return false;
            }
            catch (System.Security.SecurityException)
            {
                showReLoginTip("10001");
                return false;
            }
            catch (InvalidOperationException)
            {
                showReLoginTip("10001");
                return false;
            }

            bool connected = false;
            try
            {
                // Blocks the calling thread for up to 8000 ms; a timeout leaves connected false
                // and the socket is then closed.
                connected = result.AsyncWaitHandle.WaitOne(8000, true);
            }
            catch (SocketException)
            {
            }
            // A failed attempt both shows the relogin tip and closes the socket; only a success
            // reaches connectCallback.
            if (socket == null || !socket.Connected)
            {
                showReLoginTip("10001");
            }
            if (!connected || socket == null || !socket.Connected)
            {
                close();
            }
            else
            {
                // Passing null skips EndConnect, because the wait above has already confirmed the
                // connection.
                connectCallback(null);
            }
            return false;
        }

        public void reconnect()
        {
            if (socket != null && socket.Connected) return;
            connect(null, 0);
        }

        private void connectCallbackLog(IAsyncResult asyncConnect)
        {
        }

        /// <summary>
        /// When asyncConnect is not null, EndConnect must succeed before state is reset; a failure
        /// there shows the tip and raises no event.
        /// </summary>
        private void connectCallback(IAsyncResult asyncConnect)
        {
            if (asyncConnect != null)
            {
                try
                {
                    ((Socket)asyncConnect.AsyncState).EndConnect(asyncConnect);
                }
                catch (Exception)
                {
                    showReLoginTip("10001");
                    return;
                }
            }
            is_abort = false;
            _serialNumber = 0;
            MsgUtil.callFunc(connerctionName, null);
        }

        /// <summary>
        /// Reads from the socket first, then dispatches. While isBlock is set, packets keep piling
        /// up in bagArray but none are handled.
        /// </summary>
        public virtual void onBagTimer()
        {
            ReceiveSorket();
            if (isBlock) return;
            for (int i = 0; i < bagMax; i++)
            {
                if (bagArray.Count == 0)
                {
                    return;
                }
                byte[] bag = bagArray[0];
                bagArray.RemoveAt(0);
                handler(bag);
            }
        }

        /// <summary>
        /// A packet that ByteCodeFrame cannot decode is treated as rpc: its first short becomes
        /// netNumber and the rest goes to rpc.Operator. The same info object is reused for every
        /// such packet.
        /// </summary>
        protected void handler(byte[] ba)
        {
            ByteCode bc = ByteCodeFrame.decode(ba);
            if (bc != null)
            {
                MsgUtil.callFunc(bc.getTypeId().ToString(), bc);
                return;
            }
            rpc.ByteArray byteArray = new rpc.ByteArray(1);
            byteArray.writeBytes(ba, ba.Length);
            info.netNumber = byteArray.readShort();
            info.netID = 0d;
            rpc.Operator.handlePacket(session, info, byteArray);
        }

        private void ReceiveSorket()
        {
            if (Application.platform != RuntimePlatform.WindowsWebPlayer && socket == null)
            {
                showReLoginTip("10001");
                return;
            }
            if (!socket.Connected)
            {
                showReLoginTip("10003");
                return;
            }
            try
            {
                // Returning when nothing is Available keeps Receive from blocking the thread that
                // calls onBagTimer.
                if (!socket.Connected || socket.Available <= 0)
                {
                    return;
                }
                byte[] data = new byte[4096];
                int length = socket.Receive(data, 4096, SocketFlags.None);
                // A read of zero bytes means the peer closed the link. The socket is closed but
                // not set to null, so the next call sees it disconnected and shows tip 10003.
                if (length <= 0)
                {
                    socket.Close();
                    return;
                }
                byte[] received = new byte[length];
                Array.Copy(data, 0, received, 0, length);
                // The buffer keeps partial data between calls; split yields only complete packets,
                // or null when none is complete yet.
                buffer.pushByteArray(received);
                List<byte[]> bags = buffer.split();
                if (bags == null)
                {
                    return;
                }
                bagArray.AddRange(bags);
            }
            catch (SocketException)
            {
                showReLoginTip("10001");
            }
            catch (ArgumentNullException)
            {
                showReLoginTip("10001");
            }
            catch (ObjectDisposedException)
            {
                showReLoginTip("10001");
            }
            catch (System.Security.SecurityException)
            {
                showReLoginTip("10001");
            }
        }

        /// <summary>
        /// A BaseCmd is sent as its type id with an empty body, and any other message is serialized
        /// by MsgUtil. The ICmd cast happens outside the try, so a message that is not an ICmd
        /// throws to the caller.
        /// </summary>
        public void sendMsg<T>(T msg)
        {
            byte[] frame = ByteCodeFrame.encode(((ICmd)msg).getTypeId(), 0, msg is BaseCmd ? new byte[0] : MsgUtil.serialize(msg));
            try
            {
                socket.Send(frame);
            }
            catch (Exception)
            {
                showReLoginTip("10003");
            }
        }

        /// <summary>
        /// Every failure path ends here: beforeReLogin tears everything down first, and the
        /// dialog's confirm button, labelled from key 10002, calls reLogin.
        /// </summary>
        private void showReLoginTip(string msgKey)
        {
            beforeReLogin();
            TipDialog.Show(Lang.getValue(msgKey), new VoidCallback(reLogin), null, Lang.getValue("10002"), "Cancel", 0, 0);
        }

        public void beforeReLogin()
        {
            // Closing comes before disposing the timers, so the timer that drives onBagTimer
            // cannot read from a half-torn socket during the relogin.
            close();
            FrameTimerManager.getInstance().dispose();
            FrameTimerManager.getTimer("default").dispose();
            FrameTimerManager.getTimer("audioManager").dispose();
            MsgUtil.removeAllEventListener();
        }

        public void reLogin()
        {
            ReLoginManager.reLogin();
        }

        protected int serialNumber()
        {
            // Post-increment: the first call after a connect returns 0, the next returns 1.
            return _serialNumber++;
        }

        public bool isConnect()
        {
            return socket != null && socket.Connected;
        }

        /// <summary>
        /// Drops any partial data held in the buffer. The field is set to null even when the socket
        /// was never connected, so the next connect always starts with a new socket.
        /// </summary>
        public virtual void close()
        {
            buffer.clear();
            if (socket != null && socket.Connected)
            {
                socket.Shutdown(SocketShutdown.Both);
                if (socket.Connected)
                {
                    socket.Close();
                }
            }
            socket = null;
        }

        public rpc.RpcBridging rpcBridging
        {
            get { return bridging; }
        }

        public int rpcId
        {
            get { return _rpcId; }
        }

        /// <summary>
        /// Frames a packet as a 4-byte length, a 2-byte netNumber, then the payload, in machine
        /// byte order. The length counts netNumber plus payload but not itself: a 10-byte payload
        /// gives a 16-byte packet with length 12. Returns 0 on success and 1 on any failure.
        /// </summary>
        public int rpcWrite(rpc.NetInfo netInfo, rpc.ByteArray buf)
        {
            if (socket == null || !socket.Connected)
            {
                showReLoginTip("10001");
                return 1;
            }
            byte[] data = buf.data;
            int size = buf.size;
            short netNumber = netInfo.netNumber;
            byte[] packet = new byte[size + 6];
            Array.Copy(BitConverter.GetBytes(size + 2), 0, packet, 0, 4);
            Array.Copy(BitConverter.GetBytes(netNumber), 0, packet, 4, 2);
            Array.Copy(data, 0, packet, 6, size);
            try
            {
                socket.Send(packet, 0, packet.Length, SocketFlags.None);
                return 0;
            }
            catch (SocketException)
            {
                showReLoginTip("10003");
            }
            catch (ArgumentNullException)
            {
                showReLoginTip("10003");
            }
            catch (ArgumentOutOfRangeException)
            {
                showReLoginTip("10003");
            }
            catch (ObjectDisposedException)
            {
                showReLoginTip("10003");
            }
            return 1;
        }

        /// <summary>
        /// Pauses or resumes packet dispatch in onBagTimer without stopping reads from the socket.
        /// </summary>
        public void setBlock(bool v)
        {
            isBlock = v;
        }

        /// <summary>
        /// Pads to at least two hex digits: "10" becomes "0a" and "255" becomes "ff". A non-numeric
        /// input makes Convert.ToInt32 throw.
        /// </summary>
        private string FromDecimalToHexa(string strTen)
        {
            int value = Convert.ToInt32(strTen);
            string hex = Convert.ToString(value, 16);
            if (hex.Length <= 1) hex = "0" + hex;
            return hex;
        }

        private string FromIPv4ToIPv6(string ipv4)
        {
            if (ipv4.Contains(":"))
            {
                return ipv4;
            }
            string[] parts = ipv4.Split('.');
            if (!isNumber(parts))
            {
                isIP = false;
                return ipv4;
            }
            Debug.Log("=========" + ipv4);
            return string.Format("64:ff9b::{0}{1}:{2}{3}", FromDecimalToHexa(parts[0]), FromDecimalToHexa(parts[1]), FromDecimalToHexa(parts[2]), FromDecimalToHexa(parts[3]));
        }

        /// <summary>
        /// Returns false as soon as any part matches the letter class [a-zA-X], and true otherwise,
        /// including for an empty array.
        /// </summary>
        private bool isNumber(string[] ips)
        {
            for (int i = 0; i < ips.Length; i++)
            {
                if (Regex.Matches(ips[i], "[a-zA-X]").Count != 0) return false;
            }
            return true;
        }
    }
}
