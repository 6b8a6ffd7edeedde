-- Lua_girlGodManager.lua: the girl god's model (UserPlayer.updateGirlGod) and the item count after a purchase (MallProxy).
Lua_girlGodManager = {}

function Lua_girlGodManager.updataItemCount()
end

-- the model srcCid of a girl god: its id
function Lua_girlGodManager.getModelById(girlGodId)
	return tostring(math.tointeger(girlGodId) or girlGodId)
end
