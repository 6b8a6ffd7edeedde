-- Lua_ActvityButtonList.lua: LuaActvityButtonList's calls: the activity window's own tab.
Lua_ActvityButtonList = {}

function Lua_ActvityButtonList.SetType(t, type, windowName, styleName, fontSize, startdepth)
	local tab = UICreate.createButton(t.go, windowName, 0, 0, 129, 48, fontSize or 22)
	tab.gameObject.name = windowName
	t.tabs[windowName] = tab
	t.selected = windowName
end

function Lua_ActvityButtonList.IsContain(t, panelName)
	return t ~= nil and t.tabs[panelName] ~= nil
end

function Lua_ActvityButtonList.SetLocation(t, x, y, z)
	t.go.transform.localPosition = { x = x, y = y, z = z }
end

function Lua_ActvityButtonList.SetSelected(t)
	for name, tab in pairs(t.tabs) do
		tab.Selected = name == t.selected
	end
end

function Lua_ActvityButtonList.GetTab(t, tabName)
	return t.tabs[tabName]
end
