-- Lua_ButtonList.lua: LuaButtonList's calls, handed to its ButtonList (the tabs of the windows of that type, each
-- opening its module through "menuOpen").
Lua_ButtonList = {}

function Lua_ButtonList.SetType(t, type, windowName, styleName)
	t.list:setType(type, windowName, styleName)
end

function Lua_ButtonList.IsContain(t, panelName)
	return t ~= nil and t.list:GetTab(panelName) ~= nil
end

function Lua_ButtonList.SetLocation(t, x, y, z)
	t.list:setLocation(x, y, z)
end

function Lua_ButtonList.SetSelected(t)
	if t ~= nil then t.list:setSelected() end
end

function Lua_ButtonList.GetTab(t, tabName)
	return t.list:GetTab(tabName)
end
