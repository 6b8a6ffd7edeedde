using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The event windows of the main panel's top-right bar (altar, wealth from the sky, underground palace, towards welkin,
    // faction express, fund, open the box, wonder activities, peak war ranking, self delivery), compounding, the change of
    // career, the talents, the boss window, the warehouse and marriage, as a user reaches them in the game (GameFixture):
    // a control of the main panel (the icons under its top-right bar, the function menu and its windows' tab rows) or of
    // another window; each window's requests reach the server, whose reply folder (stubs/GameServer/replies) answers them,
    // and the answer shows in the window.
    [Collection("game")]
    public class EventAndGrowthWindowsTests
    {
        readonly GameFixture game;

        public EventAndGrowthWindowsTests(GameFixture game) { this.game = game; }

        // the labels of a window (or any object) found by name
        static List<string> texts(string root)
        {
            GameObject go = Player.Program.find(root);
            return go == null ? new List<string>() : go.GetComponentsInChildren<UILabel>(true).Select(l => l.text).ToList();
        }

        static bool shows(string root, string text)
        {
            return GameFixture.until(() => texts(root).Any(t => t.Contains(text)));
        }

        // whether the server got a request that its log line starts so
        bool sent(string line)
        {
            return GameFixture.until(() => { lock (game.log) return game.log.Any(l => l != null && l.StartsWith(line)); });
        }

        // taps the object of that name under root, as the Player's click does (names repeat, so no path)
        static void click(string root, string name)
        {
            // a control takes taps once it has its listener (a button gets it in its Start)
            Assert.True(GameFixture.until(() => Player.Program.find(root)?.GetComponentsInChildren<UIEventListener>(true).Any(l => l.name == name) == true));
            UICamera.Click(Player.Program.find(root).GetComponentsInChildren<UIEventListener>(true).First(l => l.name == name).gameObject);
            GameFixture.frames(2);
        }

        // opens a window from its icon in the main panel (under its top-right bar); closing it is the same click
        void icon(string module)
        {
            Assert.True(GameFixture.until(() => Player.Program.find("mainPanel/icon_" + module) != null));
            game.run("click mainPanel/icon_" + module);
            Assert.True(GameFixture.until(() => Player.Program.find(module) != null));
        }

        void close(string module)
        {
            if (Player.Program.find(module) != null) game.run("click mainPanel/icon_" + module);
        }

        [Fact]
        public void SacrificeShowsTheBallsCostAndASacrificeChangesIt()
        {
            icon("SacrificeWindow");
            Assert.True(shows("SacrificeWindow", "100/"));
            click("SacrificeWindow", "ButtonAdvanced");
            Assert.True(sent("frame 10102702 1001"));
            Assert.True(shows("SacrificeWindow", "120/"));
            close("SacrificeWindow");
        }

        [Fact]
        public void WealthyFromSkyListsTheRechargers()
        {
            icon("WealthyFromSkyWindow");
            Assert.True(shows("WealthyFromSkyWindow", "1. 张三 6480"));
            close("WealthyFromSkyWindow");
        }

        [Fact]
        public void AIFuBenShowsTheBestRunAndItsRankingGivesTheAward()
        {
            icon("aiFuBen");
            Assert.True(shows("aiFuBen", "[u]地宫一层[/u]"));
            Assert.Contains(texts("aiFuBen"), t => t.Contains("张三"));
            click("aiFuBen", "rankBtn");
            Assert.True(shows("aiFuBenRank", "李四"));
            click("aiFuBenRank", "rewardButton");
            Assert.True(GameFixture.until(() => !Player.Program.find("aiFuBenRank").GetComponentsInChildren<Button>(true).First(b => b.name == "rewardButton").enable));
        }

        [Fact]
        public void TowardsWelkinShowsTheDuelAVoteAndTheRanking()
        {
            icon("TowardsWelkinWindow");
            Assert.True(shows("TowardsWelkinWindow", "张三\n3000"));
            click("TowardsWelkinWindow", "0");
            Assert.True(sent("frame 10102002"));
            Assert.True(shows("TowardsWelkinWindow", "张三\n3100"));
            UICamera.Click(Player.Program.find("TowardsWelkinWindow").GetComponentsInChildren<UISprite>(true).First(sprite => sprite.spriteName == "ranking").gameObject);
            Assert.True(sent("frame 10102003"));
            Assert.True(shows("TowardsWelkinRankWin", "李四"));
        }

        [Fact]
        public void FactionExpressCarShowsTheTimesLeftAndTheRankComesWithIt()
        {
            icon("factionExpressCarWindow");
            Assert.True(sent("frame 10100646"));
            Assert.True(GameFixture.until(() => texts("factionExpressCarWindow").Contains("102413")));   // its times-left text, set by the answer
            // the express ranking comes with it (a push after the request), and its window opens
            Assert.True(shows("factionExpressRankWindow", "青云盟"));
        }

        [Fact]
        public void FundShowsBothFunds()
        {
            icon("FundWindow");
            Assert.True(shows("FundWindow", "102519"));   // the second fund, no times left: recharged/price
            Assert.True(shows("FundWindow", "102503"));   // the first, its times left
            close("FundWindow");
        }

        [Fact]
        public void OpenBoxShowsThePanelAndOpensABox()
        {
            icon("OPENBOX");
            Assert.True(shows("OPENBOX", "[044D83]20[-]"));
            click("OPENBOX", "freeBtn");
            Assert.True(sent("frame 11402102"));
            // the ten draws ticked, the window closed and opened again: it keeps the tick and shows its price (110454)
            click("OPENBOX", "checkBox10");
            close("OPENBOX");
            Assert.True(GameFixture.until(() => Player.Program.find("OPENBOX") == null));
            icon("OPENBOX");
            Assert.True(shows("OPENBOX", "110454"));
            click("OPENBOX", "checkBox10");
            close("OPENBOX");
        }

        [Fact]
        public void WonderActivityShowsTheActivityAndTakesItsAward()
        {
            icon("WonderActivityWindow");
            Assert.True(shows("WonderActivityWindow", "充值100元宝"));
            Assert.True(shows("WonderActivityWindow", "110060"));
            UICamera.Click(Player.Program.find("WonderActivityWindow").GetComponentInChildren<WAAwardCell>().GetComponentsInChildren<Button>(true)[0].gameObject);
            Assert.True(shows("WonderActivityWindow", "110061"));
            close("WonderActivityWindow");
        }

        [Fact]
        public void TopWarRankShowsTheList()
        {
            icon("TopWarRankWindow");
            Assert.True(shows("TopWarRankWindow", "张三"));
            close("TopWarRankWindow");
        }

        [Fact]
        public void SelfDeliveryShowsTheCarsAndTheTimesLeft()
        {
            icon("SelfDeliveryWindow");
            Assert.True(shows("SelfDeliveryWindow", "102413"));
            Assert.Contains("[6cdd91]铜车[-]", texts("SelfDeliveryWindow"));
            close("SelfDeliveryWindow");
        }

        [Fact]
        public void CompoundListsWhatCanBeMadeAndCompoundingRenewsIt()
        {
            icon("CompoundWindow");
            Assert.True(GameFixture.until(() => texts("CompoundWindow").Count(t => t == "0") == 1));   // one item, none can be made
            UICamera.Click(Player.Program.find("CompoundWindow").GetComponentInChildren<CompoundItemCell>().gameObject);
            click("CompoundWindow", "compoundBtn");
            Assert.True(sent("frame 11401602"));
            Assert.True(GameFixture.until(() => texts("CompoundWindow").Count(t => t == "0") == 2));   // the new list: two items
            close("CompoundWindow");
        }

        [Fact]
        public void ChangeLifeShowsTheCareersAndTheTaskOfThePlayersStep()
        {
            Assert.True(GameFixture.until(() => Player.Program.find("icon_activity")?.GetComponent<UIEventListener>() != null));   // the main panel's icons are up
            GameFixture.frames(5);
            icon("ChangeLifeWindow");
            // the change state came at the start (C2UChangeOcc.0, step 2, schedule 0): the career and skill tabs show; the first
            // career (changeocc config) is done, the second chosen, with its first task (10001) and the button to go and do it
            const string cells = "ChangeLifeWindow/content/ChangeOneoccPanel/dragList/content/myDragScrollList/UIGrid/";
            Assert.True(GameFixture.until(() => GameFixture.printed("labels ChangeLifeWindow").Contains(": 261040261028: 10001")));
            string shown = GameFixture.printed("labels ChangeLifeWindow");
            Assert.Contains("btnChangeSkil/textlabel: 261117", shown);
            Assert.DoesNotContain("btnChangeStarPalace", shown);
            Assert.Contains(cells + "cell000/nameLabel: 一转", shown);
            Assert.Contains(cells + "cell000/finishlabel/finishLabel", shown);
            Assert.Contains(cells + "cell001/nameLabel: 二转", shown);
            Assert.DoesNotContain(cells + "cell001/finishlabel", shown);
            Assert.Contains("ChangeOneoccPanel/godotask/label: 261042", shown);
            // the done career chosen: "became" (261037) shows instead of the task
            game.run("click " + cells + "cell000");
            shown = GameFixture.printed("labels ChangeLifeWindow");
            Assert.Contains(": 261037", shown);
            Assert.DoesNotContain("10001", shown);
            close("ChangeLifeWindow");
        }

        [Fact]
        public void BossShowsTheBossesOfItsPageAndTheButtonWalksToOne()
        {
            icon("BossMainWindow");
            Assert.True(shows("BossMainWindow", "火焰魔王"));
            Assert.Contains("张三", texts("BossMainWindow"));
            // its button (an activity boss): the player walks to where the answer puts the boss (scene 1001, cell 20 15)
            Vector2 boss = new Vector2(20, 15);
            click("BossMainWindow", "m_button");
            Assert.True(GameFixture.until(() => Vector2.Distance(GlobalVar.player.currentPoint, boss) < 1));
            close("BossMainWindow");
        }

        [Fact]
        public void WarehouseFromTheBagsTabRowShowsWhatItHolds()
        {
            game.run("click mainPanel/btnMenu", "click ExpBag");
            System.Threading.Thread.Sleep(600);   // a tab row takes no click within half a second of the last one
            click("pack", "Warehouse");
            Assert.True(shows("Warehouse", "7"));   // the warehouse's item (bag 3 at the start), its count
        }

        [Fact]
        public void TalentsFromTheSkillWindowsTabRowAndTheirReset()
        {
            Assert.True(GameFixture.until(() => Player.Program.find("icon_activity")?.GetComponent<UIEventListener>() != null));   // the main panel's icons are up
            GameFixture.frames(5);
            game.run("click mainPanel/btnMenu", "click ExpSkill");
            System.Threading.Thread.Sleep(600);   // a tab row takes no click within half a second of the last one
            click("skillActive", "skillInnate");
            // the talents of the start (C2UInborn.0): 3 points free, one in the attack part (talent 11011 at level 1 of 5)
            Assert.True(GameFixture.until(() => GameFixture.printed("labels skillInnate").Contains("skillInnate/content/gameObject#5/gameObject: [3c646e]3")));
            Assert.Contains("Atk/board6/gameObject: 284005（1）", GameFixture.printed("labels skillInnate"));
            // the reset icon: the bag has the reset item, so it asks (284026); its OK sends the reset, whose answer frees the point
            game.run("click skillInnate/content/iconb_jinengtf");
            Assert.Contains("myAlert/content/board2/desLabel: [3c646e]284026", GameFixture.printed("labels myAlert"));
            game.run("click myAlert/content/okBtn");
            Assert.True(sent("call C2UInborn.2"));
            Assert.True(GameFixture.until(() => GameFixture.printed("labels skillInnate").Contains("skillInnate/content/gameObject#5/gameObject: 4")));
            string shown = GameFixture.printed("labels skillInnate");
            Assert.Contains("Atk/board6/gameObject: 284005（0）", shown);
            Assert.Contains("11011/UIAtlasImage#0/UIAtlasImage/gameObject: 0/5", shown);
        }

        [Fact]
        public void MarriageShowsTheUnmarriedButtons()
        {
            icon("MarrymainWindow");
            // not married (the answer at the start): the buttons 1, 2 and 8 show, the married ones (3) do not
            Assert.True(GameFixture.until(() => Player.Program.find("MarrymainWindow").GetComponentsInChildren<Transform>(true).Any(t => t.name == "8" && t.gameObject.activeSelf)));
            Assert.False(Player.Program.find("MarrymainWindow").GetComponentsInChildren<Transform>(true).First(t => t.name == "3").gameObject.activeSelf);
            close("MarrymainWindow");
        }
    }
}
