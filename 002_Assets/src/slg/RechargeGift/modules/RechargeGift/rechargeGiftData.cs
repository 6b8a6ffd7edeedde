/*
 * Plain data holders for a recharge gift activity, with public fields and defaults but no
 * behaviour. rechargeGiftData holds the activity settings and a list of GiftDayData entries. Each
 * GiftDayData holds one day's title, free items, cost, model and effect transforms. GiftUIData
 * holds a day's UI state and the GameObjects built for it.
 */
using System.Collections.Generic;
using UnityEngine;

public class rechargeGiftData
{
    public int getDay = 7; //是可以领取
    public int levelType = 2;//体验服-功能开启（根据活动ID获取）活动类型=2
    public int rechargeMoney;//充值的金额
    public int rechargeID;
    public string propmptMsg;
    public string name;
    public string Des;//描述
    public List<GiftDayData> giftDays;
    public int[] effectDay;    //标志 可以领取或已领取或预告

    public List<object> modelPath;
    public List<object> effPath;

    public rechargeGiftData()
    { }
}
public class GiftDayData
{
    public int day;
    public string titleImg;
    public string titleMsg;
    public string modelName;
    public string modelResourceName;
    public string flashImg;
    public List<ToolVO> freeItems;
    public int costMoney;
    public Vector3 pos;
    public Vector3 rot;
    public Vector3 sca;
    public string effResourceName;
    public Vector3 effpos;
    public Vector3 effrot;
    public Vector3 effsca;
    public object worldLvData;
}

public class GiftUIData
{
    public int freeState;//0无法领取状态，1已领取，2可领取
    /// <summary>
    /// Same 0/1/2 meanings as freeState. These differ from HaoLiStateLsit.state, where 0 means
    /// claimed and 2 means not claimable.
    /// </summary>
    public int costState;//0无法领取，1已领取，2可领取
    public GameObject dayTabParent;
    public int day;
    public int costGold;
    public GameObject model;
    public GameObject effmodel;
    public int itemCount;
    public GameObject dayParent;
    public UIAtlasSimpleBg flashImg;//ui特效
    public TileList bonusList;
    public string modelName;
}
