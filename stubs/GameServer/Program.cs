// Stand-in for the game's login and game servers (not part of the client): one console program on 127.0.0.1.
// It speaks the client's framing: rpc packets as Connection.rpcWrite frames them, ByteCode frames as ByteCodeFrame does.
// Login RPCs (C2LLogin, CGLogin, CUHuman.getCharacter) are answered from what the client sent; the characters created
// are kept; C2UTrade.requestKey names this server as the trade server. Any other call is answered with the message
// the replies name for it, and after a call or a ByteCode request the server sends what the replies name for it:
// ByteCode frames and calls of the client's own objects (U2C…), as the real server pushes. Every ByteCode frame and
// rpc call is logged.
// On the same port it answers the client's http requests as its center and resource servers do: the server list
// (ServerList) names this server; a file under /lyResources/ comes from the resource folder (a .data file gzipped, as
// ConfigManager unpacks it; lua.data the folder lua/ zipped, as LuaManager unpacks it; a binary file X from its hex text
// X.hex); any other file (versions, res_path, art) is empty.
// usage: GameServer [port (default 8001)] [replies: a folder (every file in it) or a file, see readReplies and the README]
//        [resource folder (002_Assets/lyResources)]
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using AssemblyCSharp;
using msg;
using rpc;

class GameServer : ISocket
{
    static readonly object turn = new object();
    static readonly Dictionary<string, List<object>> pushes = new Dictionary<string, List<object>>();   //ByteCode frames, Calls
    static readonly Dictionary<string, List<ProtoMessage>> answers = new Dictionary<string, List<ProtoMessage>>();
    static readonly Dictionary<string, List<CharactorInfo>> characters = new Dictionary<string, List<CharactorInfo>>();
    static int port, nextObjId = 1000;
    static string resources;
    static readonly int HTTP_GET = BitConverter.ToInt32(Encoding.ASCII.GetBytes("GET "));   //where a frame has its length

    readonly Socket socket;
    readonly Session session;
    string account = "";
    CharactorInfo chosen;
    readonly Dictionary<string, int> asked = new Dictionary<string, int>();   //how often each call was answered

    public RpcBridging rpcBridging { get; } = new RpcBridging();
    public int rpcId { get; }

    GameServer(Socket socket, int id)
    {
        this.socket = socket;
        rpcId = id;
        session = SessionMgr.create(rpcBridging, this);
    }

    static void Main(string[] args)
    {
        port = args.Length > 0 ? int.Parse(args[0]) : 8001;
        if (args.Length > 1) readReplies(args[1]);
        if (args.Length > 2) resources = args[2];
        register();
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("GameServer on 127.0.0.1:" + port);
        for (int id = 1; ; id++)
        {
            GameServer client = new GameServer(listener.AcceptSocket(), id);
            new Thread(client.read) { IsBackground = true }.Start();
        }
    }

    //the replies, a line each ("trigger what", # comments): the trigger is an rpc call (Identity.oper) or a ByteCode
    //request (its type id); what is sent for it is
    //  MessageName body               the call's answer (several: given in turn, the last to every later call)
    //  U2CXxx.oper MessageName body   a call of the client's object, after the answer
    //  typeId errorCode body          a ByteCode frame, after the answer (its body a Proto<typeId> message)
    //where a body is the message's fields as JSON ({"type":1,"list":[{…}]}) or as hex (as the game writes it), or empty
    static void readReplies(string path)
    {
        string[] files = Directory.Exists(path) ? Directory.GetFiles(path) : new[] { path };
        Array.Sort(files, StringComparer.Ordinal);
        foreach (string file in files)
            foreach (string line in File.ReadAllLines(file))
            {
                string[] p = line.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length < 2 || p[0].StartsWith("#")) continue;
                string[] w = p[1].Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                string body = w.Length > 2 ? w[2].Trim() : "";
                try
                {
                    if (char.IsDigit(w[0][0]))
                        push(p[0], ByteCodeFrame.encode(int.Parse(w[0]), int.Parse(w[1]), bytes(typeof(ICmd).Assembly.GetType("Proto.Proto" + w[0]), body)));
                    else if (w[0].Contains('.'))
                        push(p[0], new Call { identity = w[0].Split('.')[0], oper = int.Parse(w[0].Split('.')[1]), msg = message(w[1], body) });
                    else
                    {
                        if (!answers.ContainsKey(p[0])) answers[p[0]] = new List<ProtoMessage>();
                        answers[p[0]].Add(message(w[0], p[1].Substring(w[0].Length).Trim()));
                    }
                }
                catch (System.Exception e) { throw new InvalidDataException(file + ": " + line, e); }
            }
    }

    static void push(string trigger, object what)
    {
        if (!pushes.ContainsKey(trigger)) pushes[trigger] = new List<object>();
        pushes[trigger].Add(what);
    }

    static readonly JsonSerializerOptions fields = new JsonSerializerOptions { IncludeFields = true };

    //a message of MessageLib by its name (the class the game's ProtoFactory makes), from its fields or hex
    static ProtoMessage message(string name, string body)
    {
        if (body.StartsWith("{")) return (ProtoMessage)JsonSerializer.Deserialize(body, ProtoFactory.Instance().create_instance(name).GetType(), fields);
        byte[] hex = Convert.FromHexString(Regex.Replace(body, "\\s", ""));
        ByteArray buf = new ByteArray(1);
        buf.writeBytes(hex, hex.Length);
        return Protocol.parseFromArray(name, buf);
    }

    //a ByteCode body: a Proto message from its fields, written with protobuf-net as MsgUtil does, or hex
    static byte[] bytes(Type proto, string body)
    {
        if (!body.StartsWith("{")) return Convert.FromHexString(Regex.Replace(body, "\\s", ""));
        MemoryStream stream = new MemoryStream();
        ProtoBuf.Serializer.NonGeneric.Serialize(stream, JsonSerializer.Deserialize(body, proto, fields));
        return stream.ToArray();
    }

    //the server side of the login objects: a remote handler for each operation the client calls
    //(its other operations, up to the last one the replies name, are answered as the replies say)
    class Served : RpcObject
    {
        readonly List<int> own = new List<int>();
        public Served(string id) { identity = id; ObjectMgr.registerObject(id, this, null); served.Add(this); }
        public Served on(int oper, RemoteHandler remote) { own.Add(oper); insert(oper, new OperInfo(null, remote)); return this; }
        public void replied(int last)
        {
            for (int oper = 0; oper <= last; oper++)
            {
                Call call = new Call { identity = identity, oper = oper };
                if (!own.Contains(oper)) insert(oper, new OperInfo(null, (c, b) => new Unserved().handleCall(c, call, null) == HANDLERETURN.handleOk ? 0 : 4));
            }
        }
    }
    static readonly List<Served> served = new List<Served>();

    //the calls of objects this server does not serve: answered with the reply file's message, if it names one
    class Unserved : ILuaRpc
    {
        public int handleCall(Context cont, Call call, byte[] buf)
        {
            List<ProtoMessage> m;
            string name = call.identity + "." + call.oper;
            if (!answers.TryGetValue(name, out m)) return HANDLERETURN.handleNotExist;
            Dictionary<string, int> asked = clients[cont.session].asked;
            asked[name] = asked.GetValueOrDefault(name) + 1;
            Operator.responseAsync(cont, m[Math.Min(asked[name], m.Count) - 1]);
            return HANDLERETURN.handleOk;
        }
        public int handleCallBack(Context cont, byte[] buf) { return HANDLERETURN.handleNotExist; }
        public void bindSession(int handle) { }
        public void unBindSession(int handle) { }
        public void handleTimeout(int handle) { }
    }

    static void register()
    {
        ObjectMgr.luaRpc = new Unserved();
        new Served("C2LLogin").on(0, (c, b) => 0)
            .on(1, (c, b) => of(c).verifyLogin(c, (LoginFirst)Protocol.parseFromArray("LoginFirst", b)))
            .on(2, (c, b) => of(c).charactorList(c))
            .on(3, (c, b) => of(c).createCharactor(c, (CreateCharactor)Protocol.parseFromArray("CreateCharactor", b)))
            .on(4, (c, b) => of(c).requestLoginGame(c, (LoginSecond)Protocol.parseFromArray("LoginSecond", b)))
            .on(5, (c, b) => answer(c, new MyString { val = "Hero" + Interlocked.Increment(ref nextObjId) }));
        new Served("CGLogin").on(0, (c, b) => answer(c, Protocol.parseFromArray("SysTime", b)))
            .on(1, (c, b) => of(c).thirdLogin(c, (LoginThird)Protocol.parseFromArray("LoginThird", b)));
        new Served("CUHuman").on(0, (c, b) => of(c).getCharacter(c));
        new Served("C2UTrade").on(0, (c, b) => answer(c, new TradeLogin { ip = "127.0.0.1", port = port, key = of(c).account }));
        foreach (Served s in served)
            foreach (string call in answers.Keys)
                if (call.StartsWith(s.identity + ".")) s.replied(int.Parse(call.Substring(s.identity.Length + 1)));
    }

    static readonly Dictionary<Session, GameServer> clients = new Dictionary<Session, GameServer>();
    static GameServer of(Context c) { return clients[c.session]; }

    static int answer(Context c, ProtoMessage m)
    {
        Operator.responseAsync(c, m);
        return 0;
    }

    int verifyLogin(Context c, LoginFirst m)
    {
        account = m.account;
        Console.WriteLine("verifyLogin " + account);
        return answer(c, new LoginFirstR { account = account });
    }

    List<CharactorInfo> list()
    {
        if (!characters.ContainsKey(account)) characters[account] = new List<CharactorInfo>();
        return characters[account];
    }

    int charactorList(Context c)
    {
        CharactorList r = new CharactorList { account = account, psId = 1 };
        r.charList.AddRange(list());
        return answer(c, r);
    }

    int createCharactor(Context c, CreateCharactor m)
    {
        Console.WriteLine("createCharactor " + m.name + " " + m.occ);
        list().Add(new CharactorInfo { name = m.name, occ = m.occ, level = 1, objId = Interlocked.Increment(ref nextObjId), tm = Environment.TickCount });
        return charactorList(c);
    }

    int requestLoginGame(Context c, LoginSecond m)
    {
        CharactorInfo role = list().Find(r => r.objId == m.objId);
        Console.WriteLine("requestLoginGame " + m.objId);
        if (role == null) return answer(c, new LoginSecondR { code = 1 });
        string key = account + "/" + role.objId;
        return answer(c, new LoginSecondR { objId = role.objId, gateHost = "127.0.0.1", gatePort = port, gateKey = key });
    }

    int thirdLogin(Context c, LoginThird m)
    {
        string[] key = m.gateKey.Split('/');
        account = key[0];
        chosen = list().Find(r => key.Length > 1 && r.objId.ToString() == key[1]);
        Console.WriteLine("thirdLogin " + m.gateKey);
        return answer(c, new LoginThirdR { code = chosen == null ? 1 : 0, objId = chosen == null ? 0 : chosen.objId });
    }

    //the character chosen, on what the replies give for CUHuman.0 (skills …)
    int getCharacter(Context c)
    {
        HumanLoginInfo info = answers.TryGetValue("CUHuman.0", out List<ProtoMessage> m) ? (HumanLoginInfo)m[0] : new HumanLoginInfo();
        info.baseInfo.objId = chosen.objId;
        info.baseInfo.name = chosen.name;
        info.baseInfo.occ = chosen.occ;
        info.baseInfo.level = chosen.level;
        info.sceneInfo.sceneId.mapId = 1001;
        return answer(c, info);
    }

    //frames: [int32 length][int16 net number][packet]; net number -1 is a ByteCode (ByteCodeFrame), else an rpc packet
    void read()
    {
        lock (turn) clients[session] = this;
        NetworkStream stream = new NetworkStream(socket);
        BinaryReader reader = new BinaryReader(stream);
        try
        {
            while (true)
            {
                int length = reader.ReadInt32();
                if (length == HTTP_GET) { web(stream); break; }
                byte[] packet = reader.ReadBytes(length);
                lock (turn) handle(packet);
            }
        }
        catch (IOException) { }
        Console.WriteLine("client " + rpcId + " closed");
        socket.Close();
    }

    //an http GET: the server list [{id,name,status,ip,port}] for ServerList, a resource file, else an empty file
    void web(NetworkStream stream)
    {
        StreamReader lines = new StreamReader(stream);
        string path = lines.ReadLine().Split(' ')[0];
        while (lines.ReadLine() is string line && line.Length > 0) { }
        Console.WriteLine("get " + path);
        string file = path.Split('?')[0];
        string[] under = file.Split("/lyResources/");
        byte[] body = Encoding.UTF8.GetBytes(path.Contains("/serverlist") ? "[{\"id\":1,\"name\":\"127.0.0.1:" + port + "\",\"status\":0,\"ip\":\"127.0.0.1\",\"port\":" + port + "}]" : "");
        string local = resources != null && under.Length > 1 ? Path.Combine(resources, under[1]) : null;
        if (File.Exists(local)) body = File.ReadAllBytes(local);
        else if (File.Exists(local + ".hex")) body = Convert.FromHexString(Regex.Replace(File.ReadAllText(local + ".hex"), "#.*|\\s", ""));
        if (file.EndsWith("/lua.data") && resources != null && Directory.Exists(Path.Combine(resources, "lua")))
        {
            MemoryStream zip = new MemoryStream();
            using (ZipArchive files = new ZipArchive(zip, ZipArchiveMode.Create))
                foreach (string lua in Directory.GetFiles(Path.Combine(resources, "lua"), "*.lua"))
                    files.CreateEntryFromFile(lua, Path.GetFileName(lua));
            body = zip.ToArray();
        }
        else if (file.EndsWith(".data"))
        {
            MemoryStream packed = new MemoryStream();
            using (GZipStream gzip = new GZipStream(packed, CompressionMode.Compress)) gzip.Write(body);
            body = packed.ToArray();
        }
        socket.Send(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
        socket.Send(body);
    }

    void handle(byte[] packet)
    {
        ByteCode bc = ByteCodeFrame.decode(packet);
        string trigger;
        if (bc == null)
        {
            ByteArray call = new ByteArray(1);
            call.writeBytes(packet, packet.Length);
            call.readShort();
            trigger = "";
            if (call.readByte() == MessageType.MessageTypeCall)
            {
                call.readInt();   //the call's context id
                trigger = call.readString(call.readByte()) + "." + call.readShort();
                Console.WriteLine("call " + trigger);
            }
            ByteArray ba = new ByteArray(1);
            ba.writeBytes(packet, packet.Length);
            NetInfo info = new NetInfo { netNumber = ba.readShort() };
            Operator.handlePacket(session, info, ba);
        }
        else
        {
            trigger = bc.getTypeId().ToString();
            Console.WriteLine("frame " + trigger + " " + Convert.ToHexString(bc.getBody()));
        }
        List<object> sent;
        if (pushes.TryGetValue(trigger, out sent))
            foreach (object what in sent)
                if (what is Call u2c) Operator.invokeAsync(new Context { session = session, netInfo = new NetInfo() }, u2c, null);
                else socket.Send((byte[])what);
    }

    public int rpcWrite(NetInfo netInfo, ByteArray buf)
    {
        byte[] packet = new byte[buf.size + 6];
        BitConverter.GetBytes(buf.size + 2).CopyTo(packet, 0);
        BitConverter.GetBytes(netInfo.netNumber).CopyTo(packet, 4);
        Array.Copy(buf.data, 0, packet, 6, buf.size);
        socket.Send(packet);
        return 0;
    }
}
