using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The activity windows (field bosses, cornucopia, dragon road, hegemony, world boss, faction war, opening activities,
    // ShuShan, the area, daily tasks), the reward and charge windows (login gift, first charge, day recharge, level award) and
    // world level, setting, mount and customer service, as a user reaches them in the game of GameFixture: a control of the
    // main panel (the C# panels, the function menu, the icons of the Lua main panel), the window opens and sends its
    // requests, the answers of its reply file (stubs/GameServer/replies: obtainTreasure.txt, cornucopia.txt … levelAward.txt)
    // show in it; one action goes out and its answer changes it.
    [Collection("game")]
    public class ActivityAndRewardWindowsTests
    {
        readonly GameFixture game;

        public ActivityAndRewardWindowsTests(GameFixture game) { this.game = game; }

        // the window of that name (a tab button may have its name too), else the object of that name
        static GameObject find(string window) => Resources.FindObjectsOfTypeAll(typeof(GameObject)).Cast<GameObject>()
            .FirstOrDefault(g => g.name == window && g.GetComponents<Popup>().Length > 0) ?? Player.Program.find(window);

        // the texts of the labels in the window (or any object) of that name, hidden ones too
        static string labels(string window)
        {
            GameObject go = find(window);
            return go == null ? "" : string.Join("|", go.GetComponentsInChildren<UILabel>(true).Select(l => l.text));
        }

        // the object of that name in the window
        static GameObject inside(string window, string name) =>
            find(window)?.GetComponentsInChildren<Transform>(true).FirstOrDefault(t => t.name == name)?.gameObject;

        bool shows(string window, string text) => GameFixture.until(() => labels(window).Contains(text));

        // a message of OperateAlert (the floating text of a harmless mistake)
        static bool alerted(string text) => GameFixture.until(() => Resources.FindObjectsOfTypeAll(typeof(GameObject)).Cast<GameObject>()
            .Any(g => g.name == "OperateAlert" && g.GetComponentsInChildren<UILabel>(true).Any(l => l.text.Contains(text))));

        bool sent(string line) => GameFixture.until(() => game.logged(line));

        // the start done: the main panel's icons are there
        static void settled()
        {
            Assert.True(GameFixture.until(() => Player.Program.find("icon_activity")?.GetComponent<UIEventListener>() != null));
            GameFixture.frames(5);
        }

        // an icon of the Lua main panel: the modules that only that panel opened (core.lua)
        void icon(string module)
        {
            Assert.True(GameFixture.until(() => Player.Program.find("icon_" + module) != null));
            settled();
            game.run("click icon_" + module);
        }

        static void click(GameObject go)
        {
            UICamera.Click(go);
            GameFixture.frames(2);
        }

        [Fact]
        public void ObtainTreasureShowsTheFieldBossesHealthItsKillRecordAndGoNowWalksToTheBoss()
        {
            icon("ObtainTreasure");
            Assert.True(sent("call CUHuman.18"));
            // the field boss tab: boss 30001 alive (state 1), 800 of 1000; its bar stays after the list's next refresh (every 5 s)
            Assert.True(GameFixture.until(() => !GameFixture.printed("click ObtainTreasure/1").Contains("? click")));
            GameFixture.frames(200);
            Assert.Contains("/jinducao/gameObject#1: 80.00%", GameFixture.printed("labels ObtainTreasure"));
            // its kill record (CUHuman.getDropList): a row a drop, which names the drop's item
            click(find("ObtainTreasure").GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "iconb_jilu").gameObject);
            Assert.True(sent("call CUHuman.20"));
            Assert.True(GameFixture.until(() => GameFixture.printed("labels FieldRecordView").Contains("/coc/gameObject: 115050")));
            click(inside("FieldRecordView", "closeButton"));
            // "Go now": the window closes and the player walks to the boss (its bossPos, 600 400); a tap on the map where he
            // stands (the screen's middle) then stops him short of it (there he would hook, on the wolf of the shared game)
            Vector2 boss = new Vector2(600, 400);
            float far = Vector2.Distance(GlobalVar.player.currentPoint, boss);
            game.run("click ObtainTreasure/gameObject#1/btnGO");
            Assert.Contains("? labels ObtainTreasure", GameFixture.printed("labels ObtainTreasure"));
            Assert.True(GameFixture.until(() => Vector2.Distance(GlobalVar.player.currentPoint, boss) < far - 20));
            game.run("click mapClick 480 320");
        }

        // the dungeon list (its icon), a copy of it chosen (its cell)
        void choose(string copy)
        {
            icon("fuBenList");
            Assert.True(GameFixture.until(() => find("fuBenList")?.GetComponentsInChildren<FuBenListCell>(true).Any(c => c.id == copy) == true));
            GameFixture.frames(10);
            click(find("fuBenList").GetComponentsInChildren<FuBenListCell>(true).First(c => c.id == copy).gameObject);
        }

        static T field<T>(string name) => (T)typeof(FuBenListWindow).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .GetValue(ModuleConfig.getInstance().getModule("fuBenList", false));

        [Fact]
        public void CornucopiaFromTheDungeonListShowsItsRankAndItsPotsAndAChosenPotGivesWayToTheGame()
        {
            choose("20001");
            click(field<Button>("corRankBtn").gameObject);
            Assert.True(sent("frame 10102306 "));
            Assert.True(GameFixture.until(() => GameFixture.printed("labels corFubenRank").Contains(": Hero2")));
            click(field<Button>("btnExchange").gameObject);
            Assert.True(sent("frame 10102304 "));
            Assert.True(GameFixture.until(() => GameFixture.printed("labels fubenCornucopia").Contains("item2/mycheckbox/Label: 20101509")));   // the silver pot costs 20
            // the silver pot chosen and entered (10102301, pot 2): its answer gives the window to the game, the pots leave it
            game.run("click fubenCornucopia/content/gameObject/item2", "click fubenCornucopia/content/gameObject/enter");
            Assert.True(sent("frame 10102301 0802"));
            string shown = null;
            Assert.True(GameFixture.until(() => !(shown = GameFixture.printed("labels fubenCornucopia")).Contains("fubenCornucopia/")));
            Assert.DoesNotContain("? labels", shown);   // the window stays
        }

        [Fact]
        public void DragonRoadShowsTheRoundsCellsItsAwardAndTheCooldownCleared()
        {
            choose("1");
            click(field<Button>("btnExchange").gameObject);
            Assert.True(sent("frame 10102402 "));
            Assert.True(sent("frame 10102401 "));
            Assert.True(GameFixture.until(() => find("fubenDragonRoad")?.GetComponentsInChildren<DragonBoatCellItem>(true).Length == 4));
            // the award (10102404): its item shows, 5 of it
            game.run("click fubenDragonRoad/content/mybutton#1");
            Assert.True(sent("frame 10102404 "));
            Assert.True(GameFixture.until(() => GameFixture.printed("labels fubenDragonRoad").Contains("/conutText: 5")));
            // a second award shows its items in place of the first's
            ToolImage first = find("fubenDragonRoad").GetComponentInChildren<ToolImage>();
            game.run("click fubenDragonRoad/content/mybutton#1");
            Assert.True(GameFixture.until(() => first == null || find("fubenDragonRoad").GetComponentsInChildren<ToolImage>().Length > 1));
            Assert.Single(find("fubenDragonRoad").GetComponentsInChildren<ToolImage>());
            // the cooldown cleared (10102405): none left, 0 beside its button
            game.run("click fubenDragonRoad/content/mybutton#2");
            Assert.True(sent("frame 10102405 "));
            Assert.True(GameFixture.until(() => GameFixture.printed("labels fubenDragonRoad").Contains("mybutton#2/gameObject: 0")));
        }

        [Fact]
        public void HegemonyJoinedFromTheActivityListOpensItsRankWindow()
        {
            game.activity(100000007, "104817");
            Assert.True(GameFixture.until(() => find("FactionHegemontRankWindow") != null));
            Assert.True(game.framed("10400316"));
            Assert.True(GameFixture.until(() => find("FactionHegemontRankWindow")?.GetComponentsInChildren<UILabel>().Any(l => l.text == "Sun") == true));   // a league of the answer's war
        }

        [Fact]
        public void WorldBossJoinedFromTheActivityListAsksToEnter()
        {
            game.activity(100000001, "101122");
            Assert.True(game.framed("10401010"));
            Assert.True(GameFixture.until(() => find("activity") == null));   // its answer (ready_time 30: not begun) closes the activity window
        }

        [Fact]
        public void FactionWarJoinedFromTheActivityListClosesIt()
        {
            // the faction war (open all day: its ranking button, for an ended war, is disabled) joined: its answer closes the
            // activity window, as the world boss's does (the server takes the player to the war)
            game.activity(100000002, "101122");
            Assert.True(game.framed("10102601"));
            Assert.True(GameFixture.until(() => find("activity") == null));
        }

        [Fact]
        public void WorldLevelOpensFromThePlayerPanelAndShowsTheServersWorldLevel()
        {
            Assert.True(GameFixture.until(() => Player.Program.find("playerPanel") != null));
            settled();
            GameObject button = Player.Program.find("playerPanel").GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "user_bg_btn2").gameObject;
            click(button);
            Assert.True(sent("call CUHuman.25"));
            Assert.True(shows("worldLevel", "60"));
            Assert.Contains("50%", labels("worldLevel"));
        }

        [Fact]
        public void SettingOpensFromTheFunctionMenuWithTheHookSettingTheServerGaveAndSavesItOnClose()
        {
            Assert.True(GameFixture.until(() => Player.Program.find("btnMenu") != null));
            settled();
            game.run("click btnMenu", "click ExpSetting");
            // the hook setting came at start (C2UOffline.getSetting): life 60%, magic 40%
            Assert.True(shows("SettingWindow", "60%"));
            Assert.Contains("40%", labels("SettingWindow"));
            game.run("click btnMenu", "click ExpSetting");
            Assert.True(sent("call C2UOffline.0"));
        }

        [Fact]
        public void MountOpensFromItsDailyTaskWithTheServersMount()
        {
            icon("TaskDailyWindow");
            Assert.True(GameFixture.until(() => find("TaskDailyWindow")?.GetComponentsInChildren<DailyTaskListCell>(true)
                .Any(c => c.GetComponentsInChildren<UILabel>(true).Any(l => l.name == "NameLabel" && l.text == "9")) == true));
            DailyTaskListCell task = find("TaskDailyWindow").GetComponentsInChildren<DailyTaskListCell>(true)
                .First(c => c.GetComponentsInChildren<UILabel>(true).Any(l => l.name == "NameLabel" && l.text == "9"));
            click(task.GetComponentsInChildren<Transform>(true).First(t => t.name == "goforward").gameObject);
            Assert.True(sent("frame 11400401 "));
            Assert.True(shows("mount", "50%"));   // grade 3's success rate
            // the evolve button, once started (its listener is made in its Start)
            Assert.True(GameFixture.until(() => inside("mount", "mountEvolutionBtn")?.GetComponent<UIEventListener>() != null));
            click(inside("mount", "mountEvolutionBtn"));
            Assert.True(sent("frame 11400402 "));
            Assert.True(shows("mount", "60%"));   // the answer's grade 4
        }

        [Fact]
        public void LoginGiftOpensFromItsIconWithItsGiftsAndADayIsDrawn()
        {
            // its icon: whether a gift is there (11400119), one to draw, so the gifts are asked (11400117) and the window
            // opens with them (an icon of an open window closes it: the others closed first)
            PopupUtil.closeAllWin();
            Assert.True(GameFixture.until(() => find("LoginGiftWindow")?.activeInHierarchy != true));
            icon("LoginGiftWindow");
            string day1 = "LoginGiftWindow/content/dragList/content/myDragScrollList/UIGrid/cell000/";
            Assert.True(GameFixture.until(() => GameFixture.printed("labels LoginGiftWindow").Contains(day1 + "4/conutText: 5")));
            Assert.True(game.framed("11400117"));
            // day 1 drawn (11400118): its button reads 15 (drawn) and can't be pressed again
            game.run("click " + day1 + "mybutton");
            Assert.True(sent("frame 11400118 0801"));
            Assert.True(GameFixture.until(() => GameFixture.printed("labels LoginGiftWindow").Contains(day1 + "mybutton/label: 15")));
            Assert.Equal("? click " + day1 + "mybutton", GameFixture.printed("click " + day1 + "mybutton").Trim());
        }

        [Fact]
        public void CustomServiceShowsTheUnreadRepliesAndSendsAFeedback()
        {
            icon("customService");
            Assert.True(sent("frame 10100901 "));
            Assert.True(GameFixture.until(() => labels("customService").Split('|').Contains("7")));   // the unread replies' count
            Assert.True(GameFixture.until(() => inside("customService", "submitBtn") != null));
            inside("customService", "titleInput").GetComponentsInChildren<UIInput>(true)[0].value = "bag";
            inside("customService", "contentInput").GetComponentsInChildren<UIInput>(true)[0].value = "lost item";
            click(inside("customService", "submitBtn"));
            Assert.True(sent("frame 10100903 " + System.Convert.ToHexString(MsgUtil.serialize(new Proto.Proto10100903 { is_summit = 1, record_type = 1, title = "bag", content = "lost item" }))));
            Assert.True(alerted("106673"));   // its answer (submitted): the window says so
        }

        [Fact]
        public void AreaOpensFromItsIconWithTheArenaInfoAndItsRival()
        {
            icon("area");
            Assert.True(sent("frame 10101001 "));
            Assert.True(shows("area", "88"));
            Assert.True(shows("area", "Hero2"));
        }

        [Fact]
        public void OpeningActivitiesShowTheirListAndTheFirstActivity()
        {
            icon("openServerActivity");
            Assert.True(sent("frame 11400009 0801"));
            Assert.True(sent("frame 11400007 0801"));
            Assert.True(shows("openServerActivity", "Act1"));
        }

        [Fact]
        public void FirstChargeShowsTheRewardToTakeAndTakingItRedrawsTheWindow()
        {
            icon("FirstChargeWindow");
            Assert.True(sent("call C2URecharge.3"));
            Assert.True(shows("FirstChargeWindow", "266069"));   // stage 1 reached: take it
            click(find("FirstChargeWindow").GetComponentsInChildren<Button>(true).First(b => b.GetComponentsInChildren<UILabel>(true).Any(l => l.text == "266069")).gameObject);
            Assert.True(sent("call C2URecharge.4"));
            Assert.True(shows("FirstChargeWindow", "109426"));   // taken
        }

        [Fact]
        public void ShuShanShowsTheBossesThePushGave()
        {
            icon("shuShan");
            Assert.True(sent("frame 10401102 "));
            Assert.True(GameFixture.until(() => find("shuShan")?.GetComponentsInChildren<ShuShanBossItem>(true).Length == 1));
            // its countdown (born in 125 s) counts seconds: 3 s of frames later it shows about 3 s less (2分5秒 less 3)
            GameFixture.frames(90);
            Assert.Matches("2分[1-3]秒", labels("shuShan"));
        }

        [Fact]
        public void DayRechargeShowsTodaysChargeAndItsSteps()
        {
            icon("DayRechargeWindow");
            Assert.True(sent("frame 11401803 "));
            Assert.True(shows("DayRechargeWindow", "60 / 300"));
            Assert.Contains("1280", labels("DayRechargeWindow"));
            // the accrual charge (pushed after the day's info): its first step drawn, the next push shows it drawn (101905)
            icon("accrualRechareWindow");
            Assert.True(GameFixture.until(() => find("accrualRechareWindow")?.GetComponentsInChildren<AccrualRechargeCell>().Count(c => c.GetComponentInChildren<Button>() != null) == 2));   // its button made (in its Start)
            click(find("accrualRechareWindow").GetComponentsInChildren<AccrualRechargeCell>()[0].GetComponentInChildren<Button>().gameObject);
            Assert.True(sent("frame 11401805 "));
            Assert.True(shows("accrualRechareWindow", "101905"));
        }

        [Fact]
        public void DailyTasksShowTheTasksThePushGave()
        {
            icon("TaskDailyWindow");
            Assert.True(sent("call C2UDaily.0"));
            Assert.True(GameFixture.until(() => DailyTaskUtil.GetInstance().voList.Count == 3));
            Assert.True(shows("TaskDailyWindow", "[044d83]2[-]"));
        }

        [Fact]
        public void LevelAwardShowsALineALevel()
        {
            icon("LevelAward");
            Assert.True(sent("frame 11401451 "));
            Assert.True(GameFixture.until(() => find("LevelAward")?.GetComponentsInChildren<LevelAwardItem>(true).Length == 2));
            GameFixture.frames(10);   // the rows drawn: level 20, a level-1 player's, has its button disabled, and pressing it sends nothing
            Assert.Equal("? click LevelAward/content/dragList/content/myDragScrollList/UIGrid/cell001/GetBtn", GameFixture.printed("click LevelAward/content/dragList/content/myDragScrollList/UIGrid/cell001/GetBtn").Trim());
            Assert.False(sent("frame 11401452 0814"));
        }
    }
}
