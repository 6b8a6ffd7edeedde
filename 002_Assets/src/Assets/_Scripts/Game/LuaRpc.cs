/*
 * Hands incoming rpc calls and callbacks to Lua functions through LuaManager.playLua, wrapping raw
 * bytes in a LuaStringBuffer. The first Lua return value is read back as an int status, and a null
 * result from Lua becomes 3.
 */
using rpc;

public class LuaRpc : ILuaRpc
{
    public int handleCall(Context cont, Call call, byte[] buf)
    {
        object[] objArr = LuaManager.instance.playLua("operator", "operator.handleCall", new object[] { cont, call, new LuaStringBuffer(buf)});
        if (objArr == null) return 3;

        // int.Parse throws if the Lua function's first return value does not read as a whole
        // number.
        int ret = int.Parse( objArr[0].ToString());
        return ret;
    }

    public int handleCallBack(Context cont, byte[] buf)
    {

        object[] objArr = LuaManager.instance.playLua("operator", "operator.handleCallBack", new object[] { cont, new LuaStringBuffer(buf) });
        if (objArr == null) return 3;

        int ret = int.Parse(objArr[0].ToString());
        return ret;
    }

    public void bindSession(int handle)
    {
    }

    public void unBindSession(int handle)
    {
    }

    public void handleTimeout(int handle)
    {
        LuaManager.instance.playLua("operator", "handleTimeout", new object[] { handle });
    }
    
}
