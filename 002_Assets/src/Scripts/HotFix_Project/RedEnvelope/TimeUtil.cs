using System;

namespace AssemblyCSharp
{
	/// <summary>Server time: serverTick is the server's unix second at the last sync, currTick the local clock (ms) then.</summary>
	public class TimeUtil
	{
		public static DateTime GREENWICH_TIME = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		public static long currTick;
		private static long _serverTick;

		public static long serverTick
		{
			get { return _serverTick; }
			set { _serverTick = value; currTick = Environment.TickCount64; }
		}

		static TimeUtil()
		{
			init();
		}

		public static void init()
		{
			serverTick = DateTimeToUnixTimestamp(DateTime.Now);
		}

		public static void refreshServerTime(long tick)
		{
			serverTick = tick;
		}

		/// <summary>Server time now, in unix ms.</summary>
		public static long getNowTick()
		{
			return serverTick * 1000 + Environment.TickCount64 - currTick;
		}

		public static long getNowTick_s()
		{
			return getNowTick() / 1000;
		}

		public static long getNowTickDt()
		{
			return getNow().Ticks;
		}

		public static DateTime getNow()
		{
			return getNow(getNowTick());
		}

		/// <summary>Local date of a unix time in ms.</summary>
		public static DateTime getNow(long tick)
		{
			return GREENWICH_TIME.AddMilliseconds(tick).ToLocalTime();
		}

		public static long DateTimeToUnixTimestamp(DateTime time)
		{
			return (long)(time.ToUniversalTime() - GREENWICH_TIME).TotalSeconds;
		}

		/// <summary>A span of seconds.</summary>
		public static TimeSpan getLimitTime(long seconds)
		{
			return TimeSpan.FromSeconds(seconds);
		}

		public static TimeSpan getLimitTime_buyLua(object seconds)
		{
			return getLimitTime(Convert.ToInt64(seconds));
		}

		/// <summary>Local date of a unix time in seconds.</summary>
		public static DateTime GetTargetTime(string seconds)
		{
			return getNow(long.Parse(seconds) * 1000);
		}

		public static DateTime ConvertTimeByString(string time)
		{
			return DateTime.Parse(time);
		}
	}
}
