/*
 * Holds a count and one ToolVO item, both set from outside.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class ContinueRechargeFreeData
{
    public int number = 0;
    public ToolVO ContinueRechargeItem_one;
    public ContinueRechargeFreeData()
    {

    }
}
