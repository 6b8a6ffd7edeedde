/*
 * Sends quenching requests over the "default" connection and turns each matching reply into a
 * Hashtable for the view. The constructor registers rQuenchingItem as the reply listener. That
 * handler then broadcasts "rQuenchingItem", which the mediator forwards to the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Proto;
using PureMVC.Patterns;
using AssemblyCSharp;

public class QuenchingProxy : Proxy
{
    public static string NAME = "QuenchingProxy";
    private IConnection con;
    public QuenchingProxy():base(NAME)
    {
        con = ConnectionManager.getConnection("default");

        MsgUtil.addEventListener("51400618", rQuenchingItem);
    }

    public void sQuenchingItem(object obj)
    {
        Proto11400618 msg = new Proto11400618();
        // The body is expected to be a Hashtable with "color", "level" and "list" keys. A missing
        // color or level converts to 0, and a list that is not a List<ProtoPackageItem> leaves
        // item_list null.
        Hashtable data = obj as Hashtable;
        msg.color = Convert.ToInt32(data["color"]);
        msg.level = Convert.ToInt32(data["level"]);
        msg.item_list = data["list"] as List<ProtoPackageItem>;

        con.sendMsg(msg);
    }

    void rQuenchingItem(object bc)
    {
        // A reply with a non-zero error code sends no notification at all.
        if ((bc as ByteCode).getErrorCode() == 0)
        {
            var msg = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto51400618)) as Proto51400618;
            Hashtable data = new Hashtable();
            data["id"] = msg.item_id;

            // "superInfo" is set only when the reply carries extra attributes. Each entry's min
            // and max are the first two values of the config list for its attribute type, and they
            // keep their defaults when that list is absent.
            if (msg.extras_attr != null)
            {
                List<EquipWashGroupVO> pais = new List<EquipWashGroupVO>();
                for (int i = 0; i < msg.extras_attr.equip_polish_info.Count; i++)
                {
                    EquipWashGroupVO vo = new EquipWashGroupVO();
                    vo.attribute_type = msg.extras_attr.equip_polish_info[i].attr_type;
                    vo.color = msg.extras_attr.equip_polish_info[i].color;
                    vo.currPro = msg.extras_attr.equip_polish_info[i].cur_value;
                    vo.index = msg.extras_attr.equip_polish_info[i].lock_index;

                    List<object> configs = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "13.ex_proper_data."
                                    + vo.attribute_type) as List<object>;
                    if (configs != null)
                    {
                        vo.minPro = Convert.ToInt32(configs[0]);
                        vo.maxPro = Convert.ToInt32(configs[1]);
                    }

                    pais.Add(vo);
                }
                data["superInfo"] = pais;
            }
            
           AppFacade.getInstance().SendNotification("rQuenchingItem", data);
        }
    }
}
