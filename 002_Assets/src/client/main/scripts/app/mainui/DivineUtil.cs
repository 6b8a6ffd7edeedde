/*
 * Static state for the divine panel: DivineProxy fills the item, own-item, times, mode and cost
 * fields from server replies, and the window reads them. It also filters items by config colour,
 * keeps a four-record message history, and turns the last draw's items into alerts.
 */
using System;
using System.Collections.Generic;
using Proto;

namespace AssemblyCSharp
{
    public class DivineUtil
    {
        public static List<ToolVO> itemListDic = new List<ToolVO>();
        public static List<ToolVO> ownItemListDic = new List<ToolVO>();
        public static List<ToolVO> unusualItemListDic = new List<ToolVO>();
        /// <summary>
        /// Set by DivineProxy.rDivine to the items added by the last draw and emptied by
        /// ShowAwardItemsTips.
        /// </summary>
        public static List<ToolVO> lastTimeOwnItemList = new List<ToolVO>();
        public static List<ProtoDivineRecord> messageListDic = new List<ProtoDivineRecord>();
        public static ProtoPairObj currentMoneyCost = new ProtoPairObj();

        public static ProtoPairObj currentItemCost = new ProtoPairObj();
        public static ProtoPairObj allMoneyCost = new ProtoPairObj();
        public static ProtoPairObj allItemCost = new ProtoPairObj();

        public static ProtoPairObj refreshMoneyCost = new ProtoPairObj();
        public static ProtoPairObj refreshItemCost = new ProtoPairObj();
        public static ProtoPairObj needItem = new ProtoPairObj(); //点击一次渡劫需要消耗的仙豆


        public static int divineMaxTimes = 1;
        public static int divineLeftTimes = 1;  
        public static int vipFreeTimes = 0;

        public static int currentMode = 0; //当前的渡劫模式      0普通  1倍攻HP 2进阶1  3中阶  4高阶   5战翼  6生命

        public static bool isFirst = true;
        public static int playcounts = 0;

        public static bool fresh_tip = true;

        public DivineUtil()
        {
        }

        public static List<ToolVO> getUnusualItem() {
            List<ToolVO> list = new List<ToolVO>();
            for (int i = 0,len = itemListDic.Count; i < len; i++)
            {
                ToolVO toolVO = itemListDic[i];
                // Only items whose config 'color' is 5 are kept, in itemListDic order.
                if (JsonUtil.getInt(PackConfig.getItemByID(toolVO.id.ToString()), "color") == 5) {  //紫色
                    list.Add(toolVO);
                }
            }

            return list; 
        }

        public static void InsertMessage(ProtoDivineRecord message)
        {
            // Holds a rolling window of four: the fifth insert removes index 0, the oldest, before
            // appending.
            if (messageListDic.Count < 4)
            {
                messageListDic.Add(message);
            }
            else
            {
                messageListDic.RemoveAt(0);
                messageListDic.Add(message);
            }

        }

        public static void ShowAwardItemsTips()
        {
            if (lastTimeOwnItemList.Count == 0) return;
            for (int i = 0, len = lastTimeOwnItemList.Count; i < len; i++)
            {
                ToolVO toolVO = lastTimeOwnItemList[i];
                // Shows one alert per item, with the item's name and count filled into localized
                // text 101223.
                OperateAlert.getInstance().show(LanUtil.StringProfile(LanUtil.getValue(101223), toolVO.name, "*", toolVO.counts.ToString()));
            }
            // Cleared after showing, so a second call shows nothing until the next draw.
            lastTimeOwnItemList.Clear();
        }

    }
}
