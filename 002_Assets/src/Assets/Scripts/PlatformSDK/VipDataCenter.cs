/*
 * Holds static VIP state with no logic: a player info object, a recharge flag, and two target
 * indices that start at -1.
 */
using System.Collections.Generic;
using UnityEngine;
using Proto;
using msg;

public class VipDataCenter
{

    //玩家vip信息
    public static VipInfoVO vipInfo;
    //是否刚进行过充值的标记
	public static bool isBuyVip = false;
    //目标Vip等级
    public static int vipIndex = -1;
    //目标衣橱类型
    public static int useFashionType = -1;
    //衣橱相应信息
    public static List<ProtoPairObj> useFashionList;
}
