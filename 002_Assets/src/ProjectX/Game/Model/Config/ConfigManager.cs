/*
 * Loads gzipped config data in two stages. init requests the language, file list, tool icon and
 * error code files; once the list and language are in, OnFrame requests one listed config per
 * call. Each listed file is kept as raw bytes under its name until getMiniJson first asks for it,
 * then it is decompressed, parsed with MiniJSON and cached. When the loaded count reaches the
 * listed count, inited is set and "configComplete" is raised.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;
using MiniJSON;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 负责加载配置文件和LanUtil，每个模块对应一个配置文件。
	/// </summary>
	public class ConfigManager
	{
		/// <summary>
		/// Set by every constructor call, so the last ConfigManager built is the one getInstance
		/// returns.
		/// </summary>
		private static ConfigManager instance;
		/// <summary>
		/// Values are byte[] until first requested, then the parsed object, or the raw text if
		/// parsing gave null.
		/// </summary>
		private Dictionary<string, object> objDic = new Dictionary<string, object>();
		private int fileCount;
		private int loadCount = 0;
		private List<string> _load_mpt_arr = new List<string>();
		public bool inited=false;
		private bool isLangComplete=false;
		public bool isInit=false;
		public ConfigManager ()
		{
			instance = this;
			
		}

		public void init(){
			if (isInit)
				return;
			isInit = true;
			LoadManager.getInstance().LoadMpt(UrlManager.GetConfigPath("lang.data"), this.loadLanConfigComplete, null,null,null,2);
			LoadManager.getInstance().LoadMpt(UrlManager.GetConfigPath("files.data"), this.loadConfigComplete, null,null,null,2);
			LoadManager.getInstance().LoadMpt(UrlManager.GetConfigPath("toolIcon.data"), this.loadToolIconConfigComplete, null,null,null,2);
			LoadManager.getInstance().LoadMpt(UrlManager.GetConfigPath("error_code.data"), this.loadErrorConfigComplete, null,null,null,2);
		}
		
		/// <summary>
		/// Must be called repeatedly: each call requests at most one queued file, so a list of 30
		/// names takes at least 30 calls. Nothing is requested before the language data has loaded.
		/// </summary>
		public void OnFrame(){
			if(_load_mpt_arr.Count>0&&isLangComplete){
				string url=_load_mpt_arr[0];
				LoadManager.getInstance().LoadMpt(UrlManager.GetConfigPath(url+".data"), this.loadSingleConfigComplete,null,null,null,2);
				_load_mpt_arr.RemoveAt(0);
			}
		}

		/// <summary>
		/// 图标配置回调
		/// </summary>
		/// <param name="param">Parameter.</param>
		void loadToolIconConfigComplete(LoadParam param)
		{
			ToolIconUtil.setData(unGZip(param.byteArr));
			LoadManager.getInstance().removeResource(param.url);
			
		}

		void loadLanConfigComplete(LoadParam param){
			LanUtil.setData(unGZip(param.byteArr));
			LoadManager.getInstance().removeResource(param.url);
			isLangComplete=true;
		}
		
		void loadErrorConfigComplete(LoadParam param)
		{
			ErrorUtil.setData(unGZip(param.byteArr));
			LoadManager.getInstance().removeResource(param.url);
		}

		public string unGZip (byte[] info)
		{
			MemoryStream outStream = new MemoryStream ();
			MemoryStream inStream = new MemoryStream (info);
			Stream gzi = new GZipInputStream (inStream);

			int size = 2048;
			byte[] data = new byte[size];
			while (true) {
				// size carries the last read count into the next request, so after a 700-byte
				// read, later reads ask for at most 700 bytes; the loop ends on a read of 0.
				size = gzi.Read (data, 0, size);
				if (size > 0) {
					outStream.Write (data, 0, size);
				} else {
					break;
				}
			}

			gzi.Close ();

			string str=new UTF8Encoding (true).GetString (outStream.ToArray ());
			return str;
		}
		public byte[] unGZipByte (byte[] info)
		{
			MemoryStream outStream = new MemoryStream ();
			MemoryStream inStream = new MemoryStream (info);
			Stream gzi = new GZipInputStream (inStream);

			int size = 2048;
			byte[] data = new byte[size];
			while (true) {
				size = gzi.Read (data, 0, size);
				if (size > 0) {
					outStream.Write (data, 0, size);
				} else {
					break;
				}
			}

			gzi.Close ();
			return outStream.ToArray ();
		}




		private void loadConfigComplete(LoadParam param){
			string str=unGZip(param.byteArr);
			// An empty list still splits into one empty name, giving fileCount 1.
			string[] arr=str.Split (',');
			fileCount = arr.Length;
			for (int i = 0; i < fileCount; i++) {
				_load_mpt_arr.Add(arr[i]);
			}
			LoadManager.getInstance().removeResource(param.url);
		}
		
		private void loadSingleConfigComplete(LoadParam param){

			// The key is the file name without folder or .data, e.g. a url ending in /item.data is
			// stored as "item".
			string name = getFileName(param.url);
			objDic[name] = param.byteArr;
			LoadManager.getInstance().removeResource(param.url);
			loadCount++;
			if (loadCount >= this.fileCount) {
				inited = true;
				MsgUtil.callFunc ("configComplete", null);
			}
			// Rounded up, e.g. 1 of 3 files gives 34, then clamped to 100.
			int p = Mathf.CeilToInt(loadCount * 100f / this.fileCount);

			if (p >= 100)
				p = 100;
			if (GameLoader.Instance != null)
				LoadingScreen.getInstance().setPrgress(LanUtil.formateStr(new string[]{this.progressStr, p.ToString()}), p, true);
		}

		public object getMiniJson(string name)
		{
			// A missing name logs a warning and returns null; a name cleared by clearConfig is
			// present with a null value and also returns null.
			if(!objDic.ContainsKey(name)){
				DebugManager.LogWarning("找不到配置:" + name);
				return null;
			}else {
				if(objDic[name] is byte[]){
					string str=unGZip(objDic[name] as byte[]).ToString();
					
					objDic[name] = Json.Deserialize(str);
					// The item config is expanded by packItem once, at first parse.
					if (name == "item")
					{
						float oldTime = Time.realtimeSinceStartup;
						objDic[name] = packItem(objDic[name] as Dictionary<string, object>);
					}
					if(objDic[name]==null)
						objDic[name]=str;
					
				}
				return objDic[name];
			}
		}
		/// <summary>
		/// Keys starting with "1" whose sixth character is "1" are copied to five keys with that
		/// character set to 1 through 5, e.g. 12345167 also fills 12345267 to 12345567. Copies
		/// never overwrite an existing key, while all other keys are always written, so explicit
		/// entries win whatever the iteration order.
		/// </summary>
		private Dictionary<string, object> packItem(Dictionary<string, object> data)
		{
			Dictionary<string, object> result = new Dictionary<string, object>();
			foreach (string key in data.Keys)
			{
				if (key.Substring(0, 1) != "1"){
					result[key] = data[key];
					continue;
				}
				string pinZhi = key.Substring(5, 1);
				if (pinZhi == "1") {
					for (int i = 1; i <= 5; i++) {
						string qualityKey = key.Substring(0, 5) + i + key.Substring(6);
						if (!result.ContainsKey(qualityKey))
							result[qualityKey] = data[key];
					}
					continue;
				}
				result[key] = data[key];
			}
			return result;
		}
		private string getFileName(string url){
			return url.Substring(url.LastIndexOf("/")+1).Replace(".data", "");
		}

		public static ConfigManager getInstance(){
			if(instance == null)instance = new ConfigManager();
			return instance;
		}

		string progressStr = Lang.getValue("107487");



		//配置
		public object getMiniJson(int configID)
		{
			TYPE_CONFIG type = getConfigType(configID);
			switch (type)
			{
				case TYPE_CONFIG.ID_ITEM: 
					return getMiniJson("");
				default:
					return getMiniJson("");
			}
		}
		
		private TYPE_CONFIG getConfigType(int configID)
		{
			int kind = configID / 100000000;
			
			return TYPE_CONFIG.ID_ITEM;
		}

		public void clearConfig(string str)
		{
			objDic[str] = null;
		}
	}
}
