/*
 * One LuaMoudle config entry: a Lua file and the global name of its window class, which
 * getWinClass fetches by running the file and then "return <winName>;".
 */
using AssemblyCSharp;
using System;

namespace Assets.script.lua
{
    public class LuaMoudleConfigData
    {
        public String fileName;
        public String winName;

        public void fromJson(object obj)
        {
            this.fileName = JsonUtil.getString(obj, "file_name");
            this.winName = JsonUtil.getString(obj, "winname");
        }
        public object getWinClass()
        {
            LuaManager.instance.playLua(fileName, null);
            return LuaManager.instance.doLuaString("return " + winName + ";");
        }

    }
}
