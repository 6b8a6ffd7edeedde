/*
 * A lazily created singleton that owns the Lua state, keeps unpacked Lua sources in memory, and is
 * the single place the game runs Lua files and functions. loadLuaScript requests lua.data. On the
 * first load, loadLuaComplete hands the bytes to ZipManager, whose onDecompress callback fills
 * luaDic. onDoingLua is called repeatedly and steps luaLoadedState from 2 to 7: finish
 * decompressing, run the base script list, start the Lua state, run core.preload, run the files
 * then in luaList, and call core.initModule. On a reload the same steps run at once inside
 * loadLuaComplete. getLuaBytes hands out each source once, except the names in saveList.
 */
using Assets.script.lua;
using AssemblyCSharp;
using ICSharpCode.SharpZipLib.Zip;
using LuaInterface;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
public class LuaManager
{
    private static LuaManager _instance;
    /// <summary>
    /// _instance is created on the first read of instance, and nothing here resets it.
    /// </summary>
    public static LuaManager instance
    {
        get
        {
            if (LuaManager._instance == null)
            {
                LuaManager._instance = new LuaManager();
            }
            return LuaManager._instance;
        }
    }
    /// <summary>
    /// Stays null until buildLua runs; until then playLua returns null without doing anything.
    /// </summary>
    private LuaScriptMgr lua;
    /// <summary>
    /// Counts files delivered by onDecompress and is used only for the loading progress in state 2.
    /// </summary>
    private int fileNum;
    /// <summary>
    /// File names whose same-named init function playLua has already looked up, so that function
    /// runs at most once per file name.
    /// </summary>
    private Dictionary<string, bool> dic = new Dictionary<string, bool>();
    /// <summary>
    /// Lua source bytes keyed by file name, filled by onDecompress or unGZipDir and handed out by
    /// getLuaBytes.
    /// </summary>
    private Dictionary<string, byte[]> luaDic = new Dictionary<string, byte[]>();
    /// <summary>
    /// 0 not started, 1 download requested, 2 decompressing, 3 to 7 the steps of onDoingLua.
    /// </summary>
    public int luaLoadedState = 0;
    /// <summary>
    /// Makes loadLuaComplete run every loading step in one go instead of handing work to
    /// onDoingLua.
    /// </summary>
    private bool isReload = false;
    /// <summary>
    /// Names listed here stay in luaDic after getLuaBytes reads them, so "Wrap.lua" can be read
    /// again.
    /// </summary>
    private List<string> saveList = new List<string>()
        {
            "Wrap.lua"
        };
    public LuaManager()
    {
    }
    public void reload()
    {
        // Destroys open Lua windows first. loadLuaScript downloads only when luaLoadedState is 0;
        // after loading has begun it instead reruns core.initData and core.initModule in the
        // existing Lua state.
        this.dispose();
        this.isReload = true;
        this.loadLuaScript();
    }
    public object doLuaString(string str)
    {
        // Only the first value the chunk returns is given back.
        return this.lua.DoString(str)[0];
    }
    public void dispose()
    {
        ICollection ieKey = ModuleConfig.getInstance().moduleDic.Keys;
        List<string> arr = new List<string>();
        // Keys are collected during the loop and removed afterwards, because removing from
        // moduleDic while enumerating its Keys would break the enumeration; entries that are not a
        // LuaWindow are kept.
        foreach (string a in ieKey)
        {
            LuaWindow b = ModuleConfig.getInstance().moduleDic[a] as LuaWindow;
            if (b != null)
            {
                b.destroy();
                arr.Add(a);
            }
        }
        for (int i = 0; i < arr.Count; i++)
        {
            ModuleConfig.getInstance().moduleDic.Remove(arr[i]);
        }
    }
    public void buildLua()
    {
        // A second call keeps the existing state.
        if (this.lua == null)
        {
            this.lua = new LuaScriptMgr();
        }
    }
    public void init()
    {
        // buildLua must have run first, because lua is used without a check.
        this.lua.Start();
    }
    public object[] playLua(string luaFile, string luaFun, params object[] arr)
    {
        object[] res;
        if (this.lua == null)
        {
            res = null;
            return res;
        }
        if (luaFile != null)
        {
            // Builds the script name by appending ".lua", e.g. "core" becomes "core.lua", through
            // the string cache.
            string luaFileName = StringCache.getInstance().getCacheString(luaFile, 1, new string[]{
                luaFile,
                ".lua"
            });
            // The file runs again on every call, even when only luaFun is wanted.
            this.lua.DoFile(luaFileName);
            // The first time a file name is seen, a global function with the same name as the file
            // (e.g. core) is called once if it exists.
            if (luaFile != null && !this.dic.ContainsKey(luaFile))
            {
                this.dic[luaFile] = true;
                LuaFunction fun = this.lua.GetLuaFunction(luaFile);
                if (fun != null)
                    fun.Call();
            }
        }
        if (luaFun != null)
        {
            // Arguments are repacked by count. Calls with 0 to 8 arguments are made; with 9 or
            // more no call is made and null is returned.
            LuaFunction fun = this.lua.GetLuaFunction(luaFun);
            if (arr == null || arr.Length == 0)
            {
                LuaFunction noArgFun = fun;
                res = noArgFun.Call();
                return res;
            }
            if (arr.Length == 1)
            {
                LuaFunction oneArgFun = fun;
                res = oneArgFun.Call(new object[]
                {
                    arr[0]
                });
                return res;
            }
            if (arr.Length == 2)
            {
                LuaFunction twoArgFun = fun;
                res = twoArgFun.Call(new object[]
                {
                    arr[0],
                    arr[1]
                });
                return res;
            }
            if (arr.Length == 3)
            {
                LuaFunction threeArgFun = fun;
                res = threeArgFun.Call(new object[]
                {
                    arr[0],
                    arr[1],
                    arr[2]
                });
                return res;
            }
            if (arr.Length == 4)
            {
                LuaFunction fourArgFun = fun;
                res = fourArgFun.Call(new object[]
                {
                    arr[0],
                    arr[1],
                    arr[2],
                    arr[3]
                });
                return res;
            }
            if (arr.Length == 5)
            {
                LuaFunction fiveArgFun = fun;
                res = fiveArgFun.Call(new object[]
                {
                    arr[0],
                    arr[1],
                    arr[2],
                    arr[3],
                    arr[4]
                });
                return res;
            }
            if (arr.Length == 6)
            {
                LuaFunction sixArgFun = fun;
                res = sixArgFun.Call(new object[]
                {
                    arr[0],
                    arr[1],
                    arr[2],
                    arr[3],
                    arr[4],
                    arr[5]
                });
                return res;
            }
            if (arr.Length == 7)
            {
                LuaFunction sevenArgFun = fun;
                res = sevenArgFun.Call(new object[]
                {
                    arr[0],
                    arr[1],
                    arr[2],
                    arr[3],
                    arr[4],
                    arr[5],
                    arr[6]
                });
                return res;
            }
            if (arr.Length == 8)
            {
                LuaFunction eightArgFun = fun;
                res = eightArgFun.Call(new object[]
                {
                    arr[0],
                    arr[1],
                    arr[2],
                    arr[3],
                    arr[4],
                    arr[5],
                    arr[6],
                    arr[7]
                });
                return res;
            }
        }
        // Reached when luaFun is null or more than eight arguments were given.
        res = null;
        return res;
    }
    /// <summary>
    /// File names run in order by state 3 (base list) and state 6 (list built during core.preload)
    /// of onDoingLua, and by the reload path.
    /// </summary>
    private List<string> luaList = new List<string>();
    public void addPreLoaded(string str)
    {
        // Appends a file name to luaList; in the loading sequence it is run in state 6, after
        // core.preload.
        this.luaList.Add(str);
    }
    public LuaTable createLuaTable()
    {
        // Creates an empty Lua table by running the chunk "return {}" and taking its first result.
        return (LuaTable)this.lua.DoString("return {}")[0];
    }
    public LuaStringBuffer getLuaBuffer(string str)
    {
        LuaStringBuffer result = new LuaStringBuffer(this.getLuaBytes(str));
        return result;
    }
    public string getLuaString(string str)
    {
        // Decodes the bytes with the platform's default encoding.
        string result = Encoding.Default.GetString(this.getLuaBytes(str));
        return result;
    }
    public byte[] getLuaBytes(string str)
    {
        // Returns null for unknown names. Other names are removed after one read, so reading
        // "a.lua" twice gives its bytes, then null; "Wrap.lua" is returned every time.
        if (!this.luaDic.ContainsKey(str))
        {
            byte[] result = null;
            return result;
        }
        byte[] temp = this.luaDic[str];
        if (this.saveList.IndexOf(str) == -1)
        {
            this.luaDic.Remove(str);
        }
        return temp;
    }
    public void loadLuaScript()
    {
        if (this.luaLoadedState == 0)
        {
            this.luaLoadedState = 1;
            // loadLuaComplete receives the downloaded lua.data bytes.
            LoadManager.getInstance().LoadMpt(UrlManager.GetConfigPath("lua.data"), new LoadRequest.DownCompleteDelegate(this.loadLuaComplete), null, null, null, 2);
            return;
        }
        // Reached once loading has already started, for example from reload.
        this.playLua("core", "initData", new object[0]);
        this.playLua("core", "initModule", new object[0]);
    }
    private void loadLuaComplete(LoadParam param)
    {
        this.fileNum = 0;
        this.luaLoadedState = 2;
        // Reload path: unzips synchronously, starts the Lua state and runs core.preload, the files
        // it queued, and core.initModule all before returning.
        if (this.isReload)
        {
            this.buildLua();
            this.unGZipDir(param.byteArr);
            this.init();
            this.luaList.Clear();
            this.playLua("core", "preload", new object[0]);
            // Takes entries from the front and checks Count each time, so names added while a file
            // runs are also run.
            while (this.luaList.Count > 0)
            {
                LuaManager.instance.playLua(this.luaList[0], null, new object[0]);
                this.luaList.RemoveAt(0);
            }
            LuaManager.instance.playLua("core", "initModule", new object[0]);
            this.isReload = false;
            return;
        }
        // First load: decompression runs through ZipManager, and onDoingLua polls it in state 2.
        ZipManager.getInstance().decompress(param.byteArr, new ZipManager.zipOutDelegate(this.onDecompress));
    }
    private void onDecompress(string name, byte[] data)
    {
        // A later entry with the same name overwrites an earlier one.
        this.luaDic[name] = data;
        this.fileNum++;
    }
    private void unGZipDir(byte[] info)
    {
        ZipInputStream s = new ZipInputStream(new MemoryStream(info));
        ZipEntry theEntry;
        while ((theEntry = s.GetNextEntry()) != null)
        {
            // Keys drop the folder part, so files of the same name in different folders overwrite
            // each other; directory entries have an empty name and are skipped.
            string fileName = Path.GetFileName(theEntry.Name);
            if (fileName != string.Empty)
            {
                MemoryStream ms = new MemoryStream();
                int size = 2048;
                byte[] data = new byte[2048];
                // Copies the entry in 2048-byte chunks until Read returns 0.
                while (true)
                {
                    size = s.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        ms.Write(data, 0, size);
                    }
                    else
                    {
                        break;
                    }
                }
                this.luaDic[fileName] = ms.ToArray();
                ms.Close();
            }
        }
        s.Close();
    }
    private void addPreLoad()
    {
        // The fixed base list run in state 3, which comes before init starts the Lua state in
        // state 4.
        this.luaList.Clear();
        this.luaList.Add("Wrap");
        this.luaList.Add("Math");

        this.luaList.Add("Layer");
        this.luaList.Add("List");
        this.luaList.Add("Time");
        this.luaList.Add("Event");
        this.luaList.Add("Timer");
        this.luaList.Add("Vector3");
        this.luaList.Add("Vector2");

        this.luaList.Add("Quaternion");
        this.luaList.Add("Vector4");
        this.luaList.Add("Raycast");
        this.luaList.Add("Color");
        this.luaList.Add("Touch");
        this.luaList.Add("Ray");
        this.luaList.Add("Plane");
        this.luaList.Add("Bounds");
        this.luaList.Add("Coroutine");
        this.luaList.Add("protobuf");
    }
    private bool isLuaInit = false;
    public void onDoingLua()
    {
        // Once loading has finished, every later call reruns core.initModule and posts
        // lua_init_done again.
        if (this.isLuaInit)
        {
            LuaManager.instance.playLua("core", "initModule", new object[0]);
            MsgUtil.callFunc("lua_init_done", null);
            return;
        }
        switch (this.luaLoadedState)
        {
            case 2:
                {
                    // The state moves on only when this returns 1.
                    int ret = ZipManager.getInstance().onEnterFrame();
                    // Progress is 50 plus one point per five files, capped at 65, e.g. 40 files
                    // gives 58 and 75 or more give 65.
                    int pro = Math.Min(65, 50 + this.fileNum / 5);

                    if (GameLoader.Instance != null)
                    {
                        LoadingScreen.getInstance().setPrgress(LanUtil.formateStr(new string[]
                        {
                            Lang.getValue("107491"),
                            pro.ToString()
                        }), pro, true);
                    }
                    if (ret == 1)
                    {
                        this.addPreLoad();
                        LuaManager.instance.buildLua();
                        this.luaLoadedState++;
                    }
                    break;
                }
            case 3:
                if (luaIndex < this.luaList.Count)
                {
                    // Runs one base file per call; progress goes from 65 to 80, e.g. 10 of 19
                    // files gives 65 + 150/19 = 72.
                    LuaManager.instance.playLua(this.luaList[luaIndex], null, new object[0]);
                    luaIndex++;
                    int pro = 65 + luaIndex * 15 / this.luaList.Count;
                    if (GameLoader.Instance != null)
                    {
                        LoadingScreen.getInstance().setPrgress(LanUtil.formateStr(new string[]
                        {
                            Lang.getValue("107491"),
                            pro.ToString()
                        }), pro, true);
                    }
                }
                else
                {
                    this.luaList.Clear();
                    this.luaLoadedState++;
                }
                break;
            case 4:
                this.init();
                this.luaLoadedState++;
                break;
            // luaIndex is reset here, after state 3 used it, so state 6 starts at the first file
            // queued by core.preload.
            case 5:
                luaIndex = 0;
                this.playLua("core", "preload", new object[0]);
                this.luaLoadedState++;
                break;
            case 6:
                // Within one call, files are run until seven have executed or the list ends. Files
                // that isNoLoad reports are skipped but still move the index and the progress,
                // e.g. 25 of 50 gives 80 + 500/50 = 90.
                if (luaIndex < this.luaList.Count)
                {
                    bool _mBl = false;
                    int _mNum = 0;
                    while (true)
                    {
                        if (!LuaMoudleMananger.getInstance().isNoLoad(this.luaList[luaIndex]))
                        {
                            _mNum++;
                            // True exactly when the seventh file of this call is run; it is kept
                            // true by the check against the list's end below.
                            _mBl = _mNum == 7;
                            LuaManager.instance.playLua(this.luaList[luaIndex], null, new object[0]);
                        }
                        luaIndex++;
                        int pro = luaIndex * 20 / this.luaList.Count + 80;
                        _mBl = _mBl || luaIndex >= this.luaList.Count;
                        if (GameLoader.Instance != null)
                        {
                            LoadingScreen.getInstance().setPrgress(LanUtil.formateStr(new string[]
                            {
                                Lang.getValue("107491"),
                                pro.ToString()
                            }), pro, true);
                        }
                        if (_mBl)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    this.luaList.Clear();
                    this.luaLoadedState++;
                }
                break;
            // The state stays at 7; isLuaInit sends every later call through the early branch.
            case 7:
                LuaManager.instance.playLua("core", "initModule", new object[0]);
                MsgUtil.callFunc("lua_init_done", null);
                this.isLuaInit = true;
                break;
        }
    }
    /// <summary>
    /// Shared position in luaList, used by both state 3 and state 6.
    /// </summary>
    int luaIndex = 0;
}
