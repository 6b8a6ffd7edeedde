/*
 * Tells whether two values fall into different appearance tiers of a wing, using the tier list in
 * config at "surface.<wing>.level".
 */
using System.Collections.Generic;

public class WingUtil
{
    public static bool isChange(string wing, float newValue, float oldValue)
    {
        List<object> obj = JsonUtil.getMiniObject(WingConfig.getConfig(), "surface." + wing + ".level") as List<object>;
        if (obj == null)
            return false;

        int length = obj.Count;
        int newIndex = -1;
        int oldIndex = -1;

        // Values are scaled by 100 before being compared with the integer thresholds, which are
        // the first element of each tier. Each value takes the first tier it reaches. With tiers
        // [50, 20], 0.6 gives index 0 and 0.3 gives index 1, so the result is true. If neither
        // value reaches any tier, both stay -1 and the result is false.
        newValue = newValue * 100;
        oldValue = oldValue * 100;

        for (int i = 0; i < length; i++)
        {
            List<object> list = obj[i] as List<object>;
            int temp = int.Parse(list[0].ToString());
            if (newIndex == -1)
                if (newValue >= temp)
                    newIndex = i;
            if (oldIndex == -1)
                if (oldValue >= temp)
                    oldIndex = i;

            if (newIndex >= 0 && oldIndex >= 0)
            {
                break;
            }
        }
        return newIndex != oldIndex;
    }
}
