/*
 * Exercises core services against the engine stub: frame timers driven by the login scene's
 * script, the language config loaded through ConfigManager's file load, and the offline-hook time
 * texts. The tests share static state, so the login scene is made only once and the config init is
 * forced to run again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using AssemblyCSharp;
using UnityEngine;
using UnityEngineInternal;
using Xunit;

namespace Game.Tests
{
    public class CoreTests
    {
        // The login scene's script, once for all tests (a second would run the timers twice a frame): its Update drives
        // the frame timers, its Start puts LoadManager.OnFrame on them.
        static void startLoginScene()
        {
            if (GameObject.Find("LoginCamera") != null) return;
            new GameObject("LoginCamera", typeof(Camera)).AddComponent<LoginAinmation2>();
        }

        // The login path: with the configs loaded (here the two parsePlayerData reads), CUHuman.getCharacter's answer sets the player.
        internal static void login()
        {
            // Reaches ConfigManager's private config table by reflection and puts in minimal
            // "strong" and "player_skill" entries, so parsing the player needs no real config
            // files.
            Dictionary<string, object> configs = (Dictionary<string, object>)typeof(ConfigManager).GetField("objDic", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ConfigManager.getInstance());
            configs["strong"] = MiniJSON.Json.Deserialize("{\"fightDes\":[],\"strongButton\":[],\"resource\":{},\"fightComment\":[]}");
            configs["player_skill"] = MiniJSON.Json.Deserialize("{\"autoList\":{\"1\":[]},\"skillList\":{\"1\":{\"skill\":[],\"angerSkill\":[]}},\"411109001\":{}}");
            PlayerData.getInstance().parsePlayerData(new msg.HumanLoginInfo { baseInfo = { occ = 101 } });
        }

        static void frames(int n)
        {
            // Each step advances 1/30 s, so 30 frames make one second of timer time.
            for (int i = 0; i < n; i++) EngineLoop.Step(1 / 30f);
        }

        [Fact]
        public void TeamCooldownTimerCountsSecondsAndStopsWhenRemoved()
        {
            startLoginScene();
            login();
            TeamManager team = TeamManager.GetInstance();
            team.TodoCd();                                  // add(1, 20, doCd): once a second, 20 times
            frames(150);                                    // 5 s
            // The count starts at 20 and loses one a second, so after 5 s it is near 15; the range
            // allows a tick either way for where the first tick falls.
            Assert.InRange(team.cdcount, 14, 16);
            int left = team.cdcount;
            // Once doCd is off the "default" timer, two more seconds of frames must leave the
            // count as it was.
            FrameTimerManager.getTimer("default").remove(team.doCd);
            frames(60);
            Assert.Equal(left, team.cdcount);
        }

        [Fact]
        public void ConfigManagerGetsTheLanguageFileThroughLoadManager()
        {
            string path = UrlManager.GetConfigPath("lang.data").Replace("file://", "");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The language file is written gzip-compressed at the path ConfigManager asks for,
            // with the URL scheme stripped for File IO.
            using (FileStream file = File.Create(path))
            using (GZipStream gz = new GZipStream(file, CompressionLevel.Fastest))
            {
                byte[] text = Encoding.UTF8.GetBytes("900001=核心测试\n");
                gz.Write(text, 0, text.Length);
            }
            startLoginScene();
            ConfigManager.getInstance().isInit = false;     // another test's start may have loaded the configs already
            ConfigManager.getInstance().init();             // LoadMpt(lang.data, loadLanConfigComplete) -> LanUtil.setData
            // Gives LoadManager.OnFrame a few frames to finish the load and call back into
            // LanUtil.
            frames(3);
            Assert.Equal("核心测试", LanUtil.getValue("900001"));
        }

        [Fact]
        public void OffLineHookTimesReadSecondsAsTheHookPanelShowsThem()
        {
            LanUtil.setData("310732=小时\n310733=分");
            // 3720 s is 1 h 2 min, shown with the unit words of keys 310732 and 310733 after a
            // colour tag.
            Assert.Equal("[007819]1小时2分", OffLineHookData.getInstances().SetTime(3720));
            // The tick is built from a local time, so the expected text holds in whatever time
            // zone the tests run.
            long tick = new DateTimeOffset(new DateTime(2020, 3, 4, 5, 6, 7, DateTimeKind.Local)).ToUnixTimeSeconds();
            Assert.Equal("03-04 05:06:07", OffLineHookData.getInstances().SetSystemTime(tick));
        }
    }
}
