using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The game scene (a monster, walking, a skill), the player's attributes, the equipment windows, chat, mall, auction,
    // achievement and the activity list, as a user reaches them in the game scene (GameFixture): the game's own controls
    // clicked as the Player clicks them, the requests to the stand-in server, its answers from stubs/GameServer/replies
    // shown in the window.
    [Collection("game")]
    public class SceneAndEquipmentTests
    {
        readonly GameFixture game;

        public SceneAndEquipmentTests(GameFixture game)
        {
            this.game = game;
            // the game scene's start done: its VIP answer in (a lapsed month card opens a notice that closes the windows)
            Assert.True(GameFixture.until(() => VipInfoVO.getInstance().type == 1));
            // These frames let whatever the VIP answer opens get built first, so closeWindows
            // finds it and shuts it.
            GameFixture.frames(30);
            PvpEventAndRedPointWindowsTests.closeWindows();
        }

        // the function menu (the main panel's menu button, ExpPanel) and one of its buttons
        void menu(string button, string module)
        {
            click("btnMenu");
            click(button);
            Assert.True(GameFixture.until(() => GameObject.Find(module) != null));
        }

        static string label(string path)
        {
            GameObject go = Player.Program.find(path);
            return go == null ? null : go.GetComponent<UILabel>().text;
        }

        // a tap on the object once it is there and listens (a button listens once its atlas has loaded)
        void click(string path)
        {
            // The path is the assertion message, so a timeout names the object that never came up
            // or never listened.
            Assert.True(GameFixture.until(() => Player.Program.find(path)?.GetComponent<UIEventListener>() != null), path);
            game.run("click " + path);
        }

        // the path of the object named name under the object named root (the first found), as the Player's commands take it
        static string under(string root, string name)
        {
            // FindObjectsOfTypeAll also returns inactive objects, so a hidden object is found too.
            // An object with this name but no ancestor named root is skipped, and null comes back
            // when none fits.
            foreach (GameObject g in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
            {
                if (g.name != name) continue;
                string p = g.name;
                // The path grows from the object up to the nearest ancestor named root, root
                // included. For example, Input under ChatUI/panel gives "ChatUI/panel/Input".
                for (Transform t = g.transform.parent; t != null; t = t.parent)
                {
                    p = t.gameObject.name + "/" + p;
                    if (t.gameObject.name == root) return p;
                }
            }
            return null;
        }

        // a label somewhere on the screen with this text
        static bool shows(string text) { return shows(t => t == text); }

        // (GetComponents: the stand-in's GetComponent adds the component to a blank prefab, as testGameObject, that every
        // later UICreate object copies)
        static bool shows(Func<string, bool> text)
        {
            foreach (GameObject g in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
                if (Array.Exists(g.GetComponents<UILabel>(), l => text(l.text ?? ""))) return true;
            return false;
        }

        /// <summary>
        /// The request can go out some frames after the click, so the log is polled, not read once.
        /// </summary>
        bool logged(string line) { return GameFixture.until(() => game.logged(line)); }

        // the equipment window's tab (the ButtonList row of type EQUIP) that opens this module
        void equipTab(string module)
        {
            menu("ExpEquip", "equipintensify");
            tab(module);
        }

        // a tab of the window's row, half a second after the last (ButtonList hears no quicker taps)
        void tab(string module)
        {
            // The wait uses real time since MainWinUtil's last recorded click. A tap within 0.5 s
            // would be dropped, and the next wait would be for a module that never opens.
            Assert.True(GameFixture.until(() => Time.realtimeSinceStartup - MainWinUtil.lastClickTime > 0.5f));
            click("ButtonList/content/" + module);
        }

        // a tap on a button once it shows
        void tap(string name)
        {
            // GameObject.Find sees only active objects, so this waits until the button is shown,
            // not only built.
            Assert.True(GameFixture.until(() => GameObject.Find(name) != null), name);
            click(name);
        }

        [Fact]
        public void TheActivityListShowsTheConfigsActivitiesAndAnEndedOneSaysSo()
        {
            // the fortress war's cell (its one time of today, 0:00-0:00, is over: ended) and its detail
            game.activity(100000006, "101122");
            // Labels are compared whole, so any prefix or colour code would make these fail.
            Assert.True(Array.Exists(Player.Program.find("activity").GetComponentsInChildren<UILabel>(), l => l.text == "110234"));
            Assert.True(Array.Exists(Player.Program.find("activity").GetComponentsInChildren<UILabel>(), l => l.text == "fortress war: enter from here"));
            // its join: the list's check says the activity is not open
            Assert.True(GameFixture.until(() => Array.Exists(Player.Program.find("OperateAlert")?.GetComponentsInChildren<UILabel>(true)
                ?? new UILabel[0], l => l.text.Contains("110229"))));
        }

        [Fact]
        public void PlayerInfoShowsTheFightingAttributes_FreePointsGoIntoThem()
        {
            menu("ExpRole", "playerInfo");
            // the fighting attributes that the start's C2mScene.requesCombatAttr answered (attack 120)
            Assert.True(GameFixture.until(() => PlayerData.getInstance().data.attack_lower == 120));
            GameObject panel = null;
            // The assignment inside the lambda keeps the found panel for the next check.
            Assert.True(GameFixture.until(() => (panel = Player.Program.find("playerInfo/content/PlayerPropertyPanel")) != null));
            Assert.True(GameFixture.until(() => Array.Exists(panel.GetComponentsInChildren<UILabel>(true), l => l.text == "120")));
            // the free points: the window's button opens the points window; a point put into the first attribute goes out
            click("BtnAddProperty");
            // Five free points before the add, so the push below must bring exactly 4.
            Assert.Equal(5, PlayerData.getInstance().data.attrFree);
            click("propertySetting/content/0/btnAdd");
            click("propertySetting/content/BtnEnter");
            Assert.True(logged("call CUHuman.4"));
            // the server's push of the attributes: one point in the first (power 1, its bar back to 0), and it stays
            Assert.True(GameFixture.until(() => PlayerData.getInstance().data.attrFree == 4));
            // Sixty frames on, the bar is read again, so a value that flips back after the push
            // fails the test.
            GameFixture.frames(60);
            string bar = GameFixture.printed("labels propertySetting/content/0");
            Assert.Contains("propertySetting/content/0/gameObject#0: 1", bar);
            Assert.Contains("propertySetting/content/0/gameObject#1: 0", bar);
        }

        [Fact]
        public void MallShowsTheStoreAndBuysAGoods()
        {
            click("icon_Mall");
            // the store of C2UMall.getStore: one goods at 10 diamonds
            string cell = "Mall/content/dragList/content/myDragScrollList/UIGrid/cell000";
            // label gives null while the cell is not built, so the poll waits. The expected text
            // carries the colour code in front of the price.
            Assert.True(GameFixture.until(() => label(cell + "/itemPriceText") == "[1e1e1e]10"));
            click(cell + "/btn3");
            click("BuyWindow/content/btn3");
            // the purchase goes out (C2UMall.buyGoods)
            Assert.True(logged("call C2UMall.1"));
        }

        [Fact]
        public void AchievementShowsTheOverviewAndClaimsAReward()
        {
            // the function menu's achievement button: the overview's achievement (config 101001) with the start's
            // 10 points (C2UAchievement.reqAchievementOverview), enough to claim it
            menu("ExpAchievement", "achievement");
            string cell = "achievement/content/zonglanPanel/dragList/content/myDragScrollList/UIGrid/101001";
            // The name label carries the progress, coloured: 10 of 10 points.
            Assert.True(GameFixture.until(() => label(cell + "/nameText") == "First steps([00ff00]10/10[-])"));
            // claimed: C2UAchievement.getAchievementReward goes out, the server's overview push names it claimed
            click(cell + "/mybutton");
            Assert.True(logged("call C2UAchievement.7"));
            // finishImage only turns active once the pushed overview marks the achievement
            // claimed.
            Assert.True(GameFixture.until(() => Player.Program.find(cell + "/finishImage").activeSelf));
        }

        [Fact]
        public void ChatLineGoesOutAndThePushedLineShows()
        {
            // the main panel's mini chat opens the chat view; a line typed there goes out as C2tChat.chat
            click("miniChatBG");
            string input = null;
            // The input's full path under ChatUI is not fixed, so it is looked up by name and kept
            // through the assignment in the lambda.
            Assert.True(GameFixture.until(() => (input = under("ChatUI", "Input")) != null));
            game.run("input " + input + " hi all");
            click(under("ChatUI", "SendBtn"));
            Assert.True(logged("call C2tChat.0"));
            // the server's push T2cChat.updateChat: its line shows in the chat
            Assert.True(GameFixture.until(() => shows(l => l.Contains("hello"))));
        }

        [Fact]
        public void AuctionSearchesAKindOnTheTradeConnection()
        {
            // the main panel's auction icon: the window asks the trade server's key and logs in there
            click("icon_auction");
            Assert.True(logged("call C2TgLogin.1"));
            // a kind of the menu (auction config) searched, once the window's filters are there: its lot
            // (C2TsTrade.searchItem's answer) shows
            Assert.True(GameFixture.until(() => Player.Program.find("ColorAndGrade") != null));
            // The menu entry is clicked only once the filters exist.
            click("1_towMenu/101/board4_1");
            Assert.True(logged("call C2TsTrade.3"));
            // Both prices of the lot must be on screen at the same time.
            Assert.True(GameFixture.until(() => shows("[1e1e1e]30") && shows("[1e1e1e]150")));
        }

        [Fact]
        public void IntensifyFromTheMenu()
        {
            // the function menu's equipment button: the strengthening window picks the worn weapon (part 1)
            menu("ExpEquip", "equipintensify");
            Assert.True(GameFixture.until(() => IntensifyData.NowIntensifyBtn != null));
            // strengthened: C2UEquip.goldStrong goes out, and its answer (30 of 100 to the next level) reaches the window
            click(under("equipintensify", "IntensifyBtn"));
            Assert.True(logged("call C2UEquip.0"));
            // (IntensifyWindow.InitData keeps it as the weapon's strengthening)
            Assert.True(GameFixture.until(() => IntensifyData.ServerGoldStrongData[0].curValue == 30));
        }

        [Fact]
        public void AMapClickSendsTheMoveAndThePlayerWalks()
        {
            // a tap on the map at a screen position, as the host's mouse gives it: C2mScene.move goes out and the player walks
            Assert.True(GameFixture.until(() => GlobalVar.player != null));
            // Vector2 is a struct, so start keeps the position from before the click.
            Vector2 start = GlobalVar.player.currentPoint;
            game.run("click mapClick 100 500");
            Assert.True(logged("call C2mScene.1"));
            Assert.True(GameFixture.until(() => GlobalVar.player.currentPoint != start));
        }

        [Fact]
        public void ASkillOnTheMonsterSendsReadySkill_ItsDropIsPickedUp_TheKilledPlayerRelives()
        {
            // the main panel's skill button (the whirlwind, whose hit UserPlayer.attack plays at once: the base attack's waits for
            // its clip's event, which blank art never gives), the monster that the scene selects near the player (the wolf, at
            // its cell 12): the player walks to it, C2mScene.readySkill and C2mScene.playSkill go out; playSkill's answer frees
            // the next attack; readySkill's answer's push kills the wolf
            Assert.True(GameFixture.until(() => FightConfig.selectedId == 9001 && ThingUtil.getThingById(9001).currentPoint.x == MapUtil.getPixelPointX(12)));
            click("mainPanel/SkillIconPanel/CommonSkill/1411110001");
            Assert.True(logged("call C2mScene.2"));
            Assert.True(logged("call C2mScene.3"));
            // The next attack is only allowed again after playSkill's answer.
            Assert.True(GameFixture.until(() => FightControl.can_send_attack));
            // The cast throws if thing 9001 is not an AnimalPlayer.
            Assert.True(GameFixture.until(() => ((AnimalPlayer)ThingUtil.getThingById(9001)).isDead));
            // its drop at the player's feet is picked up (C2mScene.pickup): the item comes into the bag
            Assert.True(logged("call C2mScene.6"));
            Assert.True(GameFixture.until(() => PackListUtil.getInstance().getData("b5") != null));
            // the player, killed then, gets the dead window; its button sends C2mScene.requesRelive, whose answer revives
            Assert.True(GameFixture.until(() => GlobalVar.player.isDead));
            click("PlayerDeadWindow/content/renaBtn");
            Assert.True(logged("call C2mScene.4"));
            // Both the dead flag and the popup must clear; a revive that leaves the window open
            // fails.
            Assert.True(GameFixture.until(() => !GlobalVar.player.isDead && !PlayerDeadPopup.instance.isShow));
        }

        [Fact]
        public void AMonsterTheServerShowsAppearsInTheSceneAndWalks()
        {
            // the enterScreen push after the scene's clientLoadComplete: the monster's object is under "Thing"
            Assert.True(GameFixture.until(() => Player.Program.find("Thing/9001") != null));
            // its move push walks it from cell 8 to cell 12
            Assert.True(GameFixture.until(() => ThingUtil.getThingById(9001).currentPoint.x == MapUtil.getPixelPointX(12)));
        }

        [Fact]
        public void InlayFromTheEquipmentTabsAutoInlaysAGem()
        {
            // the equipment window's inlay tab: the worn weapon is picked, its holes show
            equipTab("EquipInlay");
            Assert.True(GameFixture.until(() => IntensifyData.NowInLayData != null));
            // the one-key inlay: C2UEquip.autoInlay goes out; the pushed weapon carries the bag's gem in its first hole
            tap("oneKeyInlayBtn");
            Assert.True(logged("call C2UEquip.10"));
            Assert.True(GameFixture.until(() => shows("3200030000001")));
        }

        [Fact]
        public void WashTabWashesTheWeaponsLine()
        {
            // washing opens at the third promotion (FunctionManager: ZhuangbeiXilian; the start's C2UChangeOcc.0 gives 3):
            // the worn weapon's line of the start's bag 1, attack 5 of 1-10
            equipTab("equipwash");
            // The prefix shared by the three checks below. Each adds value, colour and range, e.g.
            // "+5[-]  [007819](1-10)".
            string line = "equipwash/content/LeftPanel/gameObject#0: [3c646e]+";
            Assert.True(GameFixture.until(() => GameFixture.printed("labels equipwash/content/LeftPanel").Contains(line + "5[-]  [007819](1-10)")));
            // a free wash (C2UEquip.equipXilian): the pushed line, attack 8, and the score's rise, 20
            tap("WashBtn");
            Assert.True(logged("call C2UEquip.5"));
            Assert.True(GameFixture.until(() => GameFixture.printed("labels equipwash/content/LeftPanel").Contains(line + "8[-]  [007819](1-10)")));
            // The score is read without a wait, once the washed line has shown.
            Assert.Contains("equipwash/content/RightPanel/gameObject#0:  [007819]20", GameFixture.printed("labels equipwash/content/RightPanel"));
            // the other worn parts have their lines: the armour's cell counts its one line, the necklace's shows hp 30 of 10-50
            string cells = "equipwash/content/dragList/content/myDragScrollList/UIGrid/";
            Assert.Contains(cells + "6/gameObject#1: [3c646e]1310320", GameFixture.printed("labels " + cells + "6"));
            // Choosing cell 3 switches the left panel to that part's line.
            click(cells + "3");
            Assert.True(GameFixture.until(() => GameFixture.printed("labels equipwash/content/LeftPanel").Contains(line + "30[-]  [007819](10-50)")));
        }

        [Fact]
        public void UpgradeFromTheEquipmentTabs()
        {
            // the upgrade tab: the worn weapon is picked (the next rank, id + 1, shown beside it)
            equipTab("equipupgrade");
            Assert.True(game.framed("10102101"));
            tap("oneBtn");
            Assert.True(game.framed("10102102"));
            // the answer's weapon (the next rank) becomes the one shown
            Assert.True(GameFixture.until(() => Player.Program.find("currentEquip").GetComponent<EquipImage>().Value?.id == "1011050411002"));
        }

        [Fact]
        public void ToOrangeFromTheEquipmentTabs()
        {
            // the orange tab: the bag's purple weapon is picked
            equipTab("EquipToOrange");
            tap("oneBtn");
            Assert.True(game.framed("11400622"));
            // made orange: the answer's weapon is named; the bag's push puts it in the purple one's place, so once the
            // effect is over the window has nothing left to make orange (its bag list empty, its button hidden), and stays so
            Assert.True(GameFixture.until(() => shows(l => l.Contains("1005651011050411001"))));
            // First wait for the empty bag list, then check again after the effect's frames that
            // it stays empty and the button is gone.
            Assert.True(GameFixture.until(() => GameFixture.printed("labels EquipToOrange").Contains("EquipOnPack/noDataLabel")));
            GameFixture.frames(60);
            string window = GameFixture.printed("labels EquipToOrange");
            Assert.Contains("EquipOnPack/noDataLabel", window);
            Assert.DoesNotContain("oneBtn", window);
        }

        [Fact]
        public void InheritTabAsksForTwoEquipments()
        {
            // the inheritance tab (its choice lists only strengthened, washed or lucky equipment, which no bag answer
            // marks: the client's strengthening and washing are the worn slot's): the button with no choice warns
            equipTab("EquipInherit");
            tap("inheritBtn");
            Assert.True(GameFixture.until(() => shows(l => l.Contains("107675"))));
        }

        [Fact]
        public void ResolveFromTheBagTabs()
        {
            // the bag's resolve tab: the bag's equipment put in with one key, resolved
            menu("ExpBag", "pack");
            tab("EquipResolve");
            tap("oneKeyBtn");
            tap("handleBtn");
            Assert.True(game.framed("11400623"));
            // its answer: the items it gave show in the result window
            Assert.True(GameFixture.until(() => Array.Exists(Player.Program.find("ResolveResultWindow")?.GetComponentsInChildren<UILabel>(true) ?? new UILabel[0], l => l.text.Contains("204000001"))));
        }
    }
}
