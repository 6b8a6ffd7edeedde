/*
 * Reads VIP and recharge settings from ConfigManager mini-JSON and turns them into typed lists.
 * Each result is cached in a static field on first request. getVipConfig feeds getRechargeOption;
 * getVipLevel feeds SetVipLevelInfo and SetVIPCardMsg; GetRechargeGiftConfig stands alone. Later
 * calls return the cached object until its field is null again, and ClearData resets only two of
 * the six caches.
 */
using System.Collections.Generic;
using UnityEngine;
using Proto;
using msg;
using AssemblyCSharp;

public class VipConfig : MonoBehaviour
{
    /// <summary>
    /// 返回正在打开的充值界面，打开投资界面
    /// </summary>
    public static bool isInvest = false;

    #region 静态数据区

    //vip 配置
    private static Dictionary<string, object> configVip = null;
    //vip 数据配置
    private static Dictionary<string, object> VipLevel = null;
    //无限豪礼
    private static Dictionary<string, object> rechargeGift = null;
    //充值列表
    private static List<ChargeOption> recgargeList;
    //vip信息
    private static List<VipLevelInfo> vipList;
    //vip投资信息
    private static List<chargeOption> chargeVipInfo;

    #endregion
    /*
     * 静态配置列表
     */ 
    /// <summary>
    /// 获取VIP充值配置
    /// </summary>
    /// <returns></returns>
    public static Dictionary<string, object> getVipConfig()
    {
        if (configVip == null)
        {
            object vipJson = ConfigManager.getInstance().getMiniJson("recharge");
            // If the loaded value is not a dictionary, `as` yields null and the next call tries
            // the load again.
            configVip = vipJson as Dictionary<string, object>;
        }
        return configVip;
    }
    /// <summary>
    /// 获取无限豪礼配置
    /// </summary>
    /// <returns></returns>
    public static Dictionary<string, object> GetRechargeGiftConfig()
    {
        if (rechargeGift == null)
        {
            object vipjson = ConfigManager.getInstance().getMiniJson("rechargeGift");
            // Only the "wuXianHaoLi" sub-object of the loaded JSON is kept.
            rechargeGift = JsonUtil.getMiniObject(vipjson, "wuXianHaoLi") as Dictionary<string, object>;
        }
        return rechargeGift;
    }
    /// <summary>
    /// 清理数据
    /// </summary>
    public static void ClearData()
    {
        // VipLevel and the three built lists keep their values, so getRechargeOption,
        // SetVipLevelInfo and SetVIPCardMsg go on returning what they built before.
        rechargeGift = null;
        configVip = null;
    }

    public static Dictionary<string, object> getVipLevel()
    {
        if (VipLevel == null)
        {
            VipLevel = ConfigManager.getInstance().getMiniJson("VIPlevel") as Dictionary<string, object>;
        }
        return VipLevel;
    }

    /// <summary>
    /// 获取充值选项
    /// </summary>
    /// <returns></returns>
    public static List<ChargeOption> getRechargeOption()
    {
        if (recgargeList == null)
        {
            Dictionary<string, object> config = getVipConfig();
            recgargeList = new List<ChargeOption>();
            // "canalTypes" lists channel keys, and each key maps to a list of platform names in
            // the same config.
            List<object> canals = config["canalTypes"] as List<object>;

            bool flag = false;
            string typeKey = "exchange";
            // Finds the first channel whose platform list contains the current platform's string;
            // if none matches, typeKey stays "exchange". For example, canalTypes ["a","b"] with
            // the platform listed under "b" gives typeKey "b".
            for (int i = 0; i < canals.Count; i++)
            {
                List<object> info = config[canals[i].ToString()] as List<object>;
                for (int j = 0; j < info.Count; j++)
                {
                    if (SDKPlatform.CUR_PLATFORM.ToString() == info[j].ToString())
                    {
                        flag = true;
                        typeKey = canals[i].ToString();
                        break;
                    }
                }

                // The inner break only leaves the platform loop, so the flag stops the channel
                // loop as well.
                if (flag) break;
            }

            Dictionary<string, object> lists = config["exchangeList"] as Dictionary<string, object>;
            // Each entry of exchangeList[typeKey] becomes one ChargeOption, kept in config order.
            List<object> typelist = lists[typeKey] as List<object>;

            for (int i = 0; i < typelist.Count; i++)
            {
                ChargeOption option = new ChargeOption();

                // An empty string leaves the option's field at its default instead of overwriting
                // it.
                if (JsonUtil.getString(typelist[i], "name") != "")
                {
                    option.name = JsonUtil.getString(typelist[i], "name");
                }
                if (JsonUtil.getString(typelist[i], "Des") != "")
                {
                    option.Des = JsonUtil.getString(typelist[i], "Des");
                }
                if (JsonUtil.getMiniObject(typelist[i], "RMB") != null)
                {
                    List<object> list = JsonUtil.getMiniObject(typelist[i], "RMB") as List<object>;
                    // RMB is a two-element array of price then index, e.g. [30, 2] gives RMB 30
                    // and index 2.
                    option.RMB = int.Parse(list[0].ToString());
                    option.index = int.Parse(list[1].ToString());
                }

                if (JsonUtil.getInt(typelist[i], "levelLimit") != 0)
                {
                    option.limitLv = JsonUtil.getInt(typelist[i], "levelLimit");
                }

                if (JsonUtil.getString(typelist[i], "functionType") != "")
                {
                    option.functionType = JsonUtil.getString(typelist[i], "functionType");
                }

                if (JsonUtil.getString(typelist[i], "alertMsg") != "")
                {
                    option.alertMsg = JsonUtil.getString(typelist[i], "alertMsg");
                }

                object money = JsonUtil.getMiniObject(typelist[i], "money");
                List<object> moneys = money as List<object>;
                // Only positions 1 and 2 of "money" are read, e.g. [0, 300, 30] gives 300 and 30.
                // Every entry needs a "money" list of at least three items.
                option.obtainYuanBao = int.Parse(moneys[1].ToString());
                option.giveBandYuan = int.Parse(moneys[2].ToString());
                //限购判断
                if (JsonUtil.getMiniObject(typelist[i], "limit") != null)
                {
                    if (JsonUtil.getInt(typelist[i], "limit") == 0)
                    {
                        option.limit = 0;
                    }
                    else {
                        option.limit = JsonUtil.getInt(typelist[i], "limit");
                        //替换价格为打折价格
                        object rechargeMoney = JsonUtil.getMiniObject(typelist[i], "RMB");
                        List<object> rechargeMoneys = rechargeMoney as List<object>;
                        option.obtainYuanBao = int.Parse(rechargeMoneys[0].ToString());
                    }
                }
                if (JsonUtil.getMiniObject(typelist[i], "itemList")!= null)
                {
                    option.toolList = new List<ToolVO>();
                    List<object> toolListInfo = JsonUtil.getMiniObject(typelist[i], "itemList") as List<object>;
                    // Each itemList entry is a pair [tool id, count]; MoreUtil.PackVo builds the
                    // ToolVO from the id string and the count is then set on it.
                    for (int j = 0; j < toolListInfo.Count; j++)
                    {
                        List<object> infoItem = toolListInfo[j] as List<object>;
                        ToolVO tool = MoreUtil.PackVo(infoItem[0].ToString());
                        tool.counts = int.Parse(infoItem[1].ToString());
                        option.toolList.Add(tool);
                    }
                }

                recgargeList.Add(option);
            }
        }
        return recgargeList;
    }

    /// <summary>
    /// VIP		头衔		niceImg			名称		name			描述信息		msg
    /// 数值加成	desArr									内容		VIP图标		icon
    /// 													体力投资	icon			描述		tipsDes
    /// </summary>
    /// <returns></returns>
    public static List<VipLevelInfo> SetVipLevelInfo()
    {
        // Built once. If "vipLevel" is missing, vipList stays null, the call returns null, and the
        // next call tries again.
        if (vipList == null)
        {
            Dictionary<string, object> config = getVipLevel();
            if (JsonUtil.getMiniObject(config, "vipLevel") != null)
            {
                List<object> vipInfoList = JsonUtil.getMiniObject(config, "vipLevel") as List<object>;
                vipList = new List<VipLevelInfo>();
                for (int i = 0; i < vipInfoList.Count; i++)
                {
                    VipLevelInfo tempInfo = new VipLevelInfo();
                    tempInfo.level = JsonUtil.getInt(vipInfoList[i], "lv");
                    // "msg" is later split on '&' by VIPMsgPanel, and "titleImg" becomes niceImg;
                    // each "des" entry supplies an icon, a name and tip text.
                    tempInfo.msg = JsonUtil.getString(vipInfoList[i], "msg");
                    tempInfo.niceImg = JsonUtil.getString(vipInfoList[i], "titleImg");
                    tempInfo.desArr = new List<VipLevelInfo.des>();
                    List<object> desInfoList = JsonUtil.getMiniObject(vipInfoList[i], "des") as List<object>;
                    for (int j = 0; j < desInfoList.Count; j++)
                    {
                        VipLevelInfo.des tempDes = new VipLevelInfo.des();
                        tempDes.icon = JsonUtil.getString(desInfoList[j], "icon");
                        tempDes.name = JsonUtil.getString(desInfoList[j], "name");
                        tempDes.tipsDes = JsonUtil.getString(desInfoList[j], "tipsDes");
                        tempInfo.desArr.Add(tempDes);
                    }
                    vipList.Add(tempInfo);
                }
            }
        }
        return vipList;
    }
    /// <summary>
    /// A value type, so entries read from the list are copies and editing one does not change the
    /// cached list.
    /// </summary>
    public struct chargeOption
    {
        public string iconId;
        public string name;
        public string money;
        public string niceImg;
        public List<string> msgList;

    }
    public static List<chargeOption> SetVIPCardMsg()
    {
        if (chargeVipInfo == null)
        {
            Dictionary<string, object> config = getVipLevel();
            // A config without "chargeVip" leaves the cache null, so null is returned and the
            // build is tried again next call.
            if (config.ContainsKey("chargeVip"))
            {
                chargeVipInfo = new List<chargeOption>();
                List<object> chargeList = JsonUtil.getMiniObject(config, "chargeVip") as List<object>;
                for (int i = 0; i < chargeList.Count; i++)
                {
                    // Declared without new, so C# requires all five fields to be assigned before
                    // the value is added, which the following lines do.
                    chargeOption tempCharge;
                    tempCharge.iconId = JsonUtil.getString(chargeList[i], "iconID");
                    tempCharge.name = JsonUtil.getString(chargeList[i], "name");
                    tempCharge.money = JsonUtil.getString(chargeList[i], "money");
                    tempCharge.niceImg = JsonUtil.getString(chargeList[i], "titleImg");
                    List<object> tempMsg = JsonUtil.getMiniObject(chargeList[i], "msg") as List<object>;
                    tempCharge.msgList = new List<string>();
                    for (int j = 0; j < tempMsg.Count; j++)
                    {
                        // Each message is converted with ToString, so numbers in the JSON come
                        // through as text.
                        tempCharge.msgList.Add(tempMsg[j].ToString());
                    }
                    chargeVipInfo.Add(tempCharge);
                }

            }
        }
        return chargeVipInfo;
    }
}
