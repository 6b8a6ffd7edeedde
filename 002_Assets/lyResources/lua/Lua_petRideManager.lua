-- Lua_petRideManager.lua: the mount's model (GirlGodPlayer.rideJumpMounts).
Lua_petRideManager = {}

-- the srcCid of a mount: its id
function Lua_petRideManager.getChongqiById(mountsId)
	return tostring(math.tointeger(mountsId) or mountsId)
end
