/*
 * Sends equipment-resolve requests over the "default" connection and turns replies into the
 * "r_ResolveEquip" notification. sResolveEquip builds the outgoing message from the worn and
 * bagged item lists it is given. The constructor subscribes rResolveEquip to reply code
 * "51400623", so the proxy must exist before a reply can be handled.
 */
using AssemblyCSharp;
using Proto;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EquipResolveProxy : Proxy
{
    static public string NAME = "EquipResolveProxy";

    IConnection con;
    public EquipResolveProxy() : base(NAME)
    {
        con = ConnectionManager.getConnection("default");
        MsgUtil.addEventListener("51400623", rResolveEquip);
    }

    /// <summary>
    /// 装备分解请求
    /// </summary>
    /// <param name="body"></param>
    public void sResolveEquip(object body)
    {
        // Expects a Hashtable holding a List<IToolVO> under "bodyEquip" and another under
        // "packEquip"; each item's string id goes through long.Parse, which throws on non-numeric
        // text.
        Proto11400623 proto = new Proto11400623();
        Hashtable info = body as Hashtable;
        List<IToolVO> bodyEquip = info["bodyEquip"] as List<IToolVO>;
        List<ProtoItem> items = new List<ProtoItem>();
        for(int i = 0; i < bodyEquip.Count; i++)
        {
            ProtoItem item = new ProtoItem();
            item.id = long.Parse(bodyEquip[i].id);
            item.index = bodyEquip[i].index;
            items.Add(item);
        }
        proto.puton_item_list = items;
        bodyEquip = info["packEquip"] as List<IToolVO>;
        items = new List<ProtoItem>();
        for (int i = 0; i < bodyEquip.Count; i++)
        {
            ProtoItem item = new ProtoItem();
            item.id = long.Parse(bodyEquip[i].id);
            item.index = bodyEquip[i].index;
            items.Add(item);
        }
        proto.pack_item_list = items;
        con.sendMsg<Proto11400623>(proto);
    }

    private void rResolveEquip(object evt)
    {
        // A reply with a non-zero error code is dropped without any notification.
        if (((ByteCode)evt).getErrorCode() == 0)
        {
            Proto51400623 data = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51400623)) as Proto51400623;
            AppFacade.getInstance().SendNotification("r_ResolveEquip", data.result_item_list);
        }
    }
}
