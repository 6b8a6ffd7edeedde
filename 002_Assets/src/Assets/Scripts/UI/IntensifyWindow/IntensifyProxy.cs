/*
 * Sends and receives equipment enhancement requests in two ways. SendIntensify sends a GoldStrong
 * RPC for the selected cell. goldStrong_response then either broadcasts the result, plays an
 * effect and refreshes that cell, or cancels auto-enhance when the code is nonzero.
 * sIntensifyEquip sends a Proto11400601 refine request built from a hashtable and keeps a copy of
 * it. When rIntensifyEquip reports a copper shortage, the copy goes to PackUtil.OperData, and
 * sendRefrectMsg resends it with gold use forced on, either after a confirmation popup or at once,
 * depending on a saved no-more-tips preference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;   
using msg;
namespace AssemblyCSharp
{
    public class IntensifyProxy : Proxy
    {
        public static string NAME = "IntensifyProxy";
        private idlrpc.RPCC2UEquip RPCU2CEquip;
        private IConnection con;
        private System.Object tempObj;
        private Proto.Proto11400601 lastRefineProto;
        public IntensifyProxy()
            : base(NAME)
        {
            con = ConnectionManager.getConnection("default");
            RPCU2CEquip = rpc.ObjectMgr.getRegisterBy("C2UEquip") as idlrpc.RPCC2UEquip;
            // The response callback is attached once, when the proxy is constructed.
            RPCU2CEquip.goldStrong_response = goldStrong_response;
        }


        //强化或精炼发送
        public void SendIntensify()
        {
            msg.GoldStrong temp = new msg.GoldStrong();
            // The number comes from the selected cell's GameObject name, which IntensifyCell sets
            // to the equipment index; with no selection this line throws.
            temp.number = uint.Parse (IntensifyData.NowIntensifyBtn.name);
            RPCU2CEquip.goldStrong_async(temp,10);
        }

        public void goldStrong_response(msg.GoldStrong Data)
        {
            if (Data.code == 0)
            {
                AppFacade.getInstance().SendNotification("ShowChoiceMes",Data);
                // A multiplier of 2 or 3 plays the double effect; any other value plays the normal
                // one.
                if (Data.multi == 2 || Data.multi == 3)
                {
                    AppFacade.getInstance().SendNotification("playdoubeleffe");
                }
                else
                    AppFacade.getInstance().SendNotification("playeffe");

               
                // Refreshes the selected cell's level label and red dot from the server data.
                if (IntensifyData.NowIntensifyBtn != null)
                {
                    IntensifyData.NowIntensifyBtn.GetComponent<IntensifyCell>().updatedata();
                }
            }
            else
            {
                // Any nonzero code stops auto-enhancement.
                AppFacade.getInstance().SendNotification("Cancelautointensify");
            }


        }

       
        public void sGetIntensifyEquipInfo(System.Object data)
        {
            tempObj = data;
            Hashtable ht = data as Hashtable;
            Proto.Proto11400600 proto = new Proto.Proto11400600();
            // The hashtable must hold "id" as a string and "packType" and "index" as boxed ints,
            // or the parse or casts throw.
            proto.item_id = int.Parse(ht["id"] as string);
            proto.pkg_type = (int)ht["packType"];
            proto.pkg_index = (int)ht["index"];
            con.sendMsg<Proto.Proto11400600>(proto);
        }
        public void sIntensifyEquip(System.Object data)
        {
            Hashtable ht = data as Hashtable;
            Proto.Proto11400601 proto = new Proto.Proto11400601();
            proto.item_id = int.Parse(ht["id"] as string);
            proto.pkg_type = (int)ht["packType"];
            proto.pkg_index = (int)ht["index"];
            proto.is_auto_buy = (int)ht["autoUse"];
            proto.is_batch_refine = (int)ht["onekey"];
            // Uses whatever useGold value is current; the code below then resets it for the next
            // request.
            proto.is_force_buy = PackUtil.useGold;
            proto.is_use_perfect = (int)ht["usePerfect"];

            con.sendMsg<Proto.Proto11400601>(proto);
            // Kept so that a shortage reply can resend the same request.
            lastRefineProto = proto;

            bool tip = false;
            // useGold becomes 1 only when the "pack_copper_not_enough" preference exists and is
            // true, and 0 otherwise.
            if (NoMoreTipsWindow.tipsDic2.TryGetValue("pack_copper_not_enough", out tip))
            {
                if (tip)
                {//自动购买
                    PackUtil.useGold = 1;
                }
                else
                {
                    PackUtil.useGold = 0;
                }
            }
            else
            {
                PackUtil.useGold = 0;
            }
        }

        //收强化、精炼协议
        private void rIntensifyEquip(System.Object evt)
        {

            // Replies with a nonzero error code are ignored.
            if (((ByteCode)evt).getErrorCode() == 0)
            {
                Proto.Proto51400601 proto = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto.Proto51400601)) as Proto.Proto51400601;
                int lackCoin = proto.lack_copper;
                int lackBindCoin = proto.lack_bind_copper;
                // When no copper is lacking, the result goes out as the "rIntensifyEquip"
                // notification with its cost items.
                if (lackCoin == 0 && lackBindCoin == 0)
                {
                    Hashtable ht = new Hashtable();
                    ht["intensifyValue"] = proto.refine_value;
                    ht["isUpgrade"] = proto.is_grade_up;
                    ht["costMoney"] = proto.cost_money;
                    ht["packType"] = proto.pkg_type;
                    ht["index"] = proto.pkg_index;
                    List<Hashtable> itemList = new List<Hashtable>();
                    for (int i = 0; i < proto.cost_list.Count; i++)
                    {
                        Hashtable item = new Hashtable();
                        item.Add("id", proto.cost_list[i].obj_id);
                        item.Add("count", proto.cost_list[i].obj_value);
                        itemList.Add(item);
                    }
                    ht["costItem"] = itemList;
                    SendNotification("rIntensifyEquip", ht);
                }
                else
                {
                    PackUtil.OperData = lastRefineProto;
                    // One gold covers 100 bind copper or 10 copper, rounded up. For example,
                    // lacking 250 bind copper and no copper gives 3 gold, and the text shows 3 and
                    // 300.
                    int goldCount = (int)Math.Ceiling(lackBindCoin / 100.0 + lackCoin / 10.0);
                    int moneyCount = lackCoin == 0 ? 100 : 10;
                    string tipsMoney = lackCoin == 0 ? LanUtil.getValue(101224) : LanUtil.getValue(101225);
                    string tip = string.Format(LanUtil.getValue(101226), goldCount, goldCount * moneyCount + tipsMoney);
                    
                    bool tips = true;
                    // The confirmation popup appears unless the preference exists and is true; in
                    // that case the request is resent straight away.
                    if (!NoMoreTipsWindow.tipsDic2.TryGetValue("pack_copper_not_enough", out tips) || !tips)
                    {
                        NoMoreTipsWindow.boxShow = true;
						NoMoreTipsWindow.showPopup("pack_copper_not_enough", tip, sendRefrectMsg, null, LanUtil.getValue(100205), LanUtil.getValue(101227));
                    }
                    else
                    {
                        sendRefrectMsg();
                    }
                }
            }
        }

        public void sendRefrectMsg()
        {
            // Does nothing unless a shortage reply has stored a request.
            if (PackUtil.OperData != null)
            {
                Hashtable ht = new Hashtable();
                Proto.Proto11400601 proto = PackUtil.OperData as Proto.Proto11400601;
                ht["id"] = proto.item_id.ToString ();
                ht["packType"] = proto.pkg_type;
                ht["index"] = proto.pkg_index;
                ht["autoUse"] = proto.is_auto_buy;
                ht["onekey"] = proto.is_batch_refine;
                ht["usePerfect"] = proto.is_use_perfect;
                // Forces gold use so that the resent request carries is_force_buy 1;
                // sIntensifyEquip then resets useGold from the preference.
                PackUtil.useGold = 1;
                sIntensifyEquip(ht);
            }
        }

    }
}
