// Stand-in for the UnityDeviceBridge native plugin: the device's battery, read on the host from /sys/class/power_supply.
using System.IO;

namespace UnityDeviceBridge
{
	public enum BatteryState
	{
		Unknown,
		Charging,
		Discharging,
		Full,
	}

	public static class Battery
	{
		private const string Root = "/sys/class/power_supply";

		/// <summary>Whether the game watches the battery; getLevelAndState answers only while it does.</summary>
		public static bool IsMonitoringEnabled { get; set; }

		/// <summary>Level from 0 to 1 and state of the first battery; 1 and Unknown without a battery or while not monitoring.</summary>
		public static void getLevelAndState(out float level, out BatteryState state)
		{
			level = 1f;
			state = BatteryState.Unknown;
			if (!IsMonitoringEnabled || !Directory.Exists(Root)) return;
			foreach (string dir in Directory.GetDirectories(Root, "BAT*"))
			{
				int capacity;
				if (!int.TryParse(ReadText(Path.Combine(dir, "capacity")), out capacity)) continue;
				level = capacity / 100f;
				switch (ReadText(Path.Combine(dir, "status")))
				{
					case "Charging": state = BatteryState.Charging; break;
					case "Discharging": state = BatteryState.Discharging; break;
					case "Full": state = BatteryState.Full; break;
				}
				return;
			}
		}

		private static string ReadText(string path)
		{
			return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
		}
	}
}
