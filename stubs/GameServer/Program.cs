// Stand-in for the game's login and game servers (not part of the client): one console program on 127.0.0.1.
// It speaks the client's framing: rpc packets as Connection.rpcWrite frames them, ByteCode frames as ByteCodeFrame does.
// Login RPCs (C2LLogin, CGLogin, CUHuman.getCharacter) are answered from what the client sent; the characters created
// are kept. A ByteCode request is answered with the frames the reply file names for its type id, a call of an object
// it does not serve with the message the reply file names for it; every ByteCode frame and rpc call is logged.
// On the same port it answers the client's http requests as its center and resource servers do: the server list
// (ServerList) names this server; a file under /lyResources/ comes from the resource folder (a .data file gzipped, as
// ConfigManager unpacks it; lua.data the folder lua/ zipped, as LuaManager unpacks it; a binary file X from its hex text
// X.hex); any other file (versions, res_path, art) is empty.
// usage: GameServer [port (default 8001)] [reply file, # comments; lines "requestTypeId answerTypeId errorCode [bodyHex]"
//        for ByteCode requests, "Identity.oper MessageName [bodyHex]" for rpc calls (body: the message as MessageLib writes it)]
//        [resource folder (002_Assets/lyResources)]
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using AssemblyCSharp;
using msg;
using rpc;

class GameServer : ISocket
{
    static readonly object turn = new object();
    static readonly Dictionary<int, List<byte[]>> replies = new Dictionary<int, List<byte[]>>();
    static readonly Dictionary<string, ProtoMessage> answers = new Dictionary<string, ProtoMessage>();
    static readonly Dictionary<string, List<CharactorInfo>> characters = new Dictionary<string, List<CharactorInfo>>();
    static int port, nextObjId = 1000;
    static string resources;
    static readonly int HTTP_GET = BitConverter.ToInt32(Encoding.ASCII.GetBytes("GET "));   //where a frame has its length

    readonly Socket socket;
    readonly Session session;
    string account = "";
    CharactorInfo chosen;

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

    static void readReplies(string file)
    {
        foreach (string line in File.ReadAllLines(file))
        {
            string[] p = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            bool rpcCall = p.Length > 0 && p[0].Contains('.');
            if (p.Length < (rpcCall ? 2 : 3) || p[0].StartsWith("#")) continue;
            byte[] hex = Convert.FromHexString(p.Length > (rpcCall ? 2 : 3) ? p[p.Length - 1] : "");
            if (rpcCall)
            {
                ByteArray body = new ByteArray(1);
                body.writeBytes(hex, hex.Length);
                answers[p[0]] = Protocol.parseFromArray(p[1], body);
                continue;
            }
            int on = int.Parse(p[0]);
            if (!replies.ContainsKey(on)) replies[on] = new List<byte[]>();
            replies[on].Add(ByteCodeFrame.encode(int.Parse(p[1]), int.Parse(p[2]), hex));
        }
    }

    //the server side of the login objects: a remote handler for each operation the client calls
    class Served : RpcObject
    {
        public Served(string id) { identity = id; ObjectMgr.registerObject(id, this, null); }
        public Served on(int oper, RemoteHandler remote) { insert(oper, new OperInfo(null, remote)); return this; }
    }

    //the calls of objects this server does not serve: answered with the reply file's message, if it names one
    class Unserved : ILuaRpc
    {
        public int handleCall(Context cont, Call call, byte[] buf)
        {
            ProtoMessage m;
            if (!answers.TryGetValue(call.identity + "." + call.oper, out m)) return HANDLERETURN.handleNotExist;
            Operator.responseAsync(cont, m);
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

    int getCharacter(Context c)
    {
        HumanLoginInfo info = new HumanLoginInfo();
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
        if (bc == null)
        {
            ByteArray call = new ByteArray(1);
            call.writeBytes(packet, packet.Length);
            call.readShort();
            if (call.readByte() == MessageType.MessageTypeCall)
            {
                call.readInt();   //the call's context id
                Console.WriteLine("call " + call.readString(call.readByte()) + "." + call.readShort());
            }
            ByteArray ba = new ByteArray(1);
            ba.writeBytes(packet, packet.Length);
            NetInfo info = new NetInfo { netNumber = ba.readShort() };
            Operator.handlePacket(session, info, ba);
            return;
        }
        Console.WriteLine("frame " + bc.getTypeId() + " " + Convert.ToHexString(bc.getBody()));
        List<byte[]> frames;
        if (replies.TryGetValue(bc.getTypeId(), out frames))
            foreach (byte[] frame in frames) socket.Send(frame);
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
