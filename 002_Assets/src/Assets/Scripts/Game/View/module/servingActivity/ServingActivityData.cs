/*
 * Serving-activity constants and static lookup tables, plus three plain value objects. ChargeVO
 * holds a charge entry, ZhanYaoVO a target with items and a status, and DiscountVO a pack's count,
 * name and before and after prices.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Proto;
using AssemblyCSharp;
using UnityEngine;

public class ServingActivityData
{
    public const int charge = 1;
    public const int vip = 2;
    public const int level = 4;
    public const int force = 5;
    public const int pet = 6;
    public const int fashion = 7;
    public const int intensify = 8;
    public const int zhanyao = 9;
    public const int faction = 10;
    /// <summary>
    /// Static, so its contents are shared by every window and persist between them.
    /// </summary>
    public static Dictionary<Int32, Int32> typeCountDic = new Dictionary<int, int>();
    public static Int32 getType = -1;
    /// <summary>
    /// Each int key maps to its own Hashtable, and the table is static, so entries persist between
    /// windows.
    /// </summary>
    public static Dictionary<Int32, Hashtable> discountDic = new Dictionary<int, Hashtable>();

    public ServingActivityData()
    {

    }


}
public class ChargeVO
{
    public String name;
    public String money;
    public Int32 pageIndex;
    public ProtoPairObj statue;
}
public class ZhanYaoVO
{
    public Int32 target;
    public List<object> item;
    public Int32 statue;
}
public class DiscountVO
{
    public Int32 packId;
    public Int32 count;
    public Int32 beforePrice;
    public Int32 currentPrice;
    public String name;
}
