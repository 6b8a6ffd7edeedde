/*
 * Static helpers: a cumulative skill-exp figure read from the lazily loaded skill config, and a
 * money-panel request.
 */
using System.Collections.Generic;
using UnityEngine;

public class petUtils
{
    private static Dictionary<string, object> petSkillData = null;
    public static bool isPlayingSoulEffect = false;

    public static string countCurrentExp(int skill_id,int Lvl,int exp)
    {
        if (petSkillData == null)
        {
            petSkillData = MountEvolutionConfig.getSkillConfig();
        }
        int temppp = Lvl-1;

        // For level 3 and exp 5, the loop adds update.2 and then update.1 to 5. At level 1 or
        // below, exp is returned alone.
        int allexp = exp;  //exp是升到下一级的经验值了  当前技能经验值是当前等级-1级加exp的和
        if (temppp > 0) {
            for (int i = 0; i < temppp; i++)
            {
                allexp = allexp + (JsonUtil.getInt(petSkillData, skill_id + ".update." + (temppp - i)));
            }
        }
        return allexp.ToString();
    }



    public static void requestMoney(int itemId, int count, int money)
    {
        Proto.Proto11400152 vo = new Proto.Proto11400152();
        vo.item_list = new List<Proto.ProtoItem>();
        Proto.ProtoItem item = new Proto.ProtoItem();
        item.id = itemId;
        item.amount = count;
        vo.item_list.Add(item);
        vo.money = new Proto.ProtoMoney();                    
        vo.money.copper = money;

        AppFacade.getInstance().SendNotification(NotiConst.S_PANEL_MONEY, vo);
    }

}
