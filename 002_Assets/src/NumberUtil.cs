/*
 * Formats numbers for display. Counts, blood and money are scaled by 10^8 or 10^4 and joined to a
 * unit text from LanUtil, and NumberToChinese builds a number word from LanUtil texts chosen by
 * digit.
 */
using System;

public class NumberUtil
{
	public static string FormatCount(long count)
	{
		if (count >= 100000000)
		{
			// Divides by 10^8, rounds to two decimals with halves away from zero, appends the key
			// 103023 text and strips ".00". The next branch works the same way: 123456 gives
			// 12.3456, rounds to 12.35, and becomes "12.35" plus the key 103022 text.
			string str = Math.Round(count / 100000000.0, 2, MidpointRounding.AwayFromZero).ToString() + LanUtil.getValue(103023);
			return str.Replace(".00", "");
		}
		else if (count >= 10000)
		{
			string str = Math.Round(count / 10000.0, 2, MidpointRounding.AwayFromZero).ToString() + LanUtil.getValue(103022);
			return str.Replace(".00", "");
		}
		else
		{
			return count.ToString();
		}
	}

	/// <summary>
	/// The double overload truncates toward zero before formatting.
	/// </summary>
	public static string FormatCount(double count) { return FormatCount((long)count); }
	
	public static string FormatCount_Int(long count)
	{
		if (count >= 100000000)
		{
			// Integer division drops the fraction instead of rounding, so 129999 gives "12" plus
			// the key 103022 text.
			string str = (count / 100000000).ToString() + LanUtil.getValue(103023);
			return str;
		}
		else if (count >= 10000)
		{
			string str = (count /10000).ToString() + LanUtil.getValue(103022);
			return str;
		}
		else
		{
			return count.ToString();
		}
	}
	
	public static string FormatBlood(double count)
	{
		if (count >= 100000000)
		{
			string str = Math.Round((double)count / 100000000.0, 2, MidpointRounding.AwayFromZero).ToString() + LanUtil.getValue(103023);
			return str.Replace(".00", "");
		}
		else if (count >= 10000)
		{
			string str = Math.Round((double)count / 10000.0, 2, MidpointRounding.AwayFromZero).ToString() + LanUtil.getValue(103022);
			return str.Replace(".00", "");
		}
		else
		{
			return count.ToString();
		}
	}

	
	public static string FormatMoney(double count)
	{
		if (count >= 100000000)
		{
			// Money keeps one decimal and strips ".0", so 156000 gives 15.6 plus the unit text.
			string str = Math.Round((double)count / 100000000.0, 1, MidpointRounding.AwayFromZero).ToString() + LanUtil.getValue(103023);
			return str.Replace(".0", "");
		}
		else if (count >= 10000)
		{
			string str = Math.Round((double)count / 10000.0, 1, MidpointRounding.AwayFromZero).ToString() + LanUtil.getValue(103022);
			return str.Replace(".0", "");
		}
		else
		{
			return count.ToString();
		}
	}
	
	
	//把阿拉伯数字转换成中文数字
	public static string NumberToChinese(int number)
	{
		if (number == 0)
		{
			return LanUtil.getValue(103018);
		}else if (number < 10)
		{
			// A digit's text key is 103008 plus the digit.
			return  LanUtil.getValue(103008 + int.Parse(number.ToString().Substring(0, 1)));
		}else{
			// Only the first two characters of the decimal string are read, and a leading "1"
			// drops the tens-digit text. For example, 15 gives the key 103019 text then the key
			// 103013 text, and 20 gives the key 103010 text then the key 103019 text.
			if (number.ToString().Substring(0, 1) == "1")
			{
				return LanUtil.getValue(103019) + (number.ToString().Substring(1, 1) == "0" ? "" : LanUtil.getValue(103008 + int.Parse(number.ToString().Substring(1, 1))));
			}
			else
			{
				return LanUtil.getValue(103008 + int.Parse(number.ToString().Substring(0, 1))) + LanUtil.getValue(103019) + (number.ToString().Substring(1, 1) == "0" ? "" : LanUtil.getValue(103008 + int.Parse(number.ToString().Substring(1, 1))));
			}
		}
	}
}
