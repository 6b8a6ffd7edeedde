-- LUICreate.lua: a window's tab row (LuaButtonList, LuaActvityButtonList), as a table that Lua_ButtonList and
-- Lua_ActvityButtonList take first.
LUICreate = {}

-- the row of a window type's tabs: the game's ButtonList, under the window
function LUICreate.CreateButtonList(parent)
	local go = UICreate.createGameObject(parent, 0, 0, 0)
	return { list = go:AddComponent(System.Type.GetType("ButtonList, Assembly-CSharp")) }
end

-- an activity window's row: its own tab
function LUICreate.CreateLua_ActvityButtonList(parent)
	return { go = UICreate.createGameObject(parent, 0, 0, 0), tabs = {} }
end
