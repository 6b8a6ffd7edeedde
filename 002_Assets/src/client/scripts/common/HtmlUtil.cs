/*
 * Colour constants and helpers that wrap text in bracketed colour or bold tags through
 * LanUtil.formateStr, and tint NGUI labels.
 */
using System;
using UnityEngine;

public class HtmlUtil
{
    /// <summary>
    /// Each channel is divided by 255, giving the same 4, 77, 131 colour as fontDefaultBlack.
    /// </summary>
    public static Color fontBule = new Color(4f / Convert.ToInt32("ff", 16), 77f / Convert.ToInt32("ff", 16), 131f / Convert.ToInt32("ff", 16));
    public static Color32 fontDefaultBlack = new Color32(4, 77, 131, 255);  //0x044d83;
    public static string black = "044d83";
    public static string blue = "044dff";
    public static string gray = "7D7D7D";
    private static string colorStr = "[{1}]{2}[-]";
    private static string blodStr = "[b]{1}[b]"; 

    /// <summary>
    /// color is a six-digit hex code like the constants above.
    /// </summary>
    public static string Color(string str, string color)
    {
        return LanUtil.formateStr(colorStr, color, str);
    }

    public static string blod(string str)
    {

        return LanUtil.formateStr(blodStr, str);
    }

    public static void addBuleColor(UILabel label)
    {
        label.color = fontBule;
    }

    public const string tipProNameColor = "00ff00";

    public const string tipProValueColor = "609bfd";
}
