/*
 * Plain data holders. SignVo describes the one sign-in cell that SignItem draws, and GiftVo holds
 * gift fields with no behavior of its own.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 礼包vo
/// 
///  vipLvl   读取vip显示，-1默认不读取
///  countNum  显示数量
///  
///  needShowLvl需要显示lvl的礼包
/// </summary>


public class SignVo
{
    public ToolVO toolVo;
    public int index;
    public int vipLvl = -1;
    public int countNum = -1;
    public int needShowLvl = -1;
    public SignVo()
    {
    }

}
public class GiftVo
{
    public int id;
    public string name;
    public string desc;
    public int type;
    public int count;
    public int left_times;
    public int icon_id;
    public GiftVo()
    {

    }
}
