using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The role window's tabs (ride, artifact, god soul, title, fayin and its treasure), training and flying up, talismans,
    // the magic tower, the faction siege, its store and the faction warehouse, trade, the sworn brothers and the keepsake,
    // each reached as a user reaches it in the Player (clicks from the main panel), its requests answered by its reply
    // file (stubs/GameServer/replies: flyUp.txt, training.txt, keepsake.txt … fayinTreasure.txt), the answer shown in its window.
    [Collection("game")]
    public class RoleFactionAndPartnerWindowsTests
    {
        readonly GameFixture game;

        public RoleFactionAndPartnerWindowsTests(GameFixture game) { this.game = game; }

        // The open window of that name (a tab button may have its name too).
        static GameObject window(string name)
        {
            foreach (GameObject go in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
                if (go.name == name && go.activeInHierarchy && System.Array.Exists(go.GetComponents<Component>(), c => c is Popup)) return go;
            return null;
        }

        // The object of that name in the window, once it is there.
        static GameObject named(string root, string name)
        {
            GameObject found = null;
            GameFixture.until(() => (found = find(window(root)?.transform, name)) != null);
            return found;
        }

        static GameObject find(Transform t, string name)
        {
            if (t == null || !t.gameObject.activeInHierarchy) return null;
            if (t.name == name) return t.gameObject;
            for (int i = 0; i < t.childCount; i++)
            {
                GameObject go = find(t.GetChild(i), name);
                if (go != null) return go;
            }
            return null;
        }

        // Clicks, as the Player does, the objects named under root in turn (each under the one before where that is a window).
        void click(string root, params string[] names)
        {
            foreach (string name in names)
            {
                GameObject go = named(root, name);
                Assert.True(go != null, "no " + name + " under " + root + (window(root) == null ? " (not open)" : ""));
                GameFixture.frames(60);                  // the window built (its tab row comes from Lua a few frames on)
                pause();
                UICamera.Click(go);                      // what the Player's click does with the object it finds
                GameFixture.frames(2);
            }
        }

        // a user's pace: tabs and buttons take no second click within half a second (MainWinUtil.lastClickTime)
        static void pause()
        {
            GameFixture.until(() => Time.realtimeSinceStartup - MainWinUtil.lastClickTime > 0.6f);
        }

        static List<string> labels(string window)
        {
            List<string> texts = new List<string>();
            GameObject go = RoleFactionAndPartnerWindowsTests.window(window);
            if (go != null) foreach (UILabel label in go.GetComponentsInChildren<UILabel>()) texts.Add(label.text);
            return texts;
        }

        // the server got this request (its log line)
        void sent(string line)
        {
            Assert.True(GameFixture.until(() => game.logged(line)), "the server got no " + line);
        }

        static void shows(string window, string text)
        {
            GameFixture.until(() => labels(window).Exists(t => t.Contains(text)));
            Assert.True(labels(window).Exists(t => t.Contains(text)), window + " shows no " + text + ": " + string.Join(" | ", labels(window)));
        }

        // once the first answers are in (the VIP answer opens its hint, which hides the menu)
        void ready()
        {
            PopupUtil.closeAllWin();
            Assert.True(GameFixture.until(() => VipInfoVO.getInstance().type == 1 && Player.Program.find("PlayFun/btnTraining") != null));
            GameFixture.frames(30);
        }

        // the function menu (ExpPanel) from the main panel's menu button, then one of its buttons
        void menu(string button)
        {
            ready();
            if (!ExpPanel.isShow) game.run("click mainPanel/btnMenu");   // a second click would fold it
            pause();
            GameFixture.frames(60);
            game.run("click " + button);
        }

        void play(string icon)
        {
            ready();
            game.run("click PlayFun/" + icon);
        }

        // the activity window (the main panel's icon), the faction siege's cell of its list, its join button (101122)
        void siege()
        {
            ready();
            game.activity(100000034, "101122");
        }

        [Fact]
        public void FactionSiegeFromTheActivityListShowsTheCitysHolder()
        {
            siege();
            sent("frame 10101603 ");
            shows("factionsiegeaction", "青云盟");
        }

        [Fact]
        public void FactionSiegeStoreFromTheSiegeWindowsInnerCityShowsTheGoldAndBuysAGood()
        {
            siege();
            sent("frame 10101603 ");
            click("factionsiegeaction", "innercity");
            Assert.True(game.framed("10101606"));                  // the store's goods of its first shop type (its body: the type)
            shows("factionsiegestore", "500");     // goldText: the player's gold
            Assert.True(named("factionsiegestore", "goldText").GetComponent<UILabel>().text == "500");
            UILabel price = named("factionsiegestore", "itemCurrPrice").GetComponent<UILabel>();
            Assert.True(GameFixture.until(() => price.text.EndsWith(" 5")), "the goods' price: " + price.text);   // its cur_money
            click("factionsiegestore", "itemImage");             // the good's cell: its buy window (type 49)
            click("ShopBuyWindow", "mybutton");
            click("myAlert", "okBtn");
            Assert.True(game.framed("10101607"));                  // sFactionSiegeBuy: its body the shop type, item, amount, pay type
            UILabel left = named("factionsiegestore", "xianGou").GetComponent<UILabel>();
            Assert.True(GameFixture.until(() => left.text == "1102799"), "left to buy: " + left.text);   // 10 less the answer's buyed_amount 1
        }

        [Fact]
        public void FactionWarehouseFromTheHallShowsItsItemsAndRecordAndTakesOneOut()
        {
            // the faction window opens on its hall tab (the player a deputy of Dawn), its warehouse button
            menu("ExpGuild");
            click("faction", "Warehouse");
            sent("call C2UFaction.22");
            shows("FactionBagPanel", "3000");                                    // the warehouse's points (getSelfFaction)
            shows("FactionBagPanel", "Leader1108170");                           // the record: Leader1 put the weapon in
            Assert.True(GameFixture.until(() => GameFixture.printed("labels FactionBagPanel")
                .Contains("dragList#0/content/myDragScrollList/UIGrid/cell000/gameObject/conutText: 1")));   // its first cell, the panel's own token
            string weapon = "FactionBagPanel/content/dragList#0/content/myDragScrollList/UIGrid/cell001";
            Assert.True(GameFixture.until(() => Player.Program.find(weapon)?.GetComponents<FactionBagCell>()[0].Mitem?.id == "1012050411001"));
            // the weapon's tips (the C# tips: its cost in points), their take out (C2UFaction.tradeEquip)
            pause();
            game.run("click " + weapon);
            shows("itemDetail", "1000");
            click("itemDetail", "ExchangeBtn");
            sent("call C2UFaction.24");
            // the answer's points pushed, the warehouse and record asked again: the weapon gone, its take out recorded
            Assert.True(GameFixture.until(() => GameFixture.printed("labels FactionBagPanel").Contains("Hero108171")));
            GameFixture.frames(60);
            string shown = GameFixture.printed("labels FactionBagPanel");
            Assert.Contains("FactionBagPanel/content/gameObject/gameObject: 2000", shown);
            Assert.Contains("Hero108171", shown);
            Assert.Null(Player.Program.find(weapon).GetComponents<FactionBagCell>()[0].Mitem);   // its cell empty
            PopupUtil.closeAllWin();
        }

        [Fact]
        public void FlyUpFromTrainingShowsItsStep()
        {
            play("btnTraining");
            click("Training", "lblGotoFeisheng");
            sent("frame 11402301 ");
            shows("flyUpWindow", "110453");        // the realm and step line, set from 51402301
        }

        [Fact]
        public void TrainingShowsItsCostsAndAYungongBringsClouds()
        {
            play("btnTraining");
            shows("Training", "1000");             // copper_cost of 51402205
            click("Training", "btnCopperYungong");
            sent("frame 11402201 ");
            shows("Training", "6");                // the clouds of 51402201
        }

        [Fact]
        public void KeepsakeShowsTheMarriageAndADivorceClosesIt()
        {
            ready();
            game.run("click mainPanel/icon_marriage");   // asks the marriage info (married), then opens the keepsake
            sent("frame 10101407 ");
            shows("marriage", "+2");                    // keepsake level of 50101407
            click("marriage", "divorceButton");
            click("myAlert", "okBtn");
            sent("frame 10101404 ");
            // closed, and the marriage info pushed after it says unmarried again (as the start did)
            Assert.True(GameFixture.until(() => window("marriage") == null && MarryManager.GetInstance().PersonMarryInfo.isMarry == 0));
        }

        [Fact]
        public void TradeWithAFriendShowsTheirItemsOnceLocked()
        {
            menu("ExpFriend");
            click("friend", "1", "yiwen");              // the friends (type 1) unfolded, Friend1's menu
            click("menuPopUpList", MenuPopUpList.TRADE);
            sent("frame 11402401 08D10F");              // asked with Friend1 (2001), who accepts: the window opens
            named("Trade", "inviteeItems");
            // the player's own bag in it (start.txt's items), to offer from
            Assert.True(GameFixture.until(() => System.Array.Exists(window("Trade").GetComponentInChildren<PackListContainerClone>().GetComponentsInChildren<PackImage>(), p => p.Value != null)));
            GameFixture.frames(60);                     // its buttons built
            pause();
            UICamera.Click(System.Array.Find(window("Trade").GetComponentsInChildren<Button>(), b => b.getText() == LanUtil.getValue(110103)).gameObject);
            sent("frame 11402405 ");
            Assert.True(GameFixture.until(() => named("Trade", "inviteeItems").GetComponentInChildren<PackImage>().Value != null));
        }

        [Fact]
        public void SwornShowsTheBrotherhoodAndANewOathItsEmotion()
        {
            ready();
            game.run("click mainPanel/icon_Sworn");
            sent("frame 10101702 ");
            shows("Sworn", "66");                       // total emotion of 50101702
            named("Sworn", "contentInput").GetComponent<UIInput>().value = "生死与共";   // a new oath typed (the Player's input)
            click("Sworn", "btnSetOath");
            sent("frame 10101703 " + System.Convert.ToHexString(System.Text.Encoding.UTF8.GetBytes("\n\f生死与共")));
            shows("Sworn", "88");
        }

        [Fact]
        public void TalismanUpgradeShowsItsTalismanAndTheSoulTab()
        {
            play("btnTalisman");
            sent("frame 10102801 ");
            shows("TalismanUpgrade", "40/100");    // rank value of 50102801
            Assert.Equal("iconb_star", named("TalismanUpgrade", "star2").GetComponent<UISprite>().spriteName);     // rank level 3 of 5:
            Assert.Equal("iconb_starbg", named("TalismanUpgrade", "star3").GetComponent<UISprite>().spriteName);   // three stars lit
            click("TalismanUpgrade", "TalismanSoul");
            sent("frame 10102901 ");
            shows("TalismanSoul", "10/100");       // quality value
        }

        [Fact]
        public void MagicTowerOpensOnItsFirstLevelAndItsStartTheTeamWindow()
        {
            play("btnZhenMo");
            shows("MagicTower", "110488");
            click("MagicTower", "mybutton");                 // start (110487): the team window of the tower (fuben 28100)
            Assert.True(game.framed("10100401"));            // the team of its first grade, 2810001
            shows("fuBenTeam", "Tower28100");                // its name, set after the grade's award cells
        }

        [Fact]
        public void RideArtifactAndGodSoulAreTabsOfTheRoleWindow()
        {
            menu("ExpRole");
            click("playerInfo", "ride");
            sent("call C2URide.0");
            shows("ride", "50/200");               // exp of RideInfo
            click("ride", "BtnBreed");              // a feed: its pushed Ride gives exp 80
            sent("call C2URide.1");
            shows("ride", "80/200");
            click("ride", "BtnChange");             // off: the pushed RideState's show 0 (112030: ride on)
            sent("call C2URide.5");
            shows("ride", "112030");
            click("ride", "BtnRideFashion");        // the fashion 1001 of RideInfo at level 1; its level-up's push gives level 2
            shows("RideFashionWindow", "ride1001\n[ffe600]1레벨");
            click("RideFashionWindow", "BtnLevelUp");
            sent("call C2UNewRide.8");
            shows("RideFashionWindow", "ride1001\n[ffe600]2레벨");
            click("ride", "artifact");
            shows("artifact", "800");              // next hp of shenbingInfo (asked at the start)
            shows("artifact", "310182");           // grade 2: the auto add button, shown once its items (artifact config) are in
            click("artifact", "GodSoulWindow");
            shows("GodSoulWindow", "120");         // exp of ShenhunInfo (asked at the start)
            // back on the artifact, its crit tab's add with none of its items in the bag: the charge window opens with its box,
            // which lists the box row's items (recharge config)
            click("GodSoulWindow", "artifact");
            click("artifact", "BtnCrit", "mybutton");
            string box = "BoxDetailsWindow/content/board2/dragList/content/myDragScrollList/UIGrid/gameObject#";
            Assert.True(GameFixture.until(() => GameFixture.printed("labels BoxDetailsWindow").Contains(box + "0/conutText: 1\n" + box + "1/conutText: 2\n")));
        }

        [Fact]
        public void TitleFromTheRoleWindowShowsTheTitle()
        {
            menu("ExpRole");
            click("playerInfo", "BtnTouXian");
            shows("PlayerTitleWindow", "title3");  // HumanTitle id 3, named by the title config
        }

        [Fact]
        public void FayinAndItsTreasureTab()
        {
            for (int i = 0; i < 2; i++)              // the role window's model, pooled once it closes, then asked again
            {
                menu("ExpRole");
                named("playerInfo", "btn_gaiming");  // made once its model is in
            }
            menu("ExpFayin");                       // the fayin window's model: a new one of the same bundle
            sent("call C2UFayin.0");
            click("FayinInlayWindow", "FayinExchangeWindow");     // its tabs show the answer: pieces in the exchange,
            Assert.True(GameFixture.until(() => labels("FayinExchangeWindow").Contains("12")), "pieces: " + string.Join(" | ", labels("FayinExchangeWindow")));
            click("FayinExchangeWindow", "FayinDecomposeWindow");   // exp in the decompose (the inlay shows it against an inlaid fayin's cost)
            Assert.True(GameFixture.until(() => labels("FayinDecomposeWindow").Contains("300")), "exp: " + string.Join(" | ", labels("FayinDecomposeWindow")));
            click("FayinDecomposeWindow", "FayinInlayWindow");
            click("FayinInlayWindow", "BtnAllLook");
            sent("call C2UFixedActivity.11");
            shows("FayinTreasureWindow", "[e61e1e]10");   // ten draws' items of FayinCJInfo
        }
    }
}
