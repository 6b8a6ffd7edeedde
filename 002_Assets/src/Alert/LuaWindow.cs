/*
 * Hosts a window whose content is built and closed by Lua. Start hands the GameObject, this
 * component and any data stored by SetOpenData to the core Lua script. destroy asks Lua to close
 * the window, then destroys the table's GameObject and disposes the table.
 */
using AssemblyCSharp;
using LuaInterface;
using UnityEngine;
public class LuaWindow : Popup {
    public string luaFile;
    public string luaWin;
    public object winObj;
    private LuaTable _table;
    private object data = null;

    /// <summary>
    /// start
    /// </summary>
    void Start()
    {
        LuaManager.instance.playLua("core", "buildWindowContent", gameObject, this, data);
    }


    /// <summary>
    /// 执行表
    /// </summary>
    public LuaTable table
    {
        set
        {
            _table = value;
        }
    }

    protected void OnStart()
    {
    }

    /// <summary>
    /// 设置位置
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="z"></param>
    public void setLocation(float x, float y, float z=-10)
    {

    }

    public string windowName
    {
        get { return (string)_table["windowName"]; }
    }

    /// <summary>
    /// 销毁
    /// </summary>
    public override void destroy()
    {
        // Lua cleanup only runs while the window is shown; base.destroy clears isShow, so a
        // repeated call skips it.
        if (isShow)
        {
            LuaManager.instance.playLua("core", "closeWin", _table);
            Destroy((GameObject)_table["gameObject"]);
            _table.Dispose();
            _table = null;
        }
        base.destroy();
    }


    /// <summary>
    /// 重写父销毁
    /// </summary>
    public void OnDestroy()
    {
        // After an explicit destroy, isShow is false, so Unity's own destroy does not close the
        // window a second time.
        if (!isShow) return;
        destroy();
    }

    public override void SetOpenData(object data)
    {
        this.data = data;
        base.SetOpenData(data);
    }

}
public class LuaWindowData
{
    public string type = "NONE";

    public string luaFile;
    public string luaWin;
    public object winObj;
}
