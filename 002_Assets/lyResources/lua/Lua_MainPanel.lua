-- Lua_MainPanel.lua: the main panel's Lua side; the C# main panel (MainPanel) shows the player's info itself.
Lua_MainPanel = {}

function Lua_MainPanel.ReturnPlayerInfo()
end
