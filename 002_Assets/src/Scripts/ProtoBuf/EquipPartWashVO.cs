/*
 * Holds one equipment part's wash state, meaning its stats and wash entries, and can expose the
 * entries to Lua.
 */
using System.Collections.Generic;
namespace ProtoBuf
{
    // ---------- 装备洗练Begin ----------
    public class EquipPartWashVO 
    {
        
        public uint number = 0; //幸运值 --每阶段 之前的保留
        public uint count = 0; //洗练次数

        public uint score = 0; //-- 战斗力

        public uint openLvl = 0; //开启等级
        public Dictionary<int, EquipWashVO> EquipWashlist = new Dictionary<int, EquipWashVO>();


        public LuaInterface.LuaTable GetEquipWashlist()
        {
            // Wraps the wash dictionary in a new Lua table on each call.
            return LuaUtil.createLuaTable(EquipWashlist);
        }
      

    }
    // ---------- 装备洗练End ----------
}
