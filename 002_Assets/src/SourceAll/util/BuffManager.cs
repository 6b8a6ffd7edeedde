/*
 * Tracks buffs per game object from EffectList messages. update compares each message with the
 * stored set for that id. New effect ids get a BuffVo filled from the "buff" config and addBuff
 * shows their effect. Known ids get new args and times, and ids missing from the message go
 * through removeBuff. For the player's own role the set is then merged by resId into roleBuff and
 * a "buffRefresh" notification is sent; stun and silence buffs on the own role also toggle skill
 * and movement state.
 */
using AssemblyCSharp;
using msg;
using System.Collections;
using System.Collections.Generic;

class BuffManager
{
    /// <summary>
    /// Keys must be boxed long values; update casts objId to long so that its entries match lookups
    /// with the long ids the other methods take.
    /// </summary>
    private Hashtable data; // key is thing id, value is dictionary(number) of that thing
    private Dictionary<string, object> config;
    private static BuffManager _instance;
    public long roleEndTime;
    /// <summary>
    /// Stays null until the first update for a RolePlayer, so the members below guard against null.
    /// </summary>
    private Dictionary<int, BuffVo> _roleBuff; // key is buff resId

    public static BuffManager getInstance()
    {
        if (_instance == null)
        {
            _instance = new BuffManager();
        }

        return _instance;
    }

    public BuffManager()
    {
        config = ConfigManager.getInstance().getMiniJson("buff") as Dictionary<string, object>;
        data = new Hashtable();
    }

    public Dictionary<int, BuffVo> roleBuff
    {
        get
        {
            return _roleBuff;
        }
    }
    public int roleBuffCount
    {
        get
        {
            if (_roleBuff != null)
                return _roleBuff.Count;

            return 0;
        }
    }
    public bool roleHasBuff(int buffId)
    {
        if (_roleBuff != null)
        {
            return _roleBuff.ContainsKey(buffId);
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 检测Buff类型
    /// </summary>
    /// <param name="type">类型</param>
    /// <returns>状态</returns>
    public bool isRoleHasBuffByType(int type)
    {
        if (_roleBuff != null)
        {
            IDictionaryEnumerator enumerator = _roleBuff.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Values are the merged per-resId entries, so this matches if any active resId has
                // the given type.
                if ((enumerator.Value as BuffVo).type == type)
                {
                    return true;
                }
            }
        }

        return false;

    }

    public void reomveThingBuffs(long thingId)
    {
        if (data.ContainsKey(thingId))
        {
            data.Remove(thingId);
        }
    }

    public Dictionary<int, BuffVo> getThingBuffs(long thingId)
    {
        if (data.ContainsKey(thingId))
        {
            return data[thingId] as Dictionary<int, BuffVo>;
        }
        else
        {
            return null;
        }
    }

    private void addBuff(long thingId, BuffVo vo)
    {
        if (!string.IsNullOrEmpty(vo.effect))
        {
            PlayerBuffData buffData = new PlayerBuffData();
            buffData.id = thingId;
            buffData.srcId = vo.effect;
            ThingPlayer player = ThingUtil.getThingById(buffData.id);
            if (player == null)
            {
                // Returning here also skips the own-role handling below, so float text and skill
                // locking only run when the thing exists.
                return;
            }
            if (player.avatar == null)
            {
                // With no avatar loaded, the effect is only recorded on buffDataList, not played.
                player.buffDataList.Add(buffData);
                return;
            }
            else
            {
                // For a UserPlayer at ZERO_PRIORITY no effect is played, and the return also skips
                // the role handling below.
                if (player.performancePriority == SettingControl.ZERO_PRIORITY && player is UserPlayer)
                {
                    return;
                }
                EffectManager.getInstance().playPlayerBuff(player, buffData);
            }
        }

        // Reached directly when the buff has no effect name.
        if (thingId == PlayerData.getInstance().data.roleId)
        {
            if (!string.IsNullOrEmpty(vo.floatTxt))
            {
                FloatTextControl.Show(vo.floatTxt, 2);
            }
            if (vo.type == 50700)//50700沉默状态 禁用技能
            {
                SkillDataCenter.isSilence = true;
                SkillIconPanel.getInstance().EnableSkill(false, false);
            }
            else if (vo.type == 50200)//50200眩晕状态 禁用技能
            {
                PlayerData.vertigo = true;
                // Stun clears the queued walking path and stops both walking and moving.
                GlobalVar.player.walkingPath.Clear();
                GlobalVar.player.stopWalking();
                GlobalVar.player.stopMove();

                SkillIconPanel.getInstance().EnableSkill(false, true);
            }
        }
    }

    private void updateBuffTime(long thingId, BuffVo vo)
    {

    }

    private void removeBuff(long thingId, BuffVo vo)
    {
        if (!string.IsNullOrEmpty(vo.effect))
        {
            ThingPlayer player = ThingUtil.getThingById(thingId);
            if (player == null)
            {
                return;
            }
            if (player.avatar == null)
            {
                // Without an avatar, removal only drops queued entries whose srcId equals the
                // effect name, then returns.
                List<PlayerBuffData> buffs = player.buffDataList;
                for (int i = 0; i < buffs.Count; i++)
                {
                    if (buffs[i].srcId == vo.effect)
                    {
                        buffs.RemoveAt(i);
                    }
                }
                return;
            }
            else
            {
                EffectManager.getInstance().hidePlayerBuff(thingId, vo.effect);
            }
        }

        // Mirrors addBuff: for the own role, the silence and stun flags are cleared and skills are
        // re-enabled.
        if (thingId == PlayerData.getInstance().data.roleId)
        {
            if (vo.type == 50700)//50700沉默状态 禁用技能
            {
                SkillDataCenter.isSilence = false;
                SkillIconPanel.getInstance().EnableSkill(true, false);
            }
            else if (vo.type == 50200)//50200眩晕状态 禁用技能
            {
                PlayerData.vertigo = false;

                SkillIconPanel.getInstance().EnableSkill(true, true);
            }
        }
    }

    /// <summary>
    /// Collapses instance-keyed buffs into one entry per resId. count is the number of instances,
    /// endTime and args come from the instance with the latest endTime, and roleEndTime is the
    /// latest endTime overall. With test's data, resId 100100 gets count 1, and resId 100200 gets
    /// count 2 with endTime now+30000000 and args {2,3}, whatever the enumeration order. id and
    /// floatTxt are not copied.
    /// </summary>
    private void updateRoleBuff(Dictionary<int, BuffVo> buffs)
    {
        Dictionary<int, BuffVo> newBuffs = new Dictionary<int, BuffVo>();
        long maxEndTime = 0;
        foreach (BuffVo vo in buffs.Values)
        {
            BuffVo merged;
            newBuffs.TryGetValue(vo.resId, out merged);
            long end = vo.endTime;
            if (end > maxEndTime)
                maxEndTime = end;
            if (merged == null)
            {
                merged = new BuffVo();
                merged.type = vo.type;
                merged.childType = vo.childType;
                merged.resId = vo.resId;
                merged.name = vo.name;
                merged.content = vo.content;
                merged.pic = vo.pic;
                merged.effect = vo.effect;
                merged.endTime = vo.endTime;
                merged.count = 1;
                merged.args = vo.args;
                newBuffs.Add(vo.resId, merged);
            }
            else
            {
                merged.count++;
                if (merged.endTime < end)
                {
                    merged.endTime = end;
                    merged.args = vo.args;
                }
            }
        }
        // A new dictionary replaces the old one, so references taken from roleBuff earlier keep
        // the previous snapshot; the notification is sent only after both fields are set.
        _roleBuff = newBuffs;
        roleEndTime = maxEndTime;
        AppFacade.getInstance().SendNotification("buffRefresh");
    }

    public void update(EffectList msg)
    {
        long id = (long)msg.objId;
        AnimalPlayer player = ThingUtil.getThingById(id) as AnimalPlayer;
        // Objects that are not AnimalPlayers are ignored, so their buffs are never stored.
        if (player == null) return;
        Dictionary<int, BuffVo> buffs = null;
        int[] buffKeys = null;
        HashSet<int> currentIds = new HashSet<int>();
        if (data.ContainsKey(id))
        {
            buffs = data[id] as Dictionary<int, BuffVo>;
            // Keys are copied before the message is applied, so ids added by this message are not
            // checked for removal and the dictionary can be changed inside the final loop.
            buffKeys = new int[buffs.Count];
            buffs.Keys.CopyTo(buffKeys, 0);
        }
        else
        {
            buffs = new Dictionary<int, BuffVo>();
        }
        BuffVo vo;
        foreach (Effect effect in msg.effectList)
        {
            currentIds.Add(effect.id);
            // TryGetValue reassigns vo each time, so a missing id gives null; an id repeated
            // within one message finds the instance added earlier and is only updated.
            buffs.TryGetValue(effect.id, out vo);
            if (vo == null)
            {
                vo = new BuffVo();
                vo.type = effect.type;
                vo.childType = effect.childType;
                vo.id = effect.id;
                vo.resId = effect.resId;
                // Config fields are looked up by the effect's type, not by its id or resId.
                vo.name = JsonUtil.getString(config, effect.type + ".name");
                vo.content = JsonUtil.getString(config, effect.type + ".content");
                vo.pic = JsonUtil.getString(config, effect.type + ".pic");
                vo.effect = JsonUtil.getString(config, effect.type + ".effect");
                vo.floatTxt = JsonUtil.getString(config, effect.type + ".float");
                vo.endTime = (long)effect.restTime;
                vo.count = 1;
                vo.args = effect.args;
                buffs.Add(vo.id, vo);
                addBuff(id, vo);
            }
            else
            {
                vo.args = effect.args;
                if (vo.endTime != effect.restTime)
                {
                    vo.endTime = (long)effect.restTime;
                    updateBuffTime(id, vo);
                }
            }
        }

        if (buffs.Count > 0)
        {
            // The stored dictionary is the same object as buffs, so the removals below also change
            // data; an empty message for an unknown id stores nothing.
            data[id] = buffs;
        }
        if (buffKeys != null)
        {
            foreach (int i in buffKeys)
            {
                // Ids present before but absent now are removed; for example, test2 after test
                // omits id 2, so removeBuff runs for it and resId 100200 drops to count 1.
                if (!currentIds.Contains(i))
                {
                    vo = buffs[i];
                    removeBuff(id, vo);
                    buffs.Remove(i);
                }
            }
        }

        // Only RolePlayer updates rebuild roleBuff, and they do so even when nothing changed.
        if (player is RolePlayer)
        {
            updateRoleBuff(buffs);
        }
    }

    /// <summary>
    /// Builds a message for the own role with three effects, two of them sharing resId 100200, and
    /// applies it through update.
    /// </summary>
    public void test()
    {
        EffectList msg = new EffectList();
        msg.objId = PlayerData.getInstance().data.roleId;
        List<Effect> list = new List<Effect>();
        msg.effectList = list;
        Effect effect = new Effect();
        effect.resId = effect.type = 100100;
        effect.id = 1;
        effect.restTime = TimeUtil.getNowTick() + 10000;
        list.Add(effect);
        effect = new Effect();
        effect.resId = effect.type = 100200;
        effect.id = 2;
        effect.restTime = TimeUtil.getNowTick() + 20000;
        effect.args = new List<float>() { 1, 2 };
        list.Add(effect);
        effect = new Effect();
        effect.resId = effect.type = 100200;
        effect.id = 3;
        effect.restTime = TimeUtil.getNowTick() + 30000000;
        effect.args = new List<float>() { 2, 3 };
        list.Add(effect);
        update(msg);
    }

    /// <summary>
    /// Sends the same role effects 1 and 3 only, so when applied after test it runs the removal
    /// path for id 2.
    /// </summary>
    public void test2()
    {
        EffectList msg = new EffectList();
        msg.objId = PlayerData.getInstance().data.roleId;
        List<Effect> list = new List<Effect>();
        msg.effectList = list;
        Effect effect = new Effect();
        effect.resId = effect.type = 100100;
        effect.id = 1;
        effect.restTime = TimeUtil.getNowTick() + 10000;
        list.Add(effect);
        effect = new Effect();
        effect.resId = effect.type = 100200;
        effect.id = 3;
        effect.restTime = TimeUtil.getNowTick() + 30000000;
        effect.args = new List<float>() { 2, 3 };
        list.Add(effect);
        update(msg);
    }
}
