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
            // The version the started game reports must end with the shown version constant.
            Assert.EndsWith(AssemblyCSharp.Version.SHOW_VERSION, game.version);
            // created and chosen: the gate login (CGLogin.thirdLogin, CUHuman.getCharacter) gave the player's data
            Assert.Equal(game.name, PlayerData.getInstance().data.nickname);
            // The log joins account and roleId with "/", so the login used the role now in the
            // player data.
            Assert.True(game.logged("thirdLogin " + game.account + "/" + PlayerData.getInstance().data.roleId));
            // the game scene: once its map is in, GameWorld.initPlayer sends the first requests (sVipInfo among them)
            Assert.True(GameFixture.until(() => VipInfoVO.getInstance().type == 1));
            // The VIP request itself must have gone out, not only its answer come in.
            Assert.True(game.logged("call C2URecharge.2"));
        }
    }
}
