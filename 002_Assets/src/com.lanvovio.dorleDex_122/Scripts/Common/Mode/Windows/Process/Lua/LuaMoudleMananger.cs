/*
 * A lazily created singleton that reads the LuaMoudle config once, on the first call to either
 * public method. It builds a map from each config key to its LuaMoudleConfigData and a set of the
 * file names those entries use. isNoLoad answers whether a file is in that set, and LuaManager's
 * state 6 skips such files. getMoudleConfig returns the entry for a key, or null.
 */
using AssemblyCSharp;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.script.lua
{
    /// <summary>
    /// 管理所有LuaMoudle的数据
    /// </summary>
    public class LuaMoudleMananger
    {
        private static LuaMoudleMananger _instance;
        private Dictionary<String, LuaMoudleConfigData> dic;
        private Dictionary<String, bool> fileDic;
        public static LuaMoudleMananger getInstance()
        {
            if (_instance == null) _instance = new LuaMoudleMananger();
            return _instance;
        }

        /// <summary>
        /// 持续化数据
        /// </summary>
        private void initConfigs()
        {
            // Because dic is set before the config is read, a missing LuaMoudle config leaves both
            // maps empty for good; nothing retries the read.
            if (dic == null)
            {
                dic = new Dictionary<string, LuaMoudleConfigData>();
                fileDic = new Dictionary<string, bool>();
                var temp = ConfigManager.getInstance().getMiniJson("LuaMoudle") as Dictionary<string, object>;
                if (temp != null)
                {
                    LuaMoudleConfigData data;
                    foreach (var item in temp)
                    {
                        data = new LuaMoudleConfigData();
                        data.fromJson(item.Value);
                        // Several entries that share one file name collapse into a single set
                        // entry.
                        fileDic[data.fileName] = true;
                        dic[item.Key] = data;
                    }
                    // The raw config is released after parsing; the parsed maps are the only copy
                    // from then on.
                    ConfigManager.getInstance().clearConfig("LuaMoudle");
                }
            }
        }

        /// <summary>
        /// 根据lua文件名，判断是否文件不需要gamloader去预加载
        /// </summary>
        public bool isNoLoad(string fileName)
        {
            initConfigs();
            return fileDic.ContainsKey(fileName);
        }

        public LuaMoudleConfigData getMoudleConfig(string str)
        {
            initConfigs();
            if (dic.ContainsKey(str))
            {
                return dic[str];
            }
            return null;
        }


    }

}
