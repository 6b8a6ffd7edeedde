/*
 * Holds the client-side data for the beast feature. BeastData and BeastBagDataPanel are singletons
 * created on first use. BeastData keeps help-battle counts, the fight range, a cost and the list
 * of per-beast BeastListInfo, while BeastBagDataPanel keeps the bag items and checks capacity. The
 * remaining classes are plain records with public fields for beast slots, skills, equipped
 * entries, item definitions and strengthening values.
 */
using UnityEngine;
using System.Collections.Generic;
using msg;
using AssemblyCSharp;

public class BeastData
{
    //助战 
    public int m_hasHelpBattleCount;            //已助战数量
    public int m_allHelpBattleCount;            //可助战数量
    //战斗力
    public int m_minFight;                      //战斗力最小值
    public int m_maxFight;                        //战斗力最大值
    //消费
    public string m_costId;                    //消费ID
    public int m_costCount;                     //消费数量

    public List<BeastListInfo> m_beastInfoList;       //所有圣兽的信息

    #region 单例
    private static BeastData instance;
    /// <summary>
    /// Created on the first call and returned unchanged afterwards; the private constructor keeps
    /// it the only instance.
    /// </summary>
    public static BeastData getInstance()
    {
        if (instance == null)
        {
            instance = new BeastData();
        }

        return instance;
    }
    private BeastData()
    {
        m_beastInfoList = new List<BeastListInfo>();
    }
    #endregion
}

#region 圣兽列表信息
public class BeastListInfo
{
    //头像索引
    public int m_index;

    //名字
    public string m_name;

    //分数
    public int m_score;

    //属性加成
    public List<int> m_attrBase;

    //颜色
    public List<int> m_color;

    //状态信息
    public msg.Beast beastInfo;

    //五个数据
    public List<BSingleItem> m_listFive;

    //技能
    public List<BeastSkillData> m_skillList;

    /// <summary>
    /// Only the skill list and five-slot list are created here; m_attrBase and m_color stay null
    /// until they are assigned. BeastBagPanel reads m_listFive[0] to [4] and treats a null entry as
    /// an empty slot, so the list needs five entries, nulls allowed.
    /// </summary>
    public BeastListInfo()
    {
        m_skillList=new List<BeastSkillData>();
        m_listFive = new List<msg.BSingleItem>();
    }
}
#endregion

public class BeastSkillData
{
    public string m_skillId;
    public int m_skillLevel;
    public string m_iconId;
    public string m_skillName;
    public string m_skillDes;
    public string m_skillOpen;
}
public class BeastBagDataPanel
{
    //背包最大容量
    public int m_bagMaxCount = 200;

    //背包数据
    public List<BSingleItem> m_beastItem;

    #region 单例
    private static BeastBagDataPanel instance;
    public static BeastBagDataPanel getInstance()
    {
        if (instance == null)
        {
            instance = new BeastBagDataPanel();
        }

        return instance;
    }
    /// <summary>
    /// m_beastItem is not created here, so it must be assigned before BeastBagIsFull reads its
    /// Count.
    /// </summary>
    private BeastBagDataPanel()
    {
    }
    #endregion

    #region 统计每个部位的数量
    /// <summary>
    /// One list per part; nothing in this class fills them.
    /// </summary>
    public List<msg.BSingleItem> part_oneBeastItem = new List<msg.BSingleItem>();
    public List<msg.BSingleItem> part_twoBeastItem = new List<msg.BSingleItem>();
    public List<msg.BSingleItem> part_thereBeastItem = new List<msg.BSingleItem>();
    public List<msg.BSingleItem> part_fourBeastItem = new List<msg.BSingleItem>();
    public List<msg.BSingleItem> part_fiveBeastItem = new List<msg.BSingleItem>();
    #endregion

    #region 包是否已满
    /// <summary>
    /// True once the bag holds m_bagMaxCount (200) items or more, e.g. 200 items is full and 199 is
    /// not. With showWindow set, an alert is shown whose confirm action, EnterBag, opens
    /// BeastStrongWindow.
    /// </summary>
    public bool BeastBagIsFull(bool showWindow = false)
    {
        if (m_beastItem.Count >= m_bagMaxCount)
        {
            if (showWindow)
            {
                MyAlert.cancelEnable = true;
                MyAlert.getInstance().showWindow(LanUtil.getValue("280073"), EnterBag);
            }
            return true;
        }
        return false;
    }
    #endregion
    private void EnterBag()
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BeastStrongWindow", 0, 0, null));
    }
}

//穿脱装备时记录已经装备的信息
public class BeastEquipLeft
{
    //头像索引
    public int m_index;
    //部位
    public int m_part;
    //颜色
    public int m_color;
    //装备信息
    public BSingleItem m_item;
}

//单个物品数据
public class BeastItemData
{
    public string m_itemId;                 //装备id
    public string m_name;                   //装备名称
    public string m_colorName;              //装备品级
    public string m_iconName;               //装备图标名称
    public int m_start;                     //星
    public int m_part;                      //部位
    public int m_color;                     //品级
    public double m_attack;                   //攻击
    public double m_defense;                  //防御
    public double m_hp;                       //生命
    public string m_remark;                 //特效备注
    public string m_des;                    //描述
    public string m_gainDes;                //产出描述
    public double price;                      //价格
}

//强化等级数据
public class BeastStrongLevel
{
    public int m_level;

    public double m_attack;
    public double m_defense;
    public double m_hp;
}


//强化部位数据
public class BeastStrongPart
{
    public int m_part;

    public float m_attact;
    public float m_defense;
    public float m_hp;
}
