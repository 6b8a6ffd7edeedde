using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Features F1–F18 as a user reaches them in the game scene (GameFixture): the game's own controls clicked as the
    // Player clicks them, the requests to the stand-in server, its answers from stubs/GameServer/replies shown in the window.
    [Collection("game")]
    public class FeaturesF01_F18Tests
    {
        readonly GameFixture game;

        public FeaturesF01_F18Tests(GameFixture game)
        {
            this.game = game;
            // the game scene's start done: its VIP answer in (a lapsed month card opens a notice that closes the windows)
            Assert.True(GameFixture.until(() => VipInfoVO.getInstance().type == 1));
            GameFixture.frames(30);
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
            Assert.True(GameFixture.until(() => Player.Program.find(path)?.GetComponent<UIEventListener>() != null), path);
            game.run("click " + path);
        }

        // the path of the object named name under the object named root (the first found), as the Player's commands take it
        static string under(string root, string name)
        {
            foreach (GameObject g in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
            {
                if (g.name != name) continue;
                string p = g.name;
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

        static bool shows(Func<string, bool> text)
        {
            foreach (GameObject g in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
                if (g.GetComponent<UILabel>() != null && text(g.GetComponent<UILabel>().text ?? "")) return true;
            return false;
        }

        bool logged(string line) { return GameFixture.until(() => game.logged(line)); }

        // the activity window from the main panel's icon: the cell of one activity of its list chosen (its detail shows),
        // then the detail's button of that text (101122: join, 101123: rank)
        void activity(int id, string button)
        {
            PopupUtil.closeAllWin();
            Assert.True(GameFixture.until(() => Player.Program.find("activity") == null));   // closed (a click on the icon of an open window closes it)
            click("icon_activity");
            GameFixture.frames(30);   // its list built
            Assert.True(GameFixture.until(() => tap(Array.Find(Player.Program.find("activity")?.GetComponentsInChildren<ActivityListCell>() ?? new ActivityListCell[0],
                c => c.index == id)?.gameObject) && ActivityWindow.activityId == id));
            Assert.True(GameFixture.until(() => tap(Array.Find(Player.Program.find("activity").GetComponentsInChildren<UILabel>(),
                l => l.text == button && l.transform.parent.name == "mybutton")?.transform.parent.gameObject)));
        }

        static bool tap(GameObject go)
        {
            // a user's pace: no second click within half a second (MainWinUtil.lastClickTime)
            GameFixture.until(() => Time.realtimeSinceStartup - MainWinUtil.lastClickTime > 0.6f);
            if (go != null) UICamera.Click(go);
            GameFixture.frames(2);
            return go != null;
        }

        [Fact]
        public void F17_TheActivityListShowsTheConfigsActivitiesAndAnEndedOneSaysSo()
        {
            // the faction war's cell (its one time of today, 0:00-0:00, is over: ended) and its detail
            activity(100000002, "101122");
            Assert.True(Array.Exists(Player.Program.find("activity").GetComponentsInChildren<UILabel>(), l => l.text == "110234"));
            Assert.True(Array.Exists(Player.Program.find("activity").GetComponentsInChildren<UILabel>(), l => l.text == "faction war: enter from here"));
            // its join: the list's check says the activity is not open
            Assert.True(GameFixture.until(() => Array.Exists(Player.Program.find("OperateAlert")?.GetComponentsInChildren<UILabel>(true)
                ?? new UILabel[0], l => l.text.Contains("110229"))));
        }

        [Fact]
        public void F11_PlayerInfoShowsTheFightingAttributes_F03_FreePointsGoIntoThem()
        {
            menu("ExpRole", "playerInfo");
            // the fighting attributes that the start's C2mScene.requesCombatAttr answered (attack 120)
            Assert.True(GameFixture.until(() => PlayerData.getInstance().data.attack_lower == 120));
            GameObject panel = null;
            Assert.True(GameFixture.until(() => (panel = Player.Program.find("playerInfo/content/PlayerPropertyPanel")) != null));
            Assert.True(GameFixture.until(() => Array.Exists(panel.GetComponentsInChildren<UILabel>(true), l => l.text == "120")));
            // F3: the window's button opens the points window; a point put into the first attribute goes out
            click("BtnAddProperty");
            Assert.Equal(5, PlayerData.getInstance().data.attrFree);
            click("propertySetting/content/0/btnAdd");
            click("propertySetting/content/BtnEnter");
            Assert.True(logged("call CUHuman.4"));
            // the server's push of the attributes: one point in the first (power 1), 4 left
            Assert.True(GameFixture.until(() => PlayerData.getInstance().data.attrFree == 4));
            Assert.True(GameFixture.until(() => Array.Exists(Player.Program.find("propertySetting/content/0").GetComponentsInChildren<UILabel>(true), l => l.text == "1")));
        }

        [Fact]
        public void F12_F13_ChatLineGoesOutAndThePushedLineShows()
        {
            // the main panel's mini chat opens the chat view; a line typed there goes out as C2tChat.chat
            click("miniChatBG");
            string input = null;
            Assert.True(GameFixture.until(() => (input = under("ChatUI", "Input")) != null));
            game.run("input " + input + " hi all");
            click(under("ChatUI", "SendBtn"));
            Assert.True(logged("call C2tChat.0"));
            // the server's push T2cChat.updateChat: its line shows in the chat
            Assert.True(GameFixture.until(() => shows(l => l.Contains("hello"))));
        }

        [Fact]
        public void F15_AuctionSearchesAKindOnTheTradeConnection()
        {
            // the main panel's auction icon: the window asks the trade server's key and logs in there
            click("icon_auction");
            Assert.True(logged("call C2TgLogin.1"));
            // a kind of the menu (auction config) searched, once the window's filters are there: its lot
            // (C2TsTrade.searchItem's answer) shows
            Assert.True(GameFixture.until(() => Player.Program.find("ColorAndGrade") != null));
            click("1_towMenu/101/board4_1");
            Assert.True(logged("call C2TsTrade.3"));
            Assert.True(GameFixture.until(() => shows("[1e1e1e]30") && shows("[1e1e1e]150")));
        }

        [Fact]
        public void F07_IntensifyFromTheMenu()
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
        public void F02_AMapClickSendsTheMoveAndThePlayerWalks()
        {
            // a tap on the map at a screen position, as the host's mouse gives it: C2mScene.move goes out and the player walks
            Assert.True(GameFixture.until(() => GlobalVar.player != null));
            Vector2 start = GlobalVar.player.currentPoint;
            game.run("click mapClick 100 500");
            Assert.True(logged("call C2mScene.1"));
            Assert.True(GameFixture.until(() => GlobalVar.player.currentPoint != start));
        }

        [Fact]
        public void F01_AMonsterTheServerShowsAppearsInTheSceneAndWalks()
        {
            // the enterScreen push after the scene's clientLoadComplete: the monster's object is under "Thing"
            Assert.True(GameFixture.until(() => Player.Program.find("Thing/9001") != null));
            // its move push walks it from cell 8 to cell 12
            Assert.True(GameFixture.until(() => ThingUtil.getThingById(9001).currentPoint.x == MapUtil.getPixelPointX(12)));
        }
    }
}
