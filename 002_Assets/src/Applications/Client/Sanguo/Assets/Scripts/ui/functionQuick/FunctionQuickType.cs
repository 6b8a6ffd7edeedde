/*
 * Five named integer constants, numbered 1 to 5, for FunctionQuick types.
 */
using UnityEngine;

public class FunctionQuickType{
    public const int GET_EXP = 1;
    public const int GET_EQUIP = 2;
    public const int ACTIVITY_LIST = 3;
    public const int SERVER_OPEN_LIST = 4;
    public const int RECHARGE_LIST = 5;
}
