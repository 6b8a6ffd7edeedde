/*
 * Listens for the two server replies from construction onward. A successful reply writes into
 * DivineUtil's static fields and then sends notifications that DivineMediator turns into window
 * refreshes, so the fields are set before those notifications go out.
 */
using System.Collections.Generic;
using Proto;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
    /// <summary>
    /// 渡劫: the panel (10102011 → 50102011: the round's items, those got, mode, times, cost), refresh (10102013, answered
    /// by the panel), once or all (10102012 → 50102012: the items got, times left, the records), close (10102014)
    /// </summary>
    public class DivineProxy : Proxy
    {
        public new static string NAME = "DivineProxy";

        private IConnection con;

        public DivineProxy() : base(NAME)
        {
            con = ConnectionManager.getConnection("default");
            MsgUtil.addEventListener("50102011", rPanelInfo);
            MsgUtil.addEventListener("50102012", rDivine);
        }

        public void sOpenPanel(bool refresh)
        {
            con.sendMsg(new BaseCmd(refresh ? 10102013 : 10102011));
        }

        public void sDivine(int type)
        {
            Proto10102012 msg = new Proto10102012();
            msg.type = type;
            // The buttons stay disabled until rDivine handles the reply.
            SendNotification(NotiConst.DISABLE_DIVINE_BUTTONS);
            con.sendMsg(msg);
        }

        public void sClosePanel()
        {
            con.sendMsg(new BaseCmd(10102014));
        }

        private static List<ToolVO> toTools(List<ProtoItem> items)
        {
            List<ToolVO> list = new List<ToolVO>();
            foreach (ProtoItem item in items)
            {
                // Each item is looked up by id and given the reply's amount, keeping the reply's
                // order.
                ToolVO vo = MoreUtil.getVoById(item.id.ToString());
                vo.counts = (int)item.amount;
                list.Add(vo);
            }
            return list;
        }

        private void rPanelInfo(object evt)
        {
            // An error reply is dropped without an alert, and no notification is sent.
            if (((ByteCode)evt).getErrorCode() != 0) return;
            Proto50102011 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50102011)) as Proto50102011;
            DivineUtil.currentMode = msg.mode;
            DivineUtil.itemListDic = toTools(msg.item_list);
            DivineUtil.ownItemListDic = toTools(msg.own_list);
            DivineUtil.divineLeftTimes = msg.left_times;
            DivineUtil.divineMaxTimes = msg.max_times;
            DivineUtil.currentMoneyCost = msg.cost;
            SendNotification(NotiConst.DIVINE_OPEN_MODE);
        }

        private void rDivine(object evt)
        {
            // Runs before the error check, so the buttons come back on failed replies too.
            SendNotification(NotiConst.ENABLE_DIVINE_BUTTONS);
            if (((ByteCode)evt).getErrorCode() != 0)
            {
                OperateAlert.getInstance().show(ErrorUtil.getValue(((ByteCode)evt).getErrorCode()));
                return;
            }
            Proto50102012 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50102012)) as Proto50102012;
            int before = DivineUtil.ownItemListDic.Count;
            DivineUtil.ownItemListDic = toTools(msg.own_list);
            // The new own_list must start with the old entries and must not be shorter: with 3
            // before and 5 now, GetRange(3, 2) keeps the last 2 as this draw's items.
            DivineUtil.lastTimeOwnItemList = DivineUtil.ownItemListDic.GetRange(before, DivineUtil.ownItemListDic.Count - before);
            DivineUtil.divineLeftTimes = msg.left_times;
            foreach (ProtoDivineRecord record in msg.record_list)
                DivineUtil.InsertMessage(record);
            SendNotification(NotiConst.REFRESH_PANEL_LIST);
            SendNotification(NotiConst.REFRESH_PANEL_COST);
            SendNotification(NotiConst.REFRESH_MESSAGE_LIST);
            // This order redraws the list, the cost and the messages before the first-time effect
            // is shown.
            SendNotification("showOwnItemEffectFirstTime");
        }
    }
}
