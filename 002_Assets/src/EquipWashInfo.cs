using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Groups the luck value with the current, single-wash and batch-wash attribute rows. Each batch
/// entry is one complete row list.
/// </summary>
public class EquipWashInfo
{
    //幸运值
    public int processValue;

    //存储当前洗炼信息
    public List<EquipWashGroupVO> currWashInfo = new List<EquipWashGroupVO>();

    //单次洗炼
    public List<EquipWashGroupVO> singleWashInfo = new List<EquipWashGroupVO>();

    //批量洗炼
    public List<List<EquipWashGroupVO>> batchWashInfo = new List<List<EquipWashGroupVO>>();
}
