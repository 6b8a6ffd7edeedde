using System;

namespace AssemblyCSharp
{
	/// <summary>Turns seconds and unix times into the texts the panels show.</summary>
	public class TimeTransform
	{
		private static TimeTransform instance;

		public static TimeTransform getInstance()
		{
			if (instance == null) instance = new TimeTransform();
			return instance;
		}

		/// <summary>Two digits: 5 -> "05".</summary>
		public string secondFill(int n)
		{
			return n.ToString("00");
		}

		/// <summary>"2天3小时5分" (+ "9秒" when showSecond); units above the first non-zero one are left out.</summary>
		public string transSeconds1(long seconds, bool showSecond = false)
		{
			TimeSpan t = TimeSpan.FromSeconds(Math.Max(0, seconds));
			string s = "";
			if (t.Days > 0) s += t.Days + "天";
			if (s != "" || t.Hours > 0) s += t.Hours + "小时";
			if (s != "" || t.Minutes > 0 || !showSecond) s += t.Minutes + "分";
			if (showSecond) s += t.Seconds + "秒";
			return s;
		}

		/// <summary>"mm:ss".</summary>
		public string transSeconds2(long seconds)
		{
			return secondFill((int)(seconds / 60)) + ":" + secondFill((int)(seconds % 60));
		}

		/// <summary>"3小时5分" (+ "9秒" when showSecond), hours not split into days.</summary>
		public string transSeconds3(long seconds, bool showSecond = false)
		{
			string s = seconds / 3600 + "小时" + seconds % 3600 / 60 + "分";
			return showSecond ? s + seconds % 60 + "秒" : s;
		}

		/// <summary>"HH:mm:ss".</summary>
		public string transSeconds5(long seconds)
		{
			seconds = Math.Max(0, seconds);
			return secondFill((int)(seconds / 3600)) + ":" + secondFill((int)(seconds % 3600 / 60)) + ":" + secondFill((int)(seconds % 60));
		}

		/// <summary>"3小时5分9秒"; units above the first non-zero one are left out.</summary>
		public string transSeconds6(long seconds)
		{
			seconds = Math.Max(0, seconds);
			string s = "";
			if (seconds >= 3600) s += seconds / 3600 + "小时";
			if (seconds >= 60) s += seconds % 3600 / 60 + "分";
			return s + seconds % 60 + "秒";
		}

		/// <summary>Unix seconds as "yyyy-MM-dd HH:mm".</summary>
		public string transSeconds8(long tick)
		{
			return TimeUtil.getNow(tick * 1000).ToString("yyyy-MM-dd HH:mm");
		}

		/// <summary>Unix seconds as "yyyy年MM月dd日 HH:mm".</summary>
		public static string transSeconds9(long tick)
		{
			return TimeUtil.getNow(tick * 1000).ToString("yyyy年MM月dd日 HH:mm");
		}

		/// <summary>Unix seconds as "MM月dd日 HH:mm".</summary>
		public string transSeconds10(long tick)
		{
			return TimeUtil.getNow(tick * 1000).ToString("MM月dd日 HH:mm");
		}

		/// <summary>Only the largest unit: "3天", "5小时", "12分钟" (at least "1分钟").</summary>
		public string transTimeLeft(long seconds)
		{
			if (seconds >= 86400) return seconds / 86400 + "天";
			if (seconds >= 3600) return seconds / 3600 + "小时";
			return Math.Max(1, seconds / 60) + "分钟";
		}

		/// <summary>Unix seconds (text) as "yyyy-MM-dd HH:mm:ss".</summary>
		public static string GetNoralTime(string tick)
		{
			return GetNoralTimeDateTime(tick).ToString("yyyy-MM-dd HH:mm:ss");
		}

		/// <summary>Unix seconds (text) as "yyyy-MM-dd HH:mm".</summary>
		public static string GetNoralTime2(string tick)
		{
			return GetNoralTimeDateTime(tick).ToString("yyyy-MM-dd HH:mm");
		}

		public static DateTime GetNoralTimeDateTime(string tick)
		{
			return TimeUtil.getNow(long.Parse(tick) * 1000);
		}
	}
}
