-- Lua_fashionManager.lua: the fashion item tips' Lua side (Base_ItemDetailWindow); the fashion windows are Lua content
-- that is not in the source, so these have nothing to refresh.
Lua_fashionManager = {}

function Lua_fashionManager.getAllFashionliest()
end

function Lua_fashionManager.getFashionliest()
end

function Lua_fashionManager.activeFashion()
end

function Lua_fashionManager.starFashion()
end

function Lua_fashionManager.fenjieFashion()
end
