/*
 * When called with true, shows one centered floating text, and a second one when either of two
 * named functions is open. The method reads its parameter, not the static field of the same name.
 */
using UnityEngine;

public class GlobalBagUtil
{
    static public bool isHave = false;
    public static void EquipUseMsg(bool isHave)
    {
        if (isHave)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("105129"));
            if (FunctionManager.GetInstance().IsOpenedFunction("TongqianQianghua") || FunctionManager.GetInstance().IsOpenedFunction("ZhuangbeiXilian"))
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("105130"));
            }
        }
    }


}
