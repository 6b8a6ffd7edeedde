using System.Linq;
using System.Reflection;
using AssemblyCSharp;
using Xunit;

namespace Game.Tests
{
    // The player's and social windows (pet, skills, bag, fashion, tasks, mail, friends, faction, team, ranking) and the
    // welfare, copies, divine, map, realms, gold investment and daily tasks windows, as a user reaches them in the Player
    // (GameFixture): the main panel's function menu (ExpPanel) and its other controls; the window opens, its requests
    // reach the stand-in server, and the answers of the reply folder (stubs/GameServer/replies) show in its labels; an
    // action's request goes out and its answer changes the window.
    [Collection("game")]
    public class PlayerAndSocialWindowsTests
    {
        readonly GameFixture game;

        public PlayerAndSocialWindowsTests(GameFixture game) { this.game = game; }

        // Clicks the controls in turn (each waited for), then waits until the module's window shows the text.
        void open(string module, string shows, params string[] clicks)
        {
            // once the first answers are in (the VIP answer opens its hint, which hides the menu)
            Assert.True(GameFixture.until(() => VipInfoVO.getInstance().type == 1));
            GameFixture.frames(30);
            foreach (string click in clicks)
            {
                // Each control may only appear after the previous click, so each one is waited
                // for. The failure message names the missing one.
                Assert.True(GameFixture.until(() => Player.Program.find(click) != null), click);
                game.run("click " + click);
            }
            shown(module, shows);
        }

        static void shown(string module, string text)
        {
            // On failure, the message lists every label the module shows.
            Assert.True(GameFixture.until(() => labels(module).Contains(text)), module + ": " + labels(module));
        }

        static string labels(string module)
        {
            Popup popup = ModuleConfig.getInstance().getModule(module, false);
            // "" stands for a module that is closed or not yet created.
            if (popup == null || !popup.isShow) return "";
            // Inactive children count as well (true), so labels on hidden tabs are included.
            return string.Join("|", popup.GetComponentsInChildren<UILabel>(true).Select(l => l.text));
        }

        static void close(string module)
        {
            // Closing goes through the same menuOpen notification, with -1 as its second argument.
            // The frames let it take effect before the next step.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(module, -1));
            GameFixture.frames(5);
        }

        [Fact]
        public void PetFromTheMenuResolvesEssencesAndPromotesFromItsGrowUpTab()
        {
            // the pet answer (CUHuman.getPetInfo): its exp, 4 of 20, on the panel's bar
            open("PetInfomationsPanel", "4/20", "mainPanel/btnMenu", "ExpPet");
            Assert.True(game.logged("call CUHuman.7"));
            // the window's tab row (type 34): the grow-up tab (ButtonList hears no quicker taps than half a second)
            Assert.True(GameFixture.until(() => UnityEngine.Time.realtimeSinceStartup - MainWinUtil.lastClickTime > 0.5f));
            game.run("click PetInfomationsPanel/content/ButtonList#1/content/PetGrowUpPanel");
            shown("PetGrowUpPanel", "264039[ff1400]0[-][3c646e]/10");
            // its resolve opens PetJH (the bag's 2 essences, worth 10), whose button resolves them (CUHuman.resolveEssence):
            // the pushed pet's essence is full
            game.run("click PetGrowUpPanel/decomposeBtn");
            shown("PetJH", "|10|");
            game.run("click PetJH/content/decomposeBtn");
            shown("PetGrowUpPanel", "264039[41ff00]10[-][3c646e]/10");
            Assert.True(game.logged("call CUHuman.9"));
            // the promotion (CUHuman.petPromote): the pushed pet, grade 2, its second form named by the grade window and shown
            game.run("click PetGrowUpPanel/GrowUpBtn");
            shown("PetGrowGrade", "70000002");
            shown("PetGrowUpPanel", "264039[ff1400]0[-][3c646e]/20");
            // Only the modules that are still showing get closed.
            foreach (string module in new[] { "PetGrowGrade", "PetGrowUpPanel", "PetInfomationsPanel" }) if (labels(module) != "") close(module);
        }

        [Fact]
        public void GoldInvestmentFromTheTaskPanelShowsItsOptions()
        {
            open("GoldInrestWindow", "[1e1e1e]1000", "user_icon_juebanchenghao");
            Assert.True(game.logged("call C2UInvest.0"));
            // investing 1000 gold with 500 (the button hears taps from its first frame on): the charge prompt, nothing sent;
            // its charge button opens the charge window, which asks for what was bought (C2URecharge.getRecharge), and
            // its VIP tab (the tab row of type 19, the VIP function open) the VIP cards, VIP4 at 300 first
            Popup window = ModuleConfig.getInstance().getModule("GoldInrestWindow", false);
            // The private button is read by name through reflection, so renaming touZiBtn breaks
            // this at run time.
            Button invest = (Button)typeof(GoldInrestWindow).GetField("touZiBtn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            GameFixture.frames(3);
            UICamera.Click(invest.gameObject);
            Assert.True(GameFixture.until(() => ChargePromptWindow.getInstance().isShow));
            // This is checked right after the prompt shows, to prove the investment went out as no
            // call at all.
            Assert.False(game.logged("call C2UInvest.2"));
            // The value under 310819 is itself a key, looked up a second time.
            string charge = LanUtil.getValue(LanUtil.getValue(310819));
            GameFixture.frames(3);
            // The click goes to the label's parent, the object that holds the button.
            UICamera.Click(ChargePromptWindow.getInstance().GetComponentsInChildren<UILabel>().First(l => l.text == charge).transform.parent.gameObject);
            Assert.True(GameFixture.until(() => labels("ChargeWindow") != ""));
            Assert.True(GameFixture.until(() => game.logged("call C2URecharge.0")));
            string vipTab = LanUtil.getValue("109401");
            UILabel tab = null;
            // The predicate assigns tab as it polls, so the found label is kept for the click
            // below.
            Assert.True(GameFixture.until(() => (tab = ModuleConfig.getInstance().getModule("ChargeWindow", false).GetComponentsInChildren<UILabel>(true).FirstOrDefault(l => l.text == vipTab)) != null));
            GameFixture.frames(3);
            UICamera.Click(tab.transform.parent.gameObject);
            shown("BuyVipWindow", "[ffe600]300");
            foreach (string module in new[] { "BuyVipWindow", "ChargeWindow" }) if (labels(module) != "") close(module);
            close("GoldInrestWindow");
        }

        [Fact]
        public void SkillsFromTheMenuListThePlayersSkills()
        {
            open("skillActive", "141107", "mainPanel/btnMenu", "ExpSkill");
            Assert.Contains(411109001, SkillDataCenter.skillIDList);
            close("skillActive");
        }

        [Fact]
        public void BagFromTheMenuShowsTheMoneyAndItems()
        {
            // Labels are joined with "|", so these three values must sit in adjacent labels in
            // this order.
            open("pack", "500|200|" + PlayerData.getInstance().data.moneyData.copper, "mainPanel/btnMenu", "ExpBag");
            close("pack");
        }

        [Fact]
        public void MailFromTheChatBarShowsTheMailAndTakesItsAttachment()
        {
            open("mail", "Hello hero", "MailIcon");
            // The bars on both sides match a whole label, not 1000 inside a longer number.
            Assert.Contains("|1000|", labels("mail"));
            game.run("click ReceiveBtn");
            Assert.True(GameFixture.until(() => game.logged("call C2uEmail.3")));
            // the server sends the mail again, its attachment taken
            Assert.True(GameFixture.until(() => !MailManager.GetInstance().emailList[0].isAttach));
            close("mail");
        }

        [Fact]
        public void FriendsFromTheMenuCountTheFriendTheServerGave()
        {
            open("friend", "0/1", "mainPanel/btnMenu", "ExpFriend");
            Assert.True(FriendsManager.GetInstance().friendList.ContainsKey(2001));
            close("friend");
        }

        [Fact]
        public void FactionFromTheMenuListsTheFactionsTheServerGave()
        {
            // (the player is in Dawn: the window opens on its hall; the list is its third tab)
            open("faction", "Dawn", "mainPanel/btnMenu", "ExpGuild", "faction/content/TabContainer/2");
            shown("faction", "Leader1");
            Assert.True(game.logged("call C2UFaction.1"));
            close("faction");
        }

        [Fact]
        public void TasksFromTheMenuShowTheMainTask()
        {
            open("TaskWindow", "10001", "mainPanel/btnMenu", "ExpRenwu");
            close("TaskWindow");
        }

        [Fact]
        public void TeamFromTheMenuOpensTheCreatePanel()
        {
            open("TeamWindow", PlayerData.getInstance().data.nickname, "mainPanel/btnMenu", "ExpTeam");
            // creating a team (C2uTeam.createTeam; the button hears taps from its first frame on): the new team pushed
            // (U2cTeam.updateTeam) shows its member
            GameFixture.frames(3);
            game.run("click CreatTeamBtn");
            Assert.True(GameFixture.until(() => game.logged("call C2uTeam.1")));
            shown("TeamWindow", "Buddy");
            close("TeamWindow");
        }

        [Fact]
        public void HellFromTheTaskPanelShowsTheRealmTheServerGave()
        {
            // the realms answer (C2UTask.getJingjieList): jingshi 5, whose name the panel shows
            open("HellWindow", "진마방패", "icon_hell");
            Assert.Equal(5, HellManager.GetInstance().dataTelvarelShi.id);
            close("HellWindow");
        }

        [Fact]
        public void WelfareFromItsIconShowsTheSignInDays()
        {
            open("welfare", "2670152267016", "icon_welfare");
            Assert.True(game.logged("call C2UFixedActivity.0"));
            close("welfare");
        }

        [Fact]
        public void CopiesFromTheirIconListTheCopyWithItsEntriesLeft()
        {
            // the ByteCode answer 50400918: copy 20100 with 2 entries left
            open("fuBenList", "1023122", "icon_fuBenList");
            // The trailing space keeps this from matching an id that merely begins with these
            // digits.
            Assert.True(game.logged("frame 10400918 "));
            // its challenge opens the team window on the grade the list chose (3: no lvl2-4 closes one): the copy's name and that grade's award item
            string list = "fuBenList/dragList/content/myDragScrollList/";
            // The first copy has to be selected before its challenge is clicked.
            Assert.True(GameFixture.until(() => Player.Program.find(list + "UIGrid/cell000").GetComponentsInChildren<UISprite>().Any(s => s.spriteName == "frame_xuanzhong")));   // the first copy selected
            close("fuBenTeam");   // (left open by the tower's test, it would close at this open)
            // run takes several commands and runs them in order.
            game.run("click " + list + "UIGrid/cell000", "click " + list + "gameObject/mybutton#1");
            shown("fuBenTeam", "Copy20100");
            Assert.Equal("2100040001", (Player.Program.find("fuBenTeam/content/gameObject#4").GetComponentInChildren<ToolImage>().Value as ToolVO).name);
            close("fuBenTeam");
            close("fuBenList");
        }

        [Fact]
        public void DivineFromItsIconShowsTheRoundAndOnceGetsAnItem()
        {
            // the panel (ByteCode 10102011 → 50102011): items 1, 2 and 5 in the round, 3 of 3 times
            open("divine", "3/3", "icon_divine");
            shown("divine", "|5|");
            Popup window = ModuleConfig.getInstance().getModule("divine", false);
            Button once = (Button)typeof(DivineWindow).GetField("onceBtn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            UICamera.Click(once.gameObject);
            // once (10102012 → 50102012): an item got, 2 times left
            shown("divine", "2/3");
            // Once gives exactly one item.
            Assert.Single(DivineUtil.ownItemListDic);
            close("divine");
        }

        [Fact]
        public void MapFromItsIconAsksForTheLinesOfTheMap()
        {
            open("mapWorld", "103010116006", "icon_mapWorld");
            Assert.True(GameFixture.until(() => game.logged("call C2mScene.8")));
            close("mapWorld");
        }

        [Fact]
        public void FashionFromThePlayersWindowShowsTheWardrobesPower()
        {
            // An empty text is contained in any string, even the "" of a closed window, so this
            // open waits for nothing after its clicks. The wait for btnShizhuang in the next open
            // covers the window.
            open("playerInfo", "", "mainPanel/btnMenu", "ExpRole");
            open("fashion", "120/80/40", "btnShizhuang");
            Assert.True(game.logged("call C2UFashion.0"));
            close("fashion");
        }

        [Fact]
        public void DailyTasksViewFromItsIconShowsTheDailyAnswer()
        {
            // the module DailyTask (TaskDailyView) asks for the daily info (C2UDaily.getDaily): its answer's 30 activity points show
            open("DailyTask", "30", "icon_DailyTask");
            Assert.True(game.logged("call C2UDaily.0"));
            close("DailyTask");
        }

        [Fact]
        public void RankingFromTheMenuShowsThePushedListAndARowShowsThatPlayer()
        {
            open("ranking", "Top1", "mainPanel/btnMenu", "ExpRank");
            shown("ranking", "Top2");
            Assert.True(game.logged("call C2URank.0"));
            // a row asks for that player (C2mScene.getHumanInfo), whose answer opens the other player's window
            UICamera.Click(UnityEngine.Object.FindObjectOfType<RankUtil>().gameObject);
            Assert.True(GameFixture.until(() => labels("otherPlayerInfo") != ""));
            // The window must show the name from the answer that came back.
            shown("otherPlayerInfo", HumanInfoVO.getInstance().name);
            Assert.True(game.logged("call C2mScene.12"));
            close("otherPlayerInfo");
            close("ranking");
        }
    }
}
