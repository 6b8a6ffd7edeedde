/*
 * Holds a static language table loaded from text, plus string helpers. setData parses key=value
 * lines into a dictionary that getValue reads. formateStr fills numbered placeholders,
 * StringProfile concatenates its arguments, and getStrLen counts wide characters double.
 */
using System;	
using System.Collections.Generic;

public class LanUtil
{
		 
	
		private static Dictionary<string,string> keyValue = null;
		public LanUtil ()
		{
		}
		
/// <summary>
/// 加载lan.Config 
/// </summary>
/// <param name="content">文本数据</param>
 public static void setData (string content)
        {
			// The dictionary survives between calls, so loading again only adds keys.
			if(keyValue == null)
			{
				keyValue = new Dictionary<string,string>();
			}
	
            if (content.Trim().Length > 0)
            {
			
				content = content.Trim().Replace("\r\n", "\n");
                string[] arrLines = content.Split('\n');
                string s;
                string s_key;
				int _length = arrLines.Length;
                for (int i = 0; i < _length; i++)
                {
                    s = arrLines[i];
					// The two-character escape becomes a real newline only after splitting into
					// lines, so a value can hold line breaks without breaking its entry.
					s = s.Replace("\\n", "\n");
			        if (s.Trim().Length > 0)
                    {
                        string[] _one = s.Split('=');
                        s_key = _one[0];
                        // The first entry for a key wins and later duplicates are ignored. Only
                        // lines that split into two or three pieces are stored; with three pieces,
                        // "a=b=c" stores "b=c" under "a".
                        if (!keyValue.ContainsKey(s_key))
                        {
							if(_one.Length == 2)
								keyValue.Add(s_key,_one[1]);
							else if(_one.Length == 3)
								keyValue.Add(s_key, StringProfile(_one[1],"=",_one[2]));
                        }
                    }
                }
			}
	  }	
	/**从lan.config返回数据*/	
	public static string getValue(string key)
	{
		// Returns an empty string before any load. After loading, a missing key comes back as the
		// key itself.
		if(keyValue == null)
			return "";
		string str;
		if(keyValue.TryGetValue(key,out str))
		{
			return str;
		}		
		return key;
	}
	
	/**从lan.config返回数据*/	
	public static string getValue(int key)
	{
		return getValue(key.ToString());
	}
	
	private static int index = 0;
	/**字符串拼接*/
	public static string StringProfile(params string[] arr)
	{
		System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
		for(int i=0,len = arr.Length;i<len;i++)
		{
			strBuilder.Append(arr[i]);
		}
		return strBuilder.ToString();
	}
	
	
	/**字符串格式化 例子:formateStr("欢迎{0}登陆成功,今天{1}是{2}上班的日子","豆腐","星期三","打工人")
	 * 返回: "欢迎豆腐登陆成功，今天星期三是打工人上班的日子"*/
	public static string formateStr(params string[] arr)
	{
		System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
		for(int i=0,len = arr.Length;i<len;i++)
		{
			if(i==0)
				strBuilder.Append(arr[i]);
			else {
				// Each {i} is replaced in argument order. For example, ("a{1}b{2}", "X", "Y")
				// gives "aXbY". A later placeholder inside an earlier replacement is also
				// replaced.
				strBuilder.Replace(StringProfile("{",i.ToString(),"}"),arr[i]);
			}
		}
		return strBuilder.ToString();
	}
	
	/**返回字符串长度**/
	public static int getStrLen(string str)
	{
		if(str == null)
			return 0;
		int len = 0;
		int strLen = str.Length;
		for(int i=0;i < strLen; i++)
		{
			// Characters with codes of 255 and above count as two. For example, "ab" plus one such
			// character gives 4.
			len += (str[i] >= 255 ? 2 : 1);
		}
		return len;
	}
}
