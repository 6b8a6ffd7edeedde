using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using UnityEngineInternal;
using Xunit;

namespace Game.Tests
{
    // The start as a user goes through it: the Player's scenes, the stand-in server as a process on a free port (with the
    // project's resource folder), a login, a new character, the gate login, the game scene with its map, its first
    // requests and the answer the reply file names for one of them.
    public class StartTests
    {
        class VipAnswer : Mediator
        {
            public bool heard;

            public VipAnswer() : base("StartTestsVipAnswer", null) { }

            public override IList<string> ListNotificationInterests() { return new List<string> { "rVipInfo" }; }

            public override void HandleNotification(INotification notification) { heard = true; }
        }

        [Fact]
        public void PlayerStartsLogsInCreatesACharacterAndGetsAFirstAnswer()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string replies = Path.GetTempFileName();
            File.WriteAllText(replies, "C2URecharge.2 VipInfo 11000000000000000019000000000000000020073001\n");   // VipInfo type 1, exp 7
            List<string> log = new List<string>();
            Process server = startServer(port, replies, log);
            try
            {
                ServerConfig.localServer = "127.0.0.1:" + port;
                new ConfigManager();   // none loaded yet, as in a new game process
                Player.Scenes.start();
                Assert.True(until(() => Player.Program.find("StartPanel/lblVersion")?.GetComponent<UILabel>().text.EndsWith(AssemblyCSharp.Version.SHOW_VERSION) == true));
                Assert.True(until(() => GameObject.Find("LoginPanel/loginBtn") != null));
                Player.Program.run("input LoginPanel/Input hero" + port);
                Player.Program.run("click LoginPanel/loginBtn");
                Assert.True(until(() => ServerList.selectCell != null && ServerList.selectCell.data != null));
                Player.Program.run("click loginPanel/serverStart");
                // no character yet: the create panel, with a name the server gave
                Assert.True(until(() => Player.Program.find("rolePanel/Input")?.GetComponent<UIInput>().value.StartsWith("Hero") == true));
                string name = Player.Program.find("rolePanel/Input").GetComponent<UIInput>().value;
                Assert.True(until(() => ConfigManager.getInstance().inited));
                Player.Program.run("click rolePanel/serverStart");
                // created and chosen: the gate login (CGLogin.thirdLogin, CUHuman.getCharacter) gives the player's data
                Assert.True(until(() => PlayerData.getInstance().data?.nickname == name));
                lock (log) Assert.Contains("thirdLogin hero" + port + "/" + PlayerData.getInstance().data.roleId, log);
                // the game scene: once its map is in, GameWorld.initPlayer sends the first requests (sVipInfo among them)
                Assert.True(until(() => GlobalVar.gameWorld != null));
                VipAnswer mediator = new VipAnswer();
                AppFacade.getInstance().RegisterMediator(mediator);
                Assert.True(until(() => mediator.heard));
                Assert.True(GameWorld.isTileDataLoad);
                Assert.Equal(1, VipInfoVO.getInstance().type);
                lock (log) Assert.Contains("call C2URecharge.2", log);
            }
            finally
            {
                server.Kill();
                File.Delete(replies);
                Application.levelBuilder = null;
                Application.LoadLevel("");
                UrlManager.serverRes = false;
                new ConfigManager();
            }
        }

        // GameServer.dll as the solution built it (stubs/GameServer/bin/<configuration>/net10.0), its output lines into log
        static Process startServer(int port, string replies, List<string> log)
        {
            string bin = AppContext.BaseDirectory.TrimEnd('/', '\\');
            string root = bin;
            while (!File.Exists(Path.Combine(root, "Game.sln"))) root = Path.GetDirectoryName(root);
            string configuration = Path.GetFileName(Path.GetDirectoryName(bin));
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
            start.ArgumentList.Add(Path.Combine(root, "stubs", "GameServer", "bin", configuration, "net10.0", "GameServer.dll"));
            start.ArgumentList.Add(port.ToString());
            start.ArgumentList.Add(replies);
            start.ArgumentList.Add(Path.Combine(root, "002_Assets", "lyResources"));
            Process server = Process.Start(start);
            ManualResetEventSlim listening = new ManualResetEventSlim();
            server.OutputDataReceived += (s, e) =>
            {
                lock (log) log.Add(e.Data);
                if (e.Data != null && e.Data.StartsWith("GameServer on")) listening.Set();
            };
            server.BeginOutputReadLine();
            Assert.True(listening.Wait(20000));
            return server;
        }

        // steps the frame loop until done (at most 900 frames: half a minute of game time)
        static bool until(Func<bool> done)
        {
            for (int i = 0; i < 900 && !done(); i++)
            {
                EngineLoop.Step(1 / 30f);
                Thread.Sleep(5);
            }
            return done();
        }
    }
}
