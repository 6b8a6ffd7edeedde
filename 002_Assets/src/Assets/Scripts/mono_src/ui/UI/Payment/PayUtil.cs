/*
 * Static payment state (a list of charge status pairs and a panel cell index) plus a helper that
 * builds a string of random decimal digits. The length is given by the caller, and a count of 0 or
 * less returns an empty string.
 */
using System;
using System.Collections.Generic;

using Proto;

public class PayUtil
{
    public static List<ProtoPairObj> chargeStatusList = new List<ProtoPairObj>();
    public static int chargeBackPanelCellIndex = 0;

    private static int rep = 0;
    public static string GenerateCheckCodeNum(int codeCount)
    {   
        string str = string.Empty;
        long num = DateTime.Now.Ticks + rep;
        rep++;
        // The seed combines the low 32 bits of the tick count with the tick count shifted right by
        // rep, which is 1 after the increment.
        System.Random rd = new System.Random(((int)(num & 0xffffffffL)) | ((int)(num >> rep)));
        for (int i = 0; i < codeCount; i++)
        {
            int num1 = rd.Next();
            // 48 is the code of '0', so num1 % 10 maps each draw to one character from '0' to '9'.
            str += ((char)(48 + (ushort)(num1 % 10))).ToString();
        }
        // rep goes back to 0, so every call increments it to 1 and shifts by 1.
        rep = 0;
        return str;
    }
}
