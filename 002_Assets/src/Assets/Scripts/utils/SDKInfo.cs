/*
 * Holds the device facts the platform SDK reports, which SetPhoneInfo parses from name=value pairs
 * split on '|'. The memory fields start from the runtime's own figures until the SDK's values
 * replace them.
 */
using System;

namespace AssemblyCSharp
{
	/// <summary>What the platform SDK tells of the device; SetPhoneInfo takes its "name=value|name=value" message.</summary>
	public class SDKInfo
	{
		public static string PhoneModel = "";
		public static string SystemVersion = "";
		public static string brand = "";
		public static string MACAddress = "";
		public static string imei = "";
		public static string idfa = "";
		public static string platform = "";
		/// <summary>"wifi", another network's name, or "null" without network.</summary>
		public static string NetState = "wifi";
		public static bool isIPv4 = true;
		/// <summary>Memory in MB.</summary>
		public static int TotalMemory = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
		/// <summary>
		/// Both figures are in MB, made by shifting bytes right 20 bits; available memory starts as
		/// total minus this process's working set.
		/// </summary>
		public static int AvailMemory = TotalMemory - (int)(Environment.WorkingSet >> 20);

		public static bool isWifi()
		{
			return NetState == "wifi";
		}

		public static void SetPhoneInfo(string info)
		{
			foreach (string pair in info.Split('|'))
			{
				// Splitting into at most two parts keeps any later '=' inside the value. Pairs
				// without '=' are skipped, and unknown names are ignored.
				string[] kv = pair.Split(new char[] { '=' }, 2);
				if (kv.Length < 2) continue;
				switch (kv[0])
				{
					case "PhoneModel": PhoneModel = kv[1]; break;
					case "SystemVersion": SystemVersion = kv[1]; break;
					case "brand": brand = kv[1]; break;
					case "MACAddress": MACAddress = kv[1]; break;
					case "imei": imei = kv[1]; break;
					case "idfa": idfa = kv[1]; break;
					case "platform": platform = kv[1]; break;
					// When the number cannot be parsed, TryParse sets the field to 0.
					case "TotalMemory": int.TryParse(kv[1], out TotalMemory); break;
					case "AvailMemory": int.TryParse(kv[1], out AvailMemory); break;
				}
			}
		}
	}
}
