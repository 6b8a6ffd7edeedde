// Stand-in for the game's login and game servers (not part of the client): one console program on 127.0.0.1.
// It speaks the client's framing: rpc packets as Connection.rpcWrite frames them, ByteCode frames as ByteCodeFrame does.
// Login RPCs (C2LLogin, CGLogin, CUHuman.getCharacter) are answered from what the client sent; the characters created
// are kept. A ByteCode request is answered with the frames the reply file names for its type id, and every frame is logged.
// usage: GameServer [port (default 8001)] [reply file: lines "requestTypeId answerTypeId errorCode bodyHex", # comments]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AssemblyCSharp;
using msg;
using rpc;

class GameServer : ISocket
{
    static readonly object turn = new object();
    static readonly Dictionary<int, List<byte[]>> replies = new Dictionary<int, List<byte[]>>();
    static readonly Dictionary<string, List<CharactorInfo>> characters = new Dictionary<string, List<CharactorInfo>>();
    static int port, nextObjId = 1000;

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
            if (p.Length < 3 || p[0].StartsWith("#")) continue;
            int on = int.Parse(p[0]);
            if (!replies.ContainsKey(on)) replies[on] = new List<byte[]>();
            replies[on].Add(ByteCodeFrame.encode(int.Parse(p[1]), int.Parse(p[2]), Convert.FromHexString(p.Length > 3 ? p[3] : "")));
        }
    }

    //the server side of the login objects: a remote handler for each operation the client calls
    class Served : RpcObject
    {
        public Served(string id) { identity = id; ObjectMgr.registerObject(id, this, null); }
        public Served on(int oper, RemoteHandler remote) { insert(oper, new OperInfo(null, remote)); return this; }
    }

    static void register()
    {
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
                byte[] packet = reader.ReadBytes(reader.ReadInt32());
                lock (turn) handle(packet);
            }
        }
        catch (IOException) { }
        Console.WriteLine("client " + rpcId + " closed");
        socket.Close();
    }

    void handle(byte[] packet)
    {
        ByteCode bc = ByteCodeFrame.decode(packet);
        if (bc == null)
        {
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
