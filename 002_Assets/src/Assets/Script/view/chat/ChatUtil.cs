using System.Collections.Generic;
using System.Text.RegularExpressions;
using Proto;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>Chat helpers: unread counts by channel, the item links of the messages, input and colour filtering.</summary>
	public class ChatUtil
	{
		public static int maxChatFace = 5;
		public static bool isHorn;
		public static Dictionary<string, int> chatNumDic = new Dictionary<string, int> { { "team", 0 }, { "faction", 0 } };
		public static List<FlauntVO> itemDetailArr = new List<FlauntVO>();
		/// <summary>Label colours by channel.</summary>
		private static Color[] channelColors = { Color.white, new Color(1f, 0.85f, 0.3f), new Color(0.3f, 1f, 0.4f), new Color(0.3f, 0.75f, 1f), new Color(1f, 0.5f, 0.9f) };

		/// <summary>NGUI's input check: the character, or 0 to refuse it (text full, or a markup bracket).</summary>
		public static char CheckInput(int maxChars, string text, char next)
		{
			if (maxChars > 0 && text.Length >= maxChars) return (char)0;
			return next == '[' || next == ']' ? (char)0 : next;
		}

		public static bool checkStringIsNum(string s)
		{
			return Regex.IsMatch(s, "^[0-9]+$");
		}

		/// <summary>The text without NGUI colour codes ([ff0000], [-]).</summary>
		public static string filterColor(string s)
		{
			return Regex.Replace(s, @"\[([0-9a-fA-F]{6}|-)\]", "");
		}

		public static string getMsgTitlel(ProtoChatInfo vo, string content)
		{
			return vo.name + ": " + content;
		}

		public static void chatColor(UILabel label, int channel, string color, string name)
		{
			label.color = channelColors[channel >= 0 && channel < channelColors.Length ? channel : 0];
		}
	}
}
