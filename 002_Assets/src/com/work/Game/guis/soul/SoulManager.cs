/*
 * Process-wide singleton holding the soul list, the devour filter shared with SoulDevourWindow,
 * and the auto-eat count and exp. SoulProxy feeds souls in through AddSoulVO, which keeps one
 * SoulVO per id. Lookups by id fall back to a fresh SoulUtil.CreateSoulVO result that is not
 * stored. The devour checks read item ids and devourVO, and the red-point methods scan the pack
 * and set RedPointManager states only while the Soul function is open.
 */
using System.Collections;
using System.Collections.Generic;

public class SoulManager
{
    private List<SoulVO> souls;
    public SoulDevourVO devourVO;

    private static SoulManager instance;
    public int count;
    public double exp;

    public bool isResetData()
    {
        // True only when at least one soul is stored.
        if (souls == null || souls.Count == 0)
        {
            return false;
        }
        return true;
    }

    public bool LevelIsMax()
    {
        // True only if every stored soul is at top level; an empty list also gives true.
        bool isMax = true;
        for (int i = 0; i < souls.Count; i++)
        {
            isMax = souls[i].isTopLevel;
            if (!isMax)
            {
                return false;
            }
        }
        return isMax;
    }

    /// <summary>
    /// Mall key that SoulProxy.buyItem uses to look up the item to buy.
    /// </summary>
    public string chooseId = "";

    private SoulManager()
    {
        devourVO = new SoulDevourVO();
        ResetDevourVO();
        souls = new List<SoulVO>();
    }

    public static SoulManager GetInstance()
    {
        // Created lazily on the first call and kept from then on.
        if (instance == null)
            instance = new SoulManager();
        return instance;
    }
    /// <summary>
    /// 重置分解数据
    /// </summary>
    public void ResetDevourVO()
    {
        // Defaults: quality at or below 3, rank at or below 100, star at or below 0.
        devourVO.quality = 3;
        devourVO.isUnderQuality = true;
        devourVO.rank = 100;
        devourVO.isUnderRank = true;
        devourVO.isUnderStar = true;
        devourVO.star = 0;
    }

    public void AddSoulVO(SoulVO soulVO)
    {
        // Removes any soul with the same id before adding, so the newest entry wins.
        souls.RemoveAll(s => s.id == soulVO.id);
        souls.Add(soulVO);
    }

    public SoulVO GetSoulVOPart(int part)
    {
        // Returns the first soul with that part, or null.
        return souls.Find(s => s.part == part);
    }

    public SoulVO GetSoulVO(int id)
    {
        // A missing id yields a new SoulVO that is not added to the list.
        SoulVO vo = souls.Find(s => s.id == id);
        if (vo == null) vo = SoulUtil.CreateSoulVO(id);
        return vo;
    }

    public int GetSoulLevel(int id)
    {
        SoulVO vo = souls.Find(s => s.id == id);
        if (vo == null) vo = SoulUtil.CreateSoulVO(id);
        return vo.level;
    }

    /// <summary>
    /// 检须是否可分解
    /// </summary>
    /// <param name="toolVO"></param>
    /// <returns></returns>
    public bool IsDevour(ToolVO toolVO)
    {
        // Ids not starting with 1 always pass. For the rest, items that PlayerData marks as good
        // equipment fail. Other items must pass all three checks, each using at-or-below when its
        // isUnder flag is set and equality otherwise. Example: with quality 3 and isUnderQuality
        // true, color 2 passes and color 4 fails.
        string id = toolVO.id;
        if (int.Parse(id.Substring(0, 1)) == 1)
        {
            EquipVO equipVO = toolVO as EquipVO;
            if (!PlayerData.getInstance().isGoodEquip(equipVO))
            {
                // Here part is the two digits at id indices 6–7.
                int part = int.Parse(id.Substring(6, 2));
                //装备品质
                bool isQuality = devourVO.isUnderQuality
                       ? equipVO.color <= devourVO.quality
                       : equipVO.color == devourVO.quality;
                //装备阶级
                bool isLevel = devourVO.isUnderRank
                       ? part <= devourVO.rank
                       : part == devourVO.rank;

                bool isJewel = devourVO.isUnderStar
                       ? equipVO.star <= devourVO.star
                       : equipVO.star == devourVO.star;

                if ((isQuality && isLevel) && isJewel)
                {
                    return true;
                }
            }

            return false;
        }
        return true;
    }

    public bool IsCanDevour(EquipVO equipVO)
    {

        // Rejects wing, cuff and foot parts and any equipment carrying jewels.
        int equip_type = ToolUtil.getEquipsPart(equipVO.id);
        if ((equip_type != ToolUtil.PART_WING)
         && (equip_type != ToolUtil.PART_CUFF)
         && (equip_type != ToolUtil.PART_FOOT)
         && equipVO.jewel_list.Count == 0
         )
        {
            return true;
        }
        return false;
    }

    public bool IsRedCanDevour(EquipVO equipVO)
    {
        // Same as IsCanDevour, plus ItemCommand.isGoodEquip must be false.
        int equip_type = ToolUtil.getEquipsPart(equipVO.id);
        if ((equip_type != ToolUtil.PART_WING)
         && (equip_type != ToolUtil.PART_CUFF)
         && (equip_type != ToolUtil.PART_FOOT)
         && equipVO.jewel_list.Count == 0
         && !ItemCommand.isGoodEquip(equipVO)
         )
        {
            return true;
        }
        return false;
    }

    public void UpdateRedPointEquip()
    {
        if (FunctionManager.GetInstance().IsOpenedFunction("Soul"))
        {
            // Red point 298 goes off when no soul is both open and below top level. Otherwise it
            // is on if any EquipVO in pack provider 1 passes IsRedCanDevour, and the scan stops at
            // the first match.
            SoulVO coulvo = souls.Find(s => s.isOpen && !s.isTopLevel);
            if (coulvo == null)
            {
                RedPointManager.GetInstance().SetState(298, false);
                return;
            }

            Hashtable dataProvides = PackListUtil.getInstance().getDataProvides(1);
            bool res = false;
           
            foreach (object o in dataProvides.Values)
            {
                if (o is EquipVO)
                {
                    EquipVO vo = o as EquipVO;
                    if (IsRedCanDevour(vo))
                    {
                        res = true;
                        break;
                    }
                }
            }

            RedPointManager.GetInstance().SetState(298, res);            
        }
    }

    public void UndateRedPointItem( string id)
    {
        if (FunctionManager.GetInstance().IsOpenedFunction("Soul"))
        {
            // Ids outside the three listed are ignored. A listed id refreshes all three states,
            // 295+i for i 0 to 2, each from the pack count of ids[i].
            if (!IsLevelUpItem(id)) return;

            string[] ids = new string[] { "4200020010001", "4200030010001", "4200040010001" };
            SoulVO vo = souls.Find(s => s.isOpen && !s.isTopLevel);

            if (vo == null)
            {
                for (int i = 0; i < ids.Length; i++)
                {
                    RedPointManager.GetInstance().SetState(295 + i, false);
                }
            }
            else
            {
                for (int i = 0; i < ids.Length; i++)
                {
                    int counts = (int)PackListUtil.getInstance().getDragInfoVO(ids[i], true).counts;
                    RedPointManager.GetInstance().SetState(295 + i, counts>0);
                }
            }
        }
    }

    public void UndateRedPointItem()
    {
        // Calls the single-id form once per id; each call refreshes all three states.
        string[] ids = new string[] { "4200020010001", "4200030010001", "4200040010001" };
        for (int i = 0; i < ids.Length; i++)
        {
            UndateRedPointItem(ids[i]);
        }
    }

    private bool IsLevelUpItem(string id)
    {
        string[] ids = new string[] { "4200020010001", "4200030010001", "4200040010001" };
        for (int i = 0; i < ids.Length; i++)
        {
            // Exact string match against the three ids.
            if (ids[i] == id) return true;
        }
        return false;
    }

}
