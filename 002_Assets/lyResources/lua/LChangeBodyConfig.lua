-- LChangeBodyConfig.lua: the scene effect of a GangGas (UserPlayer.initGangGas).
LChangeBodyConfig = {}

-- the effect srcCid of a GangGas: its id
function LChangeBodyConfig.GetSceneEffectID(gangGas)
	return tostring(math.tointeger(gangGas) or gangGas)
end
