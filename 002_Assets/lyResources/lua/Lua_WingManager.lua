-- Lua_WingManager.lua: the wing's model (UserPlayer.InitWing) and its hp attributes (SoulUtil.GetProperty).
Lua_WingManager = {}

-- hp and hurt of the wing worn: none is worn (0, 0: SoulUtil adds nothing)
function Lua_WingManager.getCurWinghpAttrData()
	return 0, 0
end

-- the model name of a wing: its id
function Lua_WingManager.getModelById(wingId, career)
	return tostring(math.tointeger(wingId) or wingId)
end
