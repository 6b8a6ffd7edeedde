using System.Collections.Generic;
using System.Text;

namespace AssemblyCSharp
{
	/// <summary>
	/// The word filter: the words of the "filter" config (word: kind, 1 sensitive, 2 trash). A kind argument of 3 (or 0)
	/// means any word; a name is also refused with blanks or markup brackets.
	/// </summary>
	public class FilterText
	{
		private static FilterText instance;
		private Dictionary<string, int> words;

		public static FilterText GetInstance()
		{
			if (instance == null) instance = new FilterText();
			return instance;
		}

		private Dictionary<string, int> getWords()
		{
			if (words != null) return words;
			words = new Dictionary<string, int>();
			Dictionary<string, object> config = ConfigManager.getInstance().getMiniJson("filter") as Dictionary<string, object>;
			if (config != null) foreach (KeyValuePair<string, object> kv in config) words[kv.Key] = System.Convert.ToInt32(kv.Value);
			return words;
		}

		private bool matches(int wordKind, int kind)
		{
			return kind == 0 || (wordKind & kind) != 0;
		}

		public bool IsInvalid(string text, bool isName, int kind)
		{
			if (isName && (text.Contains(" ") || text.Contains("[") || text.Contains("]"))) return true;
			foreach (KeyValuePair<string, int> w in getWords())
				if (matches(w.Value, kind) && text.Contains(w.Key)) return true;
			return false;
		}

		/// <summary>The text with each filtered word as stars.</summary>
		public string GetFilterStr(string text, int kind = 0)
		{
			StringBuilder sb = new StringBuilder(text);
			foreach (KeyValuePair<string, int> w in getWords())
				if (matches(w.Value, kind) && w.Key.Length > 0) sb.Replace(w.Key, new string('*', w.Key.Length));
			return sb.ToString();
		}
	}
}
