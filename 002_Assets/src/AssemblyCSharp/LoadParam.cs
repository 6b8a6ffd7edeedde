using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>What a LoadManager caller gets back: the file's contents as its type gives them, and the caller's own customParam.</summary>
	public class LoadParam
	{
		public string url;
		public LoadFileType fileType;
		public object customParam;
		/// <summary>
		/// Every caller of a url gets its own LoadParam, but all of them share this same bundle,
		/// atlas, texture and byte array.
		/// </summary>
		public AssetBundle assetbundle;
		public UIAtlas uiatlas;
		public Texture2D texture2d;
		public string text;
		public byte[] byteArr;
		public bool noDestroy;
	}
}
