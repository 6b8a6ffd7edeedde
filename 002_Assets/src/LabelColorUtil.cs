/*
 * Converts between Unity Color values and six-digit hex strings, and wraps text in bracketed
 * colour markup.
 */
using System;
using UnityEngine;

public class LabelColorUtil
{
	
	
	public static string SetColor(string color, string text, string endText="[-]")
	{
		// For example, SetColor("[ff1400]", "hi") gives "[ff1400]hi[-]".
		return string.Format("{0}{1}{2}", new object[] { color, text, endText });
	}
	
	// 得到颜色字符串类型:"0135e5"
	public static string  GetColorStr(Color color)
	{
		// Each channel is scaled to 0–255, truncated, written as lowercase hex and padded by
		// makeTwo: r = 0.02 gives 5, then "5", then "05".
		string r1 = System.Convert.ToString((int)(color.r * 255), 16);
		r1 = makeTwo(r1);
		string g1 = System.Convert.ToString((int)(color.g * 255), 16);
		g1 = makeTwo(g1);
		string b1 = System.Convert.ToString((int)(color.b * 255), 16);
		b1 = makeTwo(b1);
		return r1 + g1 + b1;
	}
	
	private static string makeTwo(string v)
	{
		string r1 = v;
		if(r1.Length < 2){
			return "0" + r1;
		}
		return r1;
	}
	
	// 得到Unity3D用的颜色值:(R, G, B, A==1.0)
	public static Color GetColor(string color)
	{
		// Expects at least six hex digits and no leading '#': "0135e5" gives 1, 53 and 229, each
		// divided by 255, with alpha left at 1.
		int x = System.Convert.ToInt32(color.Substring(0, 2), 16);
		int y = System.Convert.ToInt32(color.Substring(2, 2), 16);
		int z = System.Convert.ToInt32(color.Substring(4, 2), 16);
		return new Color(x/255f, y/255f, z/255f);
	}
	
	
	public LabelColorUtil()
	{
	}
}
