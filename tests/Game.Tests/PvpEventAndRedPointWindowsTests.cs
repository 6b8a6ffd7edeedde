using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The PvP windows (arena, melee, sky stair, span), the events (equip treasure, crazy adventure, gold point, festival,
    // faction meeting, find the difference), red packets and red points, and the strengthening guide, suit, feedback,
    // download reward, beasts and soul, as a user reaches them in the game (GameFixture): a control of the main panel, the
    // function menu (ExpPanel) or another window opens the feature's window, its requests reach the stand-in server, the
    // answers of its reply file (stubs/GameServer/replies: equipTreasure.txt, arena.txt … soul.txt) show in the window, and
    // one of its actions goes out.
    [Collection("game")]
    public class PvpEventAndRedPointWindowsTests
    {
        readonly GameFixture game;

        public PvpEventAndRedPointWindowsTests(GameFixture game)
        {
            this.game = game;
            // the main panel built, the first answers in (the VIP answer's hint hides the menu when it comes)
            Assert.True(GameFixture.until(() => Player.Program.find("mainPanel/btnMenu") != null && VipInfoVO.getInstance().type == 1));
            GameFixture.frames(30);
            closeWindows();
        }

        // the windows an earlier test left open closed, by their close button where they have one
        internal static void closeWindows()
        {
            foreach (Popup popup in Resources.FindObjectsOfTypeAll(typeof(Popup)))
            {
                if (popup == null || !popup.gameObject.activeInHierarchy || !popup.isShow) continue;
                Transform button = find(popup.gameObject, "closeButton");
                if (button != null && button.gameObject.activeInHierarchy) UICamera.Click(button.gameObject);
                else try { popup.destroy(); } catch (System.NullReferenceException) { }   // (opinionPanel's close reads the mail list, MailProxy's)
                GameFixture.frames(2);
            }
            GameFixture.frames(10);
        }

        // the texts of the labels under an object (a window by its module name)
        static List<string> texts(string path)
        {
            List<string> all = new List<string>();
            GameObject go = Player.Program.find(path);
            if (go != null) foreach (UILabel label in go.GetComponentsInChildren<UILabel>(true)) all.Add(label.text);
            return all;
        }

        // whether the Player's labels of a window (its active labels, as a user reads them) show this line
        static bool reads(string window, string line) => GameFixture.until(() => GameFixture.printed("labels " + window).Contains(line + "\n"));

        static bool shows(string path, string text)
        {
            bool ok = GameFixture.until(() => texts(path).Contains(text));
            if (!ok) System.Console.WriteLine("SHOWS " + path + " " + text + ": " + string.Join(",", texts(path)));
            return ok;
        }

        // the path of the object named name under a window, as the Player's click takes it
        static string pathOf(string window, string name)
        {
            Transform found = null;
            GameFixture.until(() => (found = find(Player.Program.find(window), name)) != null);
            Assert.True(found != null, window + ": " + name);
            string path = found.name;
            for (Transform t = found.parent; t != null && t.name != window; t = t.parent) path = t.name + "/" + path;
            return window + "/" + path;
        }

        static Transform find(GameObject root, string name)
        {
            if (root != null) foreach (Transform t in root.GetComponentsInChildren<Transform>(true)) if (t.name == name) return t;
            return null;
        }

        // a tap on the button whose label shows text, under a window (the label's parent), as the Player's click gives it
        void tapLabel(string window, string text)
        {
            UILabel found = null;
            Assert.True(GameFixture.until(() => (found = new List<UILabel>(Player.Program.find(window)?.GetComponentsInChildren<UILabel>() ?? new UILabel[0]).Find(l => l.text == text)) != null), window + ": " + text);
            GameFixture.frames(3);
            UICamera.Click(found.transform.parent.gameObject);
            GameFixture.frames(2);
        }

        // a tap as the Player gives it, once the object has started (a button hears taps from its first frame on)
        void tap(string path)
        {
            Assert.True(GameFixture.until(() => Player.Program.find(path)?.activeInHierarchy == true), path);
            GameFixture.frames(3);
            game.run("click " + path);
        }

        // a tap on the object named name under a window, as the Player's click gives it (UICamera.Click)
        void tapIn(string window, string name)
        {
            Transform found = null;
            Assert.True(GameFixture.until(() => (found = find(Player.Program.find(window), name)) != null && found.gameObject.activeInHierarchy), window + ": " + name);
            GameFixture.frames(3);
            UICamera.Click(found.gameObject);
            GameFixture.frames(2);
        }

        // the main panel's entry of a window that only the Lua main panel opened
        void entry(string module) => tap("mainPanel/btn" + module);

        void menu(string button) => game.run("click mainPanel/btnMenu", "click " + button);

        void called(string call)
        {
            bool ok = GameFixture.until(() => game.logged("call " + call));
            if (!ok) lock (game.log) System.Console.WriteLine("LOG " + call + ": " + string.Join(" | ", game.log.GetRange(System.Math.Max(0, game.log.Count - 25), System.Math.Min(25, game.log.Count))));
            Assert.True(ok, call);
        }

        [Fact]
        public void EquipTreasureShowsTheDrawRecordAndAFreeDrawBringsTheDrawnEquipment()
        {
            entry("EquipTreasureWindow");
            called("C2UFixedActivity.18");
            Assert.True(shows("EquipTreasureWindow", "[007819]张三[-][3c646e]231014[屠龙刀][-]"));
            // a free draw now (freeTm 0): the window's tab shows its red point (redPoint config: TabEquipTreasure)
            Assert.True(lit(pathOf("EquipTreasureWindow", "TabEquipTreasure")));
            tapLabel("EquipTreasureWindow", "231011");
            called("C2UFixedActivity.21");
            // the pushes after the draw: the drawn equipment and the new score
            Assert.True(GameFixture.until(() => texts("TreasureGiveEquipView").Contains("23101740")));
        }

        [Fact]
        public void EquipTreasureTenDrawsWithTooFewPropsOfferTheQuickBuyWhichWantsDiamonds()
        {
            // no draw prop in the bag: ten draws open the quick buy with the prop's store row (store 4: 100 diamonds)
            entry("EquipTreasureWindow");
            tapLabel("EquipTreasureWindow", "231012");
            Assert.True(shows("QuickBuyWindow", "1000"));
            Assert.Equal("3340040010002", Player.Program.find("QuickBuyWindow").GetComponentInChildren<PackImage>().Value.id);
            // ten cost more than the 500 diamonds held: the buy offers the charge, and nothing is bought
            int bought;
            lock (game.log) bought = game.log.FindAll(l => l == "call C2UMall.1").Count;
            tapIn("QuickBuyWindow", "BtnBuy");
            Assert.True(GameFixture.until(() => Player.Program.find("ChargePromptWindow")?.activeInHierarchy == true));
            GameFixture.frames(10);
            lock (game.log) Assert.Equal(bought, game.log.FindAll(l => l == "call C2UMall.1").Count);
        }

        [Fact]
        public void ArenaShowsThePlayersRankAndTheRankListChallengesAndOpensTheFirstWinReward()
        {
            entry("ArenaWindow");
            called("C2UArena.1");
            Assert.True(shows("ArenaWindow", "[828282]1200[-]"));
            Assert.Contains("[828282]3/1[-]", texts("ArenaWindow"));
            Assert.True(shows("ArenaWindow", "张三"));
            // the challenge enters the arena's copy (C2mCopy.enterCopy; no copy asks for better attributes first) and
            // the window stays with the player's rank after its answer
            tap("ArenaWindow/btnMatch");
            called("C2mCopy.0");
            Assert.True(reads("ArenaWindow", "ArenaWindow/objLeft/gameObject#2: [828282]1200[-]"));
            tap(pathOf("ArenaWindow", "btnFirst"));
            Assert.True(GameFixture.until(() => Player.Program.find("ArenaGetAwardWindow") != null));
            // opened again with all its challenges used (the panel's second answer), it shows the rank, score and list
            closeWindows();
            entry("ArenaWindow");
            Assert.True(reads("ArenaWindow", "ArenaWindow/objLeft/gameObject#0: [828282]5[-]"));
            string window = GameFixture.printed("labels ArenaWindow");
            Assert.Contains("ArenaWindow/objLeft/gameObject#2: [828282]1200[-]", window);
            Assert.Contains("ArenaWindow/objLeft/rankView/gameObject/x/gameObject#1: 张三", window);
        }

        [Fact]
        public void MeleeShowsTheScoreAndTakesTheReward()
        {
            entry("MeleeWindow");
            Assert.True(shows("MeleeWindow", "[828282]60[-]"));
            Assert.Contains("[828282]4[-]", texts("MeleeWindow"));
            tap(pathOf("MeleeWindow", "btnJoinReward"));
            called("C2UPersonalBattle.2");
            Assert.True(GameFixture.until(() => MeleeManager.getInstance().getAwardFlag() == 2));
        }

        [Fact]
        public void StrongShowsTheStrengtheningOfEachPart()
        {
            // StrongManager reads the strong config once, when first asked: a test of another collection (UiTests) may have
            // asked it before the game's configs were in, so it starts afresh here, as in a new game process
            StrongManager.instance = null;
            entry("StrongWindow");
            called("C2UStrengThen.0");
            Assert.True(shows("StrongWindow", "装备([41ff00]1/1[-])"));
            Assert.Contains("[ffe600]一般", texts("StrongWindow"));
        }

        [Fact]
        public void CrazyAdventureShowsTheQuestionAndSendsTheAnswer()
        {
            entry("CrazyAdventureWindow");
            Assert.True(shows("CrazyAdventureWindow", "湛卢"));
            Assert.Contains("[007819]1200[-]", texts("CrazyAdventureWindow"));
            tap(pathOf("CrazyAdventureWindow", "2"));
            called("C2UAnswer.1");
        }

        [Fact]
        public void GoldPointShowsAPartAndItsHistory()
        {
            entry("GoldPointWindow");
            GameFixture.frames(60);   // the window selects the player's career first, which shows the part list
            tapLabel("GoldPointWindow", "武器");
            tapIn("GoldPointWindow", "historyBtn");
            called("C2UGoldPoint.1");
            Assert.True(GameFixture.until(() => Player.Program.find("GoldPoinRecordView") != null));
        }

        [Fact]
        public void FestivalFromTheDailyTasksExchangesItsDrops()
        {
            // the daily tasks' window (module DailyTask) asks for the festivals (C2UFestival.reqFestivalInfo); its festival
            // tab lists the one open, whose button opens the exchange: 5 drops held, 3 needed; an exchange leaves 2 (pushed)
            tap("icon_DailyTask");
            called("C2UFestival.0");
            tap(pathOf("DailyTask", "tab4"));
            Assert.True(shows("DailyTask", "[ffe600]春节"));
            tapLabel("DailyTask", "102152");
            Assert.True(shows("FestivalBuffExcharge", "5/3"));
            tapLabel("FestivalBuffExcharge", "102152");
            called("C2UFestival.1");
            Assert.True(shows("FestivalBuffExcharge", "2/3"));
            // closed again, as the daily tasks' icon of another test opens the window anew
            foreach (string module in new[] { "FestivalBuffExcharge", "DailyTask" }) AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(module, -1));
        }

        [Fact]
        public void FactionMeetingShowsTheFeastRewardAndPicksAPeach()
        {
            entry("FactionMeetingWindow");
            called("C2UParty.0");
            Assert.True(GameFixture.until(() => texts("FactionMeetingWindow").Exists(t => t.EndsWith("56\n7"))));
            tap(pathOf("FactionMeetingWindow", "btnPick"));
            called("C2UParty.1");
        }

        [Fact]
        public void OpinionOpensFromTheMailIconAfterAReplyAndRefusesAnEmptyFeedback()
        {
            // the reply to a feedback came: the chat bar's mail icon opens the feedback window
            tapIn("mainPanel", "MailIcon");
            called("C2UFeedBack.0");
            Assert.True(shows("opinionPanel", "3/5"));
            tapLabel("opinionPanel", "263027");
            Assert.True(GameFixture.until(() => texts("CenterMulti").Contains("[ffffff]271010[-]")));
        }

        [Fact]
        public void FindDifferentBuildsAQuestionAfterTheCountdownAndAFindBringsTheAward()
        {
            entry("FindDifferentInfoWindow");
            called("C2UFindDiff.0");
            tap(pathOf("FindDifferentInfoWindow", "btnStart"));
            Assert.True(shows("FindDifferentWindow", "300"));   // the award so far
            // after the countdown (timeWait 10 s) a topic of the config: its picture and the one difference (a cut) to find
            Transform cut = null;
            Assert.True(GameFixture.until(() => (cut = System.Array.Find(Player.Program.find("FindDifferentWindow").GetComponentsInChildren<Transform>(), t => t.name.StartsWith("zc") && t.name.EndsWith("_1"))) != null));
            // five misses spend the stamina (5/5); bought again it shows 3, and no answer goes with it
            for (int i = 0; i < 5; i++) tapIn("FindDifferentWindow", "xszc_bg2");
            int sent;
            lock (game.log) sent = game.log.FindAll(l => l == "call C2UFindDiff.1").Count;
            tapIn("myAlert", "okBtn");
            Assert.True(shows("FindDifferentWindow", "2770123/5"));
            lock (game.log) Assert.Equal(sent, game.log.FindAll(l => l == "call C2UFindDiff.1").Count);
            tapIn("FindDifferentWindow", cut.name);
            Assert.True(GameFixture.until(() => { lock (game.log) return game.log.FindAll(l => l == "call C2UFindDiff.1").Count > sent; }));
            // found: the award of the answer, and the round done (277019: the wait for the next question)
            Assert.True(shows("FindDifferentWindow", "277019"));
            Assert.Contains("400", texts("FindDifferentWindow"));
        }

        [Fact]
        public void DownloadIconOpensTheDownloadRewardWhichIsTaken()
        {
            tapIn("mainPanel", "iconx_adownload");
            called("C2UDownRes.0");
            Assert.True(shows("updateResourceBg", "109307"));
            tap(pathOf("updateResourceBg", "rewardBtn"));
            called("C2UDownRes.1");
            // taken: the window closes with its message, the pushed state says so
            Assert.True(GameFixture.until(() => !UpdateReManager.GetInstance().m_noGetReward && Player.Program.find("updateResourceBg")?.activeInHierarchy != true));
        }

        [Fact]
        public void SkyStairShowsTheSeasonAndStartsAMatch()
        {
            entry("SkyStairWindow");
            called("C2UAllPvp.0");
            Assert.True(shows("SkyStairWindow", "[3c646e]2288009"));
            tapLabel("SkyStairWindow", "104133");
            called("C2UAllPvp.2");
        }

        [Fact]
        public void SpanMapShowsTheWorldServersItsGoStealAndSubmitWalkThePlayer()
        {
            entry("SpanMapWindow");
            called("C2UWorldServer.0");
            called("C2UWorldServer.1");
            Assert.True(shows("SpanMapWindow", "s1"));
            // a button that walks the player to a place: he walks towards it; a tap on the map where he stands stops him short of it
            // (there he would hook, on the wolf of the shared game)
            void walks(string button, Vector2 to)
            {
                float far = Vector2.Distance(GlobalVar.player.currentPoint, to);
                tap(button);
                Assert.True(GameFixture.until(() => Vector2.Distance(GlobalVar.player.currentPoint, to) < far - 20));
                game.run("click mapClick 480 320");
            }
            // the server's tip, its go: the span scene asked (CUHuman.enterScene), the walk to the collecting place (DcollectPos)
            tap("SpanMapWindow/DragPanel/1/sjf_icon1");
            walks("ItemDetail/Background/btnSubmit", new Vector2(600, 300));
            called("CUHuman.21");
            // the invade tab: its steal walks there too, its submit (a robbed item at hand) to the NPC (NPCPos), who asks for it
            entry("SpanMapWindow");
            tap("SpanMapWindow/content/ButtonList#1/content/SpaninvadeWindow");
            walks("SpaninvadeWindow/btnSteal", new Vector2(600, 300));
            entry("SpanMapWindow");
            System.Threading.Thread.Sleep(600);   // a tab row takes no click within half a second of the last one
            tap("SpanMapWindow/content/ButtonList#1/content/SpaninvadeWindow");
            tap("SpaninvadeWindow/btnSubmit");
            Assert.True(reads("myAlert", "myAlert/content/board2/desLabel: [3c646e]288045288046[007819]300000001*1[-]310746"));
            tap("myAlert/content/okBtn");
            called("C2UWorldServer.2");
        }

        [Fact]
        public void SuitListsTheWornEquipmentAndForgesTheArmour()
        {
            menu("ExpCompound");
            called("C2UEquip.8");
            // a row for each worn necklace and armour (310294: can forge); the armour's suit (Inlay config) and its material, 20 of 5
            string rows = "SuitWindow/content/dragList/content/myDragScrollList/UIGrid/";
            Assert.True(reads("SuitWindow", rows + "3/nameLabel#1: 310294"));
            tap(rows + "6");
            Assert.True(reads("SuitWindow", "SuitWindow/content/RightPanel/gameObject#0: 262033龙魂甲"));
            Assert.Contains("SuitWindow/content/RightPanel/gameObject#7/needLabel: 20[-]/5", GameFixture.printed("labels SuitWindow"));
            tap("SuitWindow/content/forgingBtn");
            called("C2UEquip.6");
            // the answer's armour, its row selected again (the answer comes before the push that forges it): of suit 1 (310292), the first piece of 5
            GameFixture.frames(30);
            tap(rows + "6");
            Assert.True(reads("SuitWindow", rows + "6/nameLabel#0: 3102921061050411001\n3102951/5)"));
        }

        [Fact]
        public void GuildRedPacketFromTheChatBarIsGivenToTheFactionThenOpened()
        {
            // the red packet's red point came with the start: the chat bar shows its icon
            tapIn("mainPanel", "BtnRedPacket");
            called("C2URedPacket.0");
            Assert.True(shows("GuildRedPacketWindow", "00:00 [41ff00]张三[-] "));
            // the player's own packet (state 0), given among the faction's members (the start's faction info): 100 diamonds
            tap("GuildRedPacketWindow/content/RightPanel/DragPanel/grid/cell000");
            Assert.True(reads("GuildRedPacketWindow", "GuildRedPacketWindow/gameObject/gameObject/canGive/gameObject#3: 100"));
            tap("GuildRedPacketWindow/gameObject/gameObject/canGive/UIAtlasImage#2");
            called("C2URedPacket.1");
            // given, it can be opened (its name green); opened, the player's share shows
            Assert.True(reads("GuildRedPacketWindow", "GuildRedPacketWindow/content/RightPanel/DragPanel/grid/cell000/gameObject#0: [41ff00]张三"));
            tap("GuildRedPacketWindow/content/RightPanel/DragPanel/grid/cell000");
            tap("GuildRedPacketWindow/gameObject/gameObject/gameObject/UIAtlasImage#1");
            called("C2URedPacket.2");
            Assert.True(reads("GuildRedPacketWindow", "GuildRedPacketWindow/gameObject/gameObject/allGet/gameObject#3: 12"));
        }

        [Fact]
        public void RedPointDataLightsTheEquipmentStrengtheningRedPoint()
        {
            // the weapon at strengthening level 1 of 10 for 100 copper: the function menu's equipment button shows its red point
            // (redPoint config: ExpEquip, the equipment's strengthening, inlay and washing)
            called("C2URedPoint.0");
            game.run("click mainPanel/btnMenu");
            Assert.True(lit("ExpEquip/ExpEquip"));
            game.run("click ExpEquip");
        }

        // whether the red point at path shows, once it has started (its sprite made) and read its bindings
        static bool lit(string path)
        {
            GameObject red = null;
            Assert.True(GameFixture.until(() => (red = Player.Program.find(path)) != null && red.transform.childCount > 0), path);
            GameFixture.frames(2);
            return red.activeInHierarchy;
        }

        [Fact]
        public void BeastOpensFromTheFunctionMenuWithTheBeasts()
        {
            menu("ExpLingShou");
            called("C2UBeast.0");
            Assert.True(shows("BeastWindow", "白虎"));
            // the answer's fights: none of the two helping yet
            Assert.True(shows("BeastWindow", "0/2"));
        }

        [Fact]
        public void SoulOpensFromTheRoleWindowWithTheSoulsLevel()
        {
            menu("ExpRole");
            tapIn("playerInfo", "BtnSoul");
            called("C2UYuanShen.0");
            Assert.True(shows("SoulWindow", "10/100"));
        }
    }
}
