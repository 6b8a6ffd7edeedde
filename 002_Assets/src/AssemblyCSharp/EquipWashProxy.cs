/*
 * Connects the equipment-wash UI to the server over two paths. The first is RPC calls, whose
 * response and push handlers are wired in the constructor. The second is protobuf messages sent on
 * the "default" connection, with replies caught by MsgUtil listeners. Message replies are repacked
 * into Hashtables and sent on as notifications. Server pushes through updateXilian rewrite the
 * static EquipWashData and then raise "ShowChoiceMes" so the window reloads. The constructor must
 * run before any request, because it fetches the connection and sets every handler.
 */
using System.Collections;
using System.Collections.Generic;
using msg;
using ProtoBuf;
using MiniJSON;
using PureMVC.Patterns;
using Proto;
using UnityEngine;
using rpc;
using System;

namespace AssemblyCSharp
{
    public class EquipWashProxy : Proxy
    {
        private idlrpc.RPCC2UEquip RPCC2UEquip;
        private idlrpc.RPCU2CEquip RPCU2CEquip;



        IConnection con;
        public EquipWashProxy()
            : base(NAME)
        {
            // Fetched once here; every protobuf send below goes through this connection.
            con = ConnectionManager.getConnection("default");
            RPCC2UEquip = rpc.ObjectMgr.getRegisterBy("C2UEquip") as idlrpc.RPCC2UEquip;
            // These handlers are set with plain assignment, which replaces any handler a previous
            // instance set on the same registered object.
            RPCC2UEquip.equipXilian_response = new idlrpc.RPCC2UEquip.equipXilian_responseHandler(equipXilian_response);
            RPCC2UEquip.openXilian_response = new idlrpc.RPCC2UEquip.openXilian_responseHandler(openXilian_response);

            RPCU2CEquip = rpc.ObjectMgr.getRegisterBy("U2CEquip") as idlrpc.RPCU2CEquip;
            RPCU2CEquip.updateXilian = new idlrpc.RPCU2CEquip.updateXilianHandler(updateXilian);
            // Each listener key pairs with the reply type its handler deserializes, for example
            // "51400620" with Proto51400620.
            MsgUtil.addEventListener("51400620", rEquipWashInfo);
            MsgUtil.addEventListener("51400619", rWashEquip);
            MsgUtil.addEventListener("51400621", rEquipWashSave);
        }

        public void SequipXilian(object equipXilian)
        {
            EquipXilian send = equipXilian as EquipXilian;
            RPCC2UEquip.equipXilian_async(send, 10);
        }
        /// <summary>
        /// Code 0 means success and raises "playeffe", which the mediator turns into view.PlayEffe.
        /// Any other code shows its localized error text.
        /// </summary>
        public void equipXilian_response(RetCode msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("playeffe");
            }
            else
            {
                FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.code));
            }
        }

        public void SopenXilian(uint num)
        {
            OpenXilian send = new OpenXilian();
            send.number = num;
            RPCC2UEquip.openXilian_async(send, 10);
        }
        public void openXilian_response(RetCode msg)
        {
            if (msg.code == 0)
            {
                //解锁成功了
                FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310323)));
            }
            else
            {
                FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.code));
            }
        }


        public void SupdateXilianCheck(object updateXilianCheck)
        {
            UpdateXilianCheck send = updateXilianCheck as UpdateXilianCheck;
            RPCC2UEquip.updateXilianCheck_async(send, 10);
        }
        /// <summary>
        /// Copies the free counts into the shared list, then builds one part entry from
        /// Data.xilian. The iMsg field is parsed as a JSON array of objects with name, color,
        /// random and range. Each object becomes an EquipWashVO keyed from 1; for example, two
        /// objects fill keys 1 and 2. The finished part is stored by its number, replacing any
        /// earlier entry for that part.
        /// </summary>
        public void updateXilian(Context cont, UpdateXilian Data)
        {
            EquipWashData.xilianlist.freeCount = Data.freeCount;
            EquipWashData.xilianlist.freeMaxCount = Data.freeMaxCount;

            EquipPartWashVO d = new EquipPartWashVO();
            d.count = Data.xilian.count;

            d.number = Data.xilian.number;
            d.score = Data.xilian.score;
            d.openLvl = Data.xilian.openLvl;
            // An empty iMsg leaves the part with no attribute entries, but the part is still
            // stored and the notification still fires.
            if (Data.xilian.iMsg != "")
            {
                List<object> tList = MiniJSON.Json.Deserialize(Data.xilian.iMsg) as List<object>;
                int i = 1;
                foreach (object o in tList)
                {
                    EquipWashVO j = new EquipWashVO();
                    j.attribute_name = JsonUtil.getString(o, "name");
                    j.color = JsonUtil.getInt(o, "color");
                    j.currPro = JsonUtil.getFloat(o, "random");
                    List<object> tlist = JsonUtil.getMiniObject(o, "range") as List<object>;
                    // The range array must hold at least two numbers, minimum first, or the
                    // indexing throws.
                    j.minPro = float.Parse(tlist[0].ToString());
                    j.maxPro = float.Parse(tlist[1].ToString());
                    // Checks are matched by attribute name. If several checks share a name, the
                    // last one sets the lock flag. An attribute with no match keeps the default
                    // false.
                    for (int p = 0; p < Data.xilian.checks.Count; p++)
                    {
                        msg.XilianCheck tdc = Data.xilian.checks[p];
                        if (tdc.name == j.attribute_name)
                        {
                            j.islock = tdc.check;
                        }
                    }

                    d.EquipWashlist[i] = j;
                    i++;
                }
            }

            EquipWashData.EquipWashlist[(int)d.number] = d;

            AppFacade.getInstance().SendNotification("ShowChoiceMes");

        }



        /// <summary>
        /// 装备洗炼
        /// </summary>
        public void sEquipWashInfo(object body)
        {
            // The body must be a Hashtable holding an EquipVO under "item" and a value under
            // "is_batch". Items that fail isCanWash get an alert and no message is sent.
            Hashtable ht = body as Hashtable;
            EquipVO itemVo = ht["item"] as EquipVO;
            if (!EquipWashWindow.isCanWash(itemVo))
            {
                OperateAlert.getInstance().show(LanUtil.getValue("107600"));
                return;
            }
            Proto11400620 data = new Proto11400620();
            // int.Parse throws if the item id string is not numeric.
            data.item_id = int.Parse(itemVo.id);
            data.item_type = itemVo.packType;
            data.item_index = itemVo.index;
            // Convert.ToInt32 accepts a bool or any numeric type, so true becomes 1.
            data.is_batch = Convert.ToInt32(ht["is_batch"]);
            con.sendMsg(data);
        }
        /// <summary>
        /// 幸运值
        /// </summary>
        private void rEquipWashInfo(object evt)
        {
            // A non-zero error code is dropped silently, so the window receives no notification.
            if (((ByteCode)evt).getErrorCode() == 0)
            {
                Proto51400620 data = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51400620)) as Proto51400620;
                Hashtable hashtable = new Hashtable();
                hashtable["id"] = data.item_id;
                hashtable["is_batch"] = data.is_batch;
                hashtable["info"] = data.attr_list;
                hashtable["luckValue"] = data.luck_value;
                SendNotification("rEquipWashInfo", hashtable);
            }
        }

        /// <summary>
        /// 洗炼
        /// </summary>
        public void sWashEquip(object body)
        {
            Proto11400619 data = new Proto11400619();
            Hashtable m = body as Hashtable;
            data.item_id = Convert.ToInt32(m["id"]);
            data.item_type = Convert.ToInt32(m["type"]);
            data.item_index = Convert.ToInt32(m["index"]);
            data.is_special = Convert.ToInt32(m["is_special"]);
            data.is_batch = Convert.ToInt32(m["is_batch"]);
            data.is_auto_buy = Convert.ToInt32(m["is_auto_buy"]);
            // The `as` cast yields null unless the value is exactly a List<int>.
            data.lock_list = m["lockList"] as List<int>;
            con.sendMsg(data);
        }
        private void rWashEquip(object evt)
        {
            if (((ByteCode)evt).getErrorCode() == 0)
            {
                Proto51400619 data = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51400619)) as Proto51400619;
                Hashtable hashtable = new Hashtable();
                hashtable["id"] = data.item_id;
                hashtable["is_special"] = data.is_special;
                hashtable["luck_num"] = data.luck_num;
                hashtable["washResult"] = data.equip_polish_list;
                hashtable["costJewel"] = data.cost_jewel_amount;
                hashtable["costLock"] = data.cost_lock_amount;
                hashtable["moneyType"] = data.cost_money_type;
                hashtable["moneyCount"] = data.cost_money_amount;
                AppFacade.getInstance().SendNotification("rEquipWash", hashtable);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void sEquipWashSave(object data)
        {
            // Unlike the other senders, this one unboxes "id", "is_batch" and "index" with (int).
            // A boxed long or a string there throws InvalidCastException.
            Hashtable m = data as Hashtable;
            Proto11400621 m11400621 = new Proto11400621();
            m11400621.item_id = (int)m["id"];
            m11400621.is_select = (int)m["is_batch"];
            m11400621.item_index = Convert.ToInt32(m["packIndex"]);
            m11400621.item_type = Convert.ToInt32(m["type"]);
            // "index" is read only when is_select is 1, so the key may be absent otherwise.
            if (m11400621.is_select == 1)
                m11400621.select_index = (int)m["index"];
            m11400621.lock_list = m["lockList"] as List<int>;
            con.sendMsg(m11400621);
        }
        public void rEquipWashSave(object evt)
        {
            if (((ByteCode)evt).getErrorCode() == 0)
            {
                Proto51400621 data = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51400621)) as Proto51400621;
                Hashtable hashtable = new Hashtable();
                hashtable["id"] = data.item_id;
                hashtable["info"] = data.select_result;
                SendNotification("rEquipWashSave", hashtable);
            }
        }

        /// <summary>
        /// This static field hides the base NAME and is set before the constructor's base(NAME)
        /// call runs.
        /// </summary>
        public static new string NAME = "EquipWashProxy";

    }
}
