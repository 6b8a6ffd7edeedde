using AssemblyCSharp;
using Xunit;

namespace Game.Tests
{
    // The start as a user goes through it (GameFixture): the Player's scenes, the stand-in server as a process, a login,
    // a new character, the gate login, the game scene with its map, its first requests and the answer the reply file
    // names for one of them.
    [Collection("game")]
    public class StartTests
    {
        readonly GameFixture game;

        public StartTests(GameFixture game) { this.game = game; }

        [Fact]
        public void PlayerStartsLogsInCreatesACharacterAndGetsAFirstAnswer()
        {
            Assert.EndsWith(AssemblyCSharp.Version.SHOW_VERSION, game.version);
            // created and chosen: the gate login (CGLogin.thirdLogin, CUHuman.getCharacter) gave the player's data
            Assert.Equal(game.name, PlayerData.getInstance().data.nickname);
            Assert.True(game.logged("thirdLogin " + game.account + "/" + PlayerData.getInstance().data.roleId));
            // the game scene: once its map is in, GameWorld.initPlayer sends the first requests (sVipInfo among them)
            Assert.True(GameFixture.until(() => VipInfoVO.getInstance().type == 1));
            Assert.True(game.logged("call C2URecharge.2"));
        }

        [Fact]
        public void PlayerReadsAWindowsRowsPressesTheSecondOfANameAndNotADisabledButton()
        {
            Assert.True(GameFixture.until(() => Player.Program.find("icon_LevelAward")?.GetComponent<UIEventListener>() != null));
            GameFixture.frames(5);
            game.run("click icon_LevelAward");
            // the rows of issue26.txt's answer: level 10 (1 item), level 20 (2 items), which a level-1 player can't draw
            string rows = "LevelAward/content/dragList/content/myDragScrollList/UIGrid/";
            Assert.True(GameFixture.until(() => GameFixture.printed("labels LevelAward").Contains(rows + "cell001/ToolImage_0/conutText: 2")));
            GameFixture.frames(10);   // a user's look: the buttons drawn as the rows' levels allow
            Assert.Contains(rows + "cell000/ToolImage_0/conutText: 1", GameFixture.printed("labels LevelAward"));
            Assert.Equal("? click " + rows + "cell001/GetBtn", GameFixture.printed("click " + rows + "cell001/GetBtn").Trim());
            GameFixture.frames(10);
            Assert.False(game.logged("frame 11401452 0814"));
            // the login gift window's second button of the name mybutton (its first opens the pay window): the charge window
            PopupUtil.closeAllWin();
            GameFixture.frames(20);
            game.run("click icon_LoginGiftWindow");
            Assert.True(GameFixture.until(() => GameFixture.printed("labels LoginGiftWindow").Contains("LoginGiftWindow/mybutton#1/label: 105724")));
            game.run("click LoginGiftWindow/mybutton#1");
            Assert.True(GameFixture.until(() => GameFixture.printed("labels ChargeWindow").Contains("ChargeWindow/content/ButtonList#1/content/ChargeWindow/label: 109101")));
        }
    }
}
