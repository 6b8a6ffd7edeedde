/*
 * Loads error-code texts from key=value lines and looks them up by code, recording which codes
 * should not be shown to the player.
 */
using System.Collections;
using System.Collections.Generic;
using System;
public class ErrorUtil
{

		static Hashtable keyValue;
		static Hashtable unAlertKey = new Hashtable ();

		static string _key;
		static string _value;
		static int index;

		public static void setData (string content)
		{
				if (keyValue == null) {//第一次
						keyValue = new Hashtable ();
				}
				if (content.Trim ().Length > 0) {
						content = content.Trim ();
						string[] all = content.Split ('\n');
						string line;
						int n = all.Length;
						for (int i = 0; i < n; i++) {
								line = all [i];
								if (line.Trim ().Length > 0) {
										index = line.IndexOf ("=");
										if (index >= 0) {
												_key = line.Substring (0, index);
												_value = line.Substring (index + 1);
												if (_key.Substring (0, 1) == "@") {
														_key = _key.Substring (1);
														if (!unAlertKey.ContainsKey (_key)) {
																unAlertKey.Add (_key, true);
														}
												}
												
												if (!keyValue.ContainsKey (_key)) {
							
														keyValue.Add (_key, _value);
							
												}
										}
								}
						}
			
				}

				_key = "";
				_value = "";
			
		}

		/// <summary>
		/// 获得相应的文字
		/// </summary>
		/// <returns>The value.</returns>
		/// <param name="key">Key.</param>
		public static string getValue (string key)
		{
				// Falls back to the key itself when no text is loaded for it, so an unknown code
				// shows as its number.
				ItemCommand.ReadServerCode (key);
				if (keyValue != null && keyValue.ContainsKey (key)) {
			
						return (string)keyValue [key];
				} else {
						return key;
				}
		}

		public static string getValue (int key)
		{
				return getValue (key.ToString ());
		}

		public static List<int> filterErrorCode = new List<int> () {
				-1002,
				-1205,
				-1209,
				-1210,
				-1225,
				-3001,
				-3002
		};

		public static bool isUnAlert (int key)
		{
				if (unAlertKey.ContainsKey (key.ToString ()))
						return true;
				else
						return false;
		}
}
