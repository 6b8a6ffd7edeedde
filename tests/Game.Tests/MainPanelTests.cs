using AssemblyCSharp;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The Lua half as the game runs it (GameFixture): lua.data from the server, GameLoader running its files, core.lua
    // building the main panel; its menu button opens ExpPanel, whose buttons open windows with their tab row.
    [Collection("game")]
    public class MainPanelTests
    {
        readonly GameFixture game;

        public MainPanelTests(GameFixture game) { this.game = game; }

        [Fact]
        public void LuaBuildsTheMainPanelWhoseMenuOpensAWindowWithItsTabs()
        {
            // core.lua is on no disk here: it came in lua.data
            Assert.True(game.logged("get /lyResources/configs/lua.data"));
            // Lua builds the panel after loading, so the label is waited for before it is read.
            Assert.True(GameFixture.until(() => Player.Program.find("playerPanel/lvLabel") != null));
            Assert.Equal(PlayerData.getInstance().data.level.ToString(), Player.Program.find("playerPanel/lvLabel").GetComponent<UILabel>().text);
            // once the first answers are in (the VIP answer opens its hint, which hides the menu)
            Assert.True(GameFixture.until(() => VipInfoVO.getInstance().type == 1));
            // A few frames pass after the VIP answer before the click. ExpPanel.isShow is then
            // checked at once, with no wait.
            GameFixture.frames(30);
            game.run("click mainPanel/btnMenu");
            Assert.True(ExpPanel.isShow);
            // the role button opens playerInfo, whose LuaButtonList (Lua_ButtonList) has the tabs of its type
            game.run("click ExpRole");
            Assert.True(GameFixture.until(() => Player.Program.find("ButtonList/content/ride") != null));
            // Four parents up from the tab is the window's root, so a change in the tab row's
            // nesting changes this count.
            Assert.Equal("playerInfo", Player.Program.find("ButtonList/content/ride").transform.parent.parent.parent.parent.name);
        }
    }
}
