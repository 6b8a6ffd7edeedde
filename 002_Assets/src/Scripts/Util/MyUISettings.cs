using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>The shared atlases and fonts the panels draw with; LoadResource and AutoUpdate fill them from their bundles.</summary>
	public class MyUISettings
	{
		public static UIAtlas atlas;
		public static UIAtlas atlas2;
		public static UIAtlas atlas3;
		public static UIAtlas atlas4;
		public static UIAtlas number;
		public static UIAtlas title;
		public static UIAtlas atlasAutoUpdate;
		public static AssetBundle atlasAutoUpdateAB;
		public static UIFont HeitiFont;
		private static UIFont _assetFont;

		/// <summary>The heiti font (LoadResource loads it as "heiti_font").</summary>
		public static UIFont font
		{
			get { return HeitiFont; }
			set { HeitiFont = value; }
		}

		/// <summary>The font shipped in Resources, for what shows before the bundles are in.</summary>
		public static UIFont assetFont
		{
			get
			{
				if (_assetFont == null) _assetFont = Resources.Load("heiti_font", typeof(UIFont)) as UIFont;
				return _assetFont;
			}
		}

		public static void unloadAssetFont()
		{
			_assetFont = null;
		}
	}
}
