/*
 * Drives startup from the frame loop. Each Update advances config loading until ConfigManager is
 * inited, then steps Lua execution. The "lua_init_done" event stops both and starts the facade and
 * a new GameWorld. Instance points at the live component, and onHeart forwards a heartbeat.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 游戏场景上的加载组件: 先等配置加载完, 再加载 lua.data 并逐帧执行 Lua (LuaManager.onDoingLua);
/// "lua_init_done" 后启动游戏 (AppFacade, GameWorld). 它在时显示加载进度, 主界面借它发心跳
/// </summary>
public class GameLoader : MonoBehaviour
{
    public static GameLoader Instance;
    private bool luaDone = false;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        MsgUtil.addEventListener("lua_init_done", onLuaInitDone);
        LuaManager.instance.loadLuaScript();
    }

    void Update()
    {
        if (luaDone)
            return;
        if (!ConfigManager.getInstance().inited)
            ConfigManager.getInstance().OnFrame();
        else
            LuaManager.instance.onDoingLua();
    }

    void onLuaInitDone(object o)
    {
        luaDone = true;
        // Unregistered so the start-up runs once.
        MsgUtil.removeEventListener("lua_init_done");
        AppFacade.getInstance().startUp();
        new GameWorld().init();
    }

    void OnDestroy()
    {
        if (Instance == this) Instance = null;
    }

    public void onHeart()
    {
        ConnectionManager.getManager().heart();
    }
}
