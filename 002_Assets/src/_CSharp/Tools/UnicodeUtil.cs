using System;
using System.Text;
class UnicodeUtil
{
	/// <summary>   
	/// 把字符串转换为Unicode编码   
	/// </summary>   
	/// <param name="s">字符串</param>   
	/// <returns>UCN编码</returns>   
	public static string StringToUnicode(string s)
	{
		char[] charbuffers = s.ToCharArray();
		byte[] buffer;
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < charbuffers.Length; i++)
		{
			buffer = System.Text.Encoding.Unicode.GetBytes(charbuffers[i].ToString());
			sb.Append(string.Format("\\u{0:X2}{1:X2}", buffer[1], buffer[0]));
		}
		return sb.ToString();
	}

	/// <summary>   
	/// 把含有Unicode编码的字符串转换为正常字符串   
	/// </summary>   
	/// <param name="srcText">UCN编码</param>   
	/// <returns>正常字符</returns>   
	public static string UnicodeToString(string srcText)
	{
		string dst = "";
		string src = srcText;

		int len = srcText.Length / 6;

		for (int i = 0; i <= len - 1; i++)
		{
			string str = "";
			str = src.Substring(0, 6).Substring(2);
			src = src.Substring(6);
			byte[] bytes = new byte[2];
			bytes[1] = byte.Parse(int.Parse(str.Substring(0, 2), System.Globalization.NumberStyles.HexNumber).ToString());
			bytes[0] = byte.Parse(int.Parse(str.Substring(2, 2), System.Globalization.NumberStyles.HexNumber).ToString());
			dst += System.Text.Encoding.Unicode.GetString(bytes);
		}

		return dst;
	}
	
	//url编码
	public static string UrlEncode(string str)
	{
		StringBuilder sb = new StringBuilder();
		byte[] byteArr = System.Text.Encoding.UTF8.GetBytes(str);

		for (int i = 0; i < byteArr.Length; i++)
		{
			// Every byte is escaped, letters included, in lowercase hex: "A" gives %41 and "é"
			// gives %c3%a9.
			sb.Append(@"%" + Convert.ToString(byteArr[i], 16).PadLeft(2, '0'));
		}
		
		return (sb.ToString());
	}
}
