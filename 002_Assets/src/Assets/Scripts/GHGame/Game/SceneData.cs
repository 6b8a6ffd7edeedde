/*
 * Static holders with no logic of their own: server addresses and ports, login values, platform
 * and channel, and loaded Assembly references. Because they are static, they keep their values
 * across Unity scene loads.
 */
using System.Reflection;

namespace AssemblyCSharp
{
	/// <summary>What outlives a scene change: the server settings ServerConfig passes on, the platform, the loaded code.</summary>
	public class SceneData
	{
		public static string serverURL;
		public static string serverRootPath;
		public static string key;
		public static string sId;
		public static int market;
		public static string channel;
		public static string paltform;
		public static string sign;
		public static int isp;
		public static string ip;
		public static string flag;
		public static string time;
		public static int single_chatPort;
		public static int single_port;
		public static string single_chatServer;
		public static string single_server;
		public static string cdn_server;
		public static string center_server;
		public static string userID;
		public static int CUR_PLATFORM;
		public static bool isPackageAll;
		public static string _channelID;
		/// <summary>
		/// Each Assembly field is null until it is assigned.
		/// </summary>
		public static Assembly assembly;
		public static Assembly protoBuff1;
		public static Assembly protoBuff2;
		public static Assembly protoBuff3;
	}
}
