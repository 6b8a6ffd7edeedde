/*
 * One socketed gem, copied field by field from a server GemAttr in EquipVO.SetEquipInfo.
 */
using UnityEngine;

public class JewelVO
{
    public double id;
    public int attack;
    public int critHurt;
    public float crit;
    public int hp;
    public int defense;
    public float hurtAvoid;
    public int index;
}
