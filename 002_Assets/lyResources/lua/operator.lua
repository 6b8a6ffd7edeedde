-- operator.lua: the rpc calls and answers that no C# object serves (LuaRpc); no Lua object serves any, so: 3, not exist.
operator = {}

function operator.handleCall(context, call, buffer)
	return 3
end

function operator.handleCallBack(context, buffer)
	return 3
end

function handleTimeout(sessionId)
end
