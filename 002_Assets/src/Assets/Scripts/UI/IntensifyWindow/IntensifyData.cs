/*
 * Static state shared by the enhancement and gem-inlay screens: the selected cell, server enhance
 * data, the chosen gem and socket. It also holds red-dot checks for gem sockets. Ishavekong works
 * out an item's socket count from a level read inside its id and from VIP level. checkred and
 * checkchangered walk the equipped items and skip wing, cuff and foot slots. They treat shoe,
 * pant, belt, cloth and helm as defence slots and every other slot as an attack slot, then match
 * these against gem type. getarrtMesByid turns an item's attribute list into label text.
 */
using System;
using System.Collections.Generic;
using msg;
using AssemblyCSharp;
public class IntensifyData
{
	public static UnityEngine.GameObject NowIntensifyBtn;//强化界面当前选择装备
    /// <summary>
    /// Indexed by equipment index minus 1, as IntensifyCell and updatedata read it.
    /// </summary>
    public static System.Collections.Generic.List<GoldStrong> ServerGoldStrongData;//服务器返回的装备强化信息
    public static UnityEngine.GameObject NowInLayBtn;//要镶嵌宝石的装备
    public static EquipVO NowInLayData; //当前宝石的数据
    public static double ChoiceGemuid;  //选择的宝石uid
    public static uint Choicenowholeindex;  //选择的宝石所在的孔
    public static SuitCell NowSuitCell=null; //当前点击的套装
    public static int ExpNumAdd = 0;
    /// <summary>
    /// Socket count starts at 2 and gains one each at level 7, 9 and 11 and at VIP 5, for at most
    /// 6. For example, level 09 with VIP 3 gives 4, so the method returns true while fewer than 4
    /// gems are set.
    /// </summary>
    public static bool Ishavekong(EquipVO equipVO)
    {
        bool Ishave = false;
        int nowmaxkoung = 2; 
        string id = equipVO.id;
        // The level is the two characters at positions 6–7 of the id; an id shorter than 8
        // characters throws.
        int lv=int.Parse(id.Substring(6,2));
        if (lv >= 7)
        {
            nowmaxkoung++;
        }
        if (lv >= 9)
        {
            nowmaxkoung++;
        }
        if (lv >= 11)
        {
            nowmaxkoung++;
        }
        if (VipInfoVO.getInstance().vipLevel >= 5)
        {
            nowmaxkoung++;
        }
        if (nowmaxkoung > equipVO.jewel_list.Count)
        {
            Ishave = true;
        }
        return Ishave;
    }
    /// <summary>
    /// ishave2 applies to defence slots and ishaveattack to attack slots. Red point 18 turns on at
    /// the first slot with a free socket whose flag is set, and turns off only when no equipped
    /// item qualifies.
    /// </summary>
    public static void checkred(bool ishave2, bool ishaveattack)
    {
        Dictionary<int, EquipVO> useList = PlayerData.getInstance().data.equipList;
            
        foreach (EquipVO eq in useList.Values)
        {
            EquipVO equip = eq;
            if (equip.index == ToolUtil.PART_WING || equip.index == ToolUtil.PART_CUFF || equip.index == ToolUtil.PART_FOOT) continue;
            if (Ishavekong(equip))
            {
                if (equip.index == ToolUtil.PART_SHOE || equip.index == ToolUtil.PART_PANT || equip.index == ToolUtil.PART_BELT || equip.index == ToolUtil.PART_CLOTH || equip.index == ToolUtil.PART_HELM)
                {
                    if (ishave2)
                    {
                        FunctionManager.GetInstance().IsOpenedFunction("BaoshiQiangqian");
                        RedPointManager.GetInstance().SetState(18, true);
                        return;
                    }
                }
                else
                {
                    if (ishaveattack)
                    {
                        FunctionManager.GetInstance().IsOpenedFunction("BaoshiQiangqian");
                        RedPointManager.GetInstance().SetState(18, true);
                        return;
                    }
                }
            }
        }
        RedPointManager.GetInstance().SetState(18, false);
    }
    /// <summary>
    /// Sends "checkinlayred" before checking. Returns true if this gem fits a free socket on a
    /// matching slot, or could replace a lower-level gem already socketed in a matching slot.
    /// </summary>
    public static bool checkchangered(ToolVO toolvo)
    {
        AppFacade.getInstance().SendNotification("checkinlayred");
        bool Ishave = false;
        // Characters 1–2 of the gem id give its type.
        int type = int.Parse(toolvo.id.Substring(1, 2));//1为物攻石，2为防御石
        Dictionary<int, EquipVO> useList = PlayerData.getInstance().data.equipList;
        foreach (EquipVO eq in useList.Values)
        {
            EquipVO equip = eq;
            if (equip.index == ToolUtil.PART_WING || equip.index == ToolUtil.PART_CUFF || equip.index == ToolUtil.PART_FOOT) continue;

            if (Ishavekong(equip))
            {
                if (equip.index == ToolUtil.PART_SHOE || equip.index == ToolUtil.PART_PANT || equip.index == ToolUtil.PART_BELT || equip.index == ToolUtil.PART_CLOTH || equip.index == ToolUtil.PART_HELM)
                {
                    if (type == 2) { Ishave = true; break; }
                }
                else
                {
                    if (type == 1) { Ishave = true; break; }
                }
               
            }
        }
        // The second pass runs even when the first has already found a match; it can only set
        // Ishave to true, never back to false.
        foreach (EquipVO eq in useList.Values)
        {
            EquipVO equip = eq;
            if (equip.index == ToolUtil.PART_WING || equip.index == ToolUtil.PART_CUFF || equip.index == ToolUtil.PART_FOOT) continue;
            if (equip.index == ToolUtil.PART_SHOE || equip.index == ToolUtil.PART_PANT || equip.index == ToolUtil.PART_BELT || equip.index == ToolUtil.PART_CLOTH || equip.index == ToolUtil.PART_HELM)
            {
                 if (type == 2)
                 {
                     for (int i = 0; i < equip.jewel_list.Count; i++)
                     {
                         JewelVO jo = equip.jewel_list[i];

                         // Gem level is the two characters at positions 11–12 of the id. For
                         // example, a socketed "03" below this gem's "05" counts as an upgrade.
                         if (int.Parse( jo.id.ToString().Substring(11, 2)) < int.Parse(toolvo.id.Substring(11, 2)))
                         {
                             Ishave = true;
                             break;
                         }
                     }
                 }
            }
            else
            {
                if (type == 1)
                {
                    for (int i = 0; i < equip.jewel_list.Count; i++)
                    {
                        JewelVO jo = equip.jewel_list[i];
                        if (int.Parse( jo.id.ToString().Substring(11, 2)) < int.Parse(toolvo.id.Substring(11, 2)))
                        {
                            Ishave = true;
                            break;
                        }
                    }
                }
            }
        }
        return Ishave;
    }
    /// <summary>
    /// Builds one line per attribute entry of the item's config, with each entry read as [key,
    /// value]. Zero values and keys other than the six below add nothing.
    /// </summary>
    public static string getarrtMesByid(string id)
    {
        string str = "";
        List<System.Object> aax = JsonUtil.getMiniObject(PackConfig.getItemByID(id.ToString()), "attribute") as List<System.Object>;
        foreach (System.Object o in aax)
        {
            List<System.Object> aay = o as List<System.Object>;
            string Oo = aay[0].ToString();
            if (double.Parse(aay[1].ToString()) == 0)
            {
                continue;
            }
            else
            {
                if (Oo == "attack")
                {
                    // Each line ends with NGUI's "[-]" colour reset and a newline.
                    str = str +LanUtil.getValue(310271)+ aay[1].ToString() + "[-]\n" ;
                }
                else if (Oo == "health")
                {
                    str = str + LanUtil.getValue(310272) + aay[1].ToString() + "[-]\n";
                }
                else if (Oo == "defense")
                {
                    str = str + LanUtil.getValue(310273) + aay[1].ToString() + "[-]\n"; 
                }
                else if (Oo == "violent")
                {
                    str = str + LanUtil.getValue(310274) + aay[1].ToString() + "[-]\n"; 
                }
                else if (Oo == "crit")
                {
                    // Crit and avoid are stored as fractions and shown as percentages; for
                    // example, 0.05 becomes "5%".
                    str = str + LanUtil.getValue(310275) + double.Parse(aay[1].ToString()) * 100 + "%[-]\n"; 
                }
                else if (Oo == "avoid")
                {
                    str = str + LanUtil.getValue(310276) + double.Parse(aay[1].ToString()) * 100 + "%[-]\n"; 
                }
            }
        }
        return str;

    }
}
