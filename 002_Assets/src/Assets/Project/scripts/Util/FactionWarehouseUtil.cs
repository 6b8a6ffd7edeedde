/*
 * Static state shared by the proxy and the warehouse container: the item table, role type, apply
 * counts and slot count.
 */
using System.Collections;
using UnityEngine;

public class FactionWarehouseUtil
{
    public FactionWarehouseUtil()
    {
    }

    public static Hashtable itemHash;
	public static int leaderType;//1：帮主申请仓库的所有物品 0：帮众取出帮会仓库自己的物品
	public static int leftTimes = 0;//剩余申请次数
	public static int totleTimes = 0;//总次数
	public static int packSize;//帮会仓库背包总格子数
}
