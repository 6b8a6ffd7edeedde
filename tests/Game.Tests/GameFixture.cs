using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using AssemblyCSharp;
using UnityEngine;
using UnityEngineInternal;
using Xunit;

namespace Game.Tests
{
    // One game for the tests that need it: the stand-in server as a process on a free port with the project's reply
    // file and resource folder, the Player's scenes, a login with a new character, the game scene entered.
    public class GameFixture : IDisposable
    {
        public readonly List<string> log = new List<string>();
        public readonly string account, name, version;
        readonly Process server;

        public GameFixture()
        {
            // Port 0 makes the OS pick a free port; the listener is stopped again so the server
            // can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = startServer(port);
            ServerConfig.localServer = "127.0.0.1:" + port;
            // The account name comes from the port, so each run logs in a new account and goes
            // through character creation.
            account = "hero" + port;
            new ConfigManager();   // none loaded yet, as in a new game process
            // Static caches are cleared by reflection so this game fills them from its own login
            // and configs.
            typeof(UILabelUtil).GetField("templetDic", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(SkillConfig).GetField("playerSkill", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);   // a unit test's login may have read its own
            Player.Scenes.start();
            // "?." gives null until the start panel exists, and null > 0 is false, so until keeps
            // waiting.
            Assert.True(until(() => Player.Program.find("StartPanel/lblVersion")?.GetComponent<UILabel>().text.Length > 0));
            version = Player.Program.find("StartPanel/lblVersion").GetComponent<UILabel>().text;
            Assert.True(until(() => GameObject.Find("LoginPanel/loginBtn") != null));
            Player.Program.run("input LoginPanel/Input " + account);
            Player.Program.run("click LoginPanel/loginBtn");
            // The server list's answer has arrived and a server is selected.
            Assert.True(until(() => ServerList.selectCell != null && ServerList.selectCell.data != null));
            Player.Program.run("click loginPanel/serverStart");
            // no character yet: the create panel, with a name the server gave
            Assert.True(until(() => Player.Program.find("rolePanel/Input")?.GetComponent<UIInput>().value.StartsWith("Hero") == true));
            name = Player.Program.find("rolePanel/Input").GetComponent<UIInput>().value;
            // The configs are loaded before the character is entered.
            Assert.True(until(() => ConfigManager.getInstance().inited));
            Player.Program.run("click rolePanel/serverStart");
            // The game world exists and its tile data is loaded: the scene is entered.
            Assert.True(until(() => GlobalVar.gameWorld != null && GameWorld.isTileDataLoad));
        }

        /// <summary>Whether the server printed this line.</summary>
        public bool logged(string line)
        {
            // An exact match against the whole line.
            lock (log) return log.Contains(line);
        }

        /// <summary>Whether the server got a request of this type id, whatever its body (one with a body logs as "frame ID BODY").</summary>
        public bool framed(string typeId) => until(() => { lock (log) return log.Exists(l => l != null && l.StartsWith("frame " + typeId + " ")); });

        /// <summary>The activity window from the Lua main panel's icon, that activity's cell of its list (its detail shows),
        /// then the detail's button of that text (101122: join), each tapped once.</summary>
        public void activity(int id, string button)
        {
            PopupUtil.closeAllWin();
            // Clicking the icon of an open window would close it, so all windows must be shut
            // first.
            Assert.True(until(() => Player.Program.find("activity") == null));   // a click on the icon of an open window closes it
            // the main panel's icons are there
            Assert.True(until(() => Player.Program.find("icon_activity")?.GetComponent<UIEventListener>() != null));
            frames(5);
            run("click icon_activity");
            frames(30);   // its list built
            GameObject cell = null, join = null;
            // The assignment inside the lambda keeps the found cell for the tap below.
            Assert.True(until(() => (cell = Player.Program.find("activity")?.GetComponentsInChildren<ActivityListCell>().FirstOrDefault(c => c.index == id)?.gameObject) != null));
            tap(cell);
            Assert.True(until(() => ActivityWindow.activityId == id));
            Assert.True(until(() => (join = Player.Program.find("activity")?.GetComponentsInChildren<UILabel>()
                .FirstOrDefault(l => l.text == button && l.transform.parent.name == "mybutton")?.transform.parent.gameObject) != null), "no button " + button);
            tap(join);
        }

        // a user's pace: no second click within half a second (MainWinUtil.lastClickTime)
        static void tap(GameObject go)
        {
            // 0.6 s leaves a margin over the half-second rule; the wait is measured by
            // realtimeSinceStartup.
            until(() => Time.realtimeSinceStartup - MainWinUtil.lastClickTime > 0.6f);
            UICamera.Click(go);
            frames(2);
        }

        // what the Player prints for one command (labels PATH: the texts a user reads on that window), after its frames
        public static string printed(string command)
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // The Player prints to the console; the finally restores it even if the command
            // throws.
            Console.SetOut(output);
            // run returns the frames the command asks for; one more is added after them.
            try { GameFixture.frames(Player.Program.run(command) + 1); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }

        /// <summary>Runs the Player's commands (click PATH, input PATH TEXT …), each followed by the frames it asks for.</summary>
        public void run(params string[] commands)
        {
            foreach (string command in commands) frames(Player.Program.run(command) + 1);
        }

        public static void frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                EngineLoop.Step(1 / 30f);
                // The short sleep gives the server process and the output thread real time to
                // answer between frames.
                Thread.Sleep(2);
            }
        }

        // steps the frame loop until done (at most 900 frames: half a minute of game time)
        public static bool until(Func<bool> done)
        {
            // 900 frames at 1/30 s is 30 s of game time, and with the 2 ms sleeps at least 1.8 s
            // of real time; done is checked once more after the last frame.
            for (int i = 0; i < 900 && !done(); i++) frames(1);
            return done();
        }

        public void Dispose()
        {
            server.Kill();
            Application.levelBuilder = null;
            // With levelBuilder null, loading an empty level leaves an empty scene.
            Application.LoadLevel("");
            // Destroying each root object takes its children with it.
            foreach (GameObject g in Resources.FindObjectsOfTypeAll(typeof(GameObject)))   // kept on load too: a new process has none
                if (g.transform.parent == null) UnityEngine.Object.DestroyImmediate(g);
            UrlManager.serverRes = false;
            // A fresh ConfigManager so later tests start with no configs loaded.
            new ConfigManager();
        }

        internal static string root()
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Game.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        // GameServer.dll as the solution built it (stubs/GameServer/bin/<configuration>/net10.0), its output lines into log
        Process startServer(int port)
        {
            string bin = AppContext.BaseDirectory.TrimEnd('/', '\\');
            // The parent of the output folder names the configuration: ".../bin/Debug/net10.0"
            // gives "Debug".
            string configuration = Path.GetFileName(Path.GetDirectoryName(bin));
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
            start.ArgumentList.Add(Path.Combine(root(), "stubs", "GameServer", "bin", configuration, "net10.0", "GameServer.dll"));
            start.ArgumentList.Add(port.ToString());
            start.ArgumentList.Add(Path.Combine(root(), "stubs", "GameServer", "replies"));
            start.ArgumentList.Add(Path.Combine(root(), "002_Assets", "lyResources"));
            Process p = Process.Start(start);
            ManualResetEventSlim listening = new ManualResetEventSlim();
            // Runs on another thread, so log is locked; Data is null when the output ends.
            p.OutputDataReceived += (s, e) =>
            {
                lock (log) log.Add(e.Data);
                if (e.Data != null && e.Data.StartsWith("GameServer on")) listening.Set();
            };
            p.BeginOutputReadLine();
            // The server has 20 s to print "GameServer on", or the fixture fails.
            Assert.True(listening.Wait(20000));
            return p;
        }
    }

    /// <summary>
    /// Tests of the "game" collection share one GameFixture and run one after another.
    /// </summary>
    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameFixture> { }
}
