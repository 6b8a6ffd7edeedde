/*
 * Static state for the WealthyFromSky feature. The proxy's reply handler fills the list and the
 * special-player fields.
 */
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;
public static class WealthyData
{
    public static Proto.ProtoRechargeExtraAwarder specialPrizerInfo;//特殊玩家
    public static Proto.ProtoRoleShape SpecialData;//特殊玩家模型数据
    public static int countPerPage = 8;//每页个数
    public static List<ProtoRechargeRank> prizerList = new List<ProtoRechargeRank>(); //玩家列表
}
