/*
 * Loads a key=value table that maps an icon name to its atlas name. getValue returns "toolIcon"
 * for unknown keys, and UrlManager.ModuleAtlasPath checks for that value. setData must run before
 * getValue, because the table starts out null.
 */
using System;	
using System.Collections;

namespace AssemblyCSharp
{
public class ToolIconUtil
{
		 
	
		/// <summary>
		/// Static table shared by all callers. Repeated loads add new keys and never overwrite
		/// existing ones.
		/// </summary>
		private static Hashtable keyValue = null;
		
	   private static string _key = "";
	   private static string _value = "";
	   
		public ToolIconUtil ()
		{
		}
		
/// <summary>
/// 加载ToolIconUtil.Config 
/// </summary>
/// <param name="content">文本数据</param>
 public static void setData (string content)
        {
	
			if(keyValue == null)
			{
				keyValue = new Hashtable();
			}
	
            if (content.Trim().Length > 0)
            {
                content = content.Trim();
                string[] arrLines = content.Split('\n');
                string s;
                int _length = arrLines.Length;
                for (int i = 0; i < _length; i++)
                {
                    s = arrLines[i];
		            if (s.Trim().Length > 0)
                    {
					    // Splits at the first '=' only, so a value may itself contain '='. Lines
					    // with no '=' are skipped.
					    index = s.IndexOf("=");
                        if (index >= 0)
                        {
                            _key = s.Substring(0, index);
                            _value = s.Substring((index + 1));
							//去掉回车符,否则打印时会覆盖到之前打印的内容上面而导致打印错位
							_value = _value.Replace("\r", "");
                            // The first occurrence of a key is kept.
                            if (!keyValue.ContainsKey(_key))
                            {
                                keyValue.Add(_key, _value);
                            }
                        }
                    }
                }
			}
		// The scratch fields are static, so they are cleared after parsing.
		_key = "";
        _value = "";
	  }	
	/**从ToolIconUtil.config返回数据*/	
	public static string getValue(string key)
	{
        if (keyValue.ContainsKey(key))
        {
            return ((string)keyValue[key]);
        }	
        // The fallback equals the atlas name that ModuleAtlasPath treats as "no mapping".
        return "toolIcon";
	}
	
	/**从ToolIconUtil.config返回数据*/	
	public static string getValue(int key)
	{
		return getValue(key.ToString());
	}
	
	private static int index = 0;

}
}
