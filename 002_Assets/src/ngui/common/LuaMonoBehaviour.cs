/*
 * Forwards Unity's Start and OnDestroy to the Lua functions named luaFile plus .Start and
 * .OnDestroy, passing the table. The table must be set before Start and is disposed on destroy.
 */
using UnityEngine;
using LuaInterface;

public class LuaMonoBehaviour : MonoBehaviour
{
    public string luaFile;
    private LuaTable _table;
    public LuaTable table
    {
        set
        {
            _table = value;
        }
    }

    public void Start()
    {
        LuaManager.instance.playLua(luaFile, luaFile + ".Start", _table);
    }

    public void OnDestroy()
    {
        LuaManager.instance.playLua(luaFile, luaFile + ".OnDestroy", _table);
        _table.Dispose();
        _table = null;
    }
}
