/*
 * Static settings shared by the wash window: lock flags, active column count, base color, luck
 * cap.
 */
using System.Collections.Generic;

public class EquipWashConfig
{
    public static int color;

    public static List<bool> lockStatus = new List<bool>();

    public static int washNum = 5;

    public static int totalPro = 5;

    public static int batchValue = 10000;
}
