/*
 * Plain data holders. PackEquipUpdateVO carries equipment extras for an update, such as gem pairs,
 * wash info and fashion data. PackInfoVO carries an item's uuid, count, slot index, bag type and
 * bind flag.
 */
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;


public class PackEquipUpdateVO
{
    public PackEquipUpdateVO()
    {
    }
    public int intensity_level = 0;
    public FashionVo fashionVo;
    public int luckValue = 0;
    public List<ProtoPairObj> jewel_list = new List<ProtoPairObj>();
    public List<EquipWashGroupVO> superInfo;
    public EquipWashInfo washInfo;//装备洗炼信息
}

public class PackInfoVO
{
    public string uuid;
    public long counts = 0;
    public int index = 0;
    public int packType = 0;
    public int bind = 0;
}
