using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>One file LoadManager loads: its WWW, who waits for it and, once in, what came.</summary>
	public class LoadRequest
	{
		public delegate void DownCompleteDelegate(LoadParam param);
		public delegate void ErrorDelegate(LoadRequest request);
		public delegate void ProgressDelegate(float progress);

		/// <summary>Last argument of the LoadManager calls (how the callers' handlers are called; every one is).</summary>
		public class LoadType
		{
			/// <summary>
			/// This equals the default handlerType of 2 in the LoadManager calls.
			/// </summary>
			public const int UI = 2;
		}

		public class ResourceType
		{
			public const int PREFAB = 2;
		}

		public class Listener
		{
			public DownCompleteDelegate complete;
			public object customParam;
			public ErrorDelegate error;
			public ProgressDelegate progress;
			public bool noDestroy;
		}

		public string requestURl;
		public LoadFileType fileType;
		public WWW www;
		/// <summary>
		/// These are the callers still waiting; the list is emptied when OnFrame delivers the file
		/// or fails it.
		/// </summary>
		public List<Listener> listeners = new List<Listener>();
		/// <summary>The contents once loaded (null while loading).</summary>
		public LoadParam data;
		/// <summary>Callers that got the contents and did not remove them yet.</summary>
		public int users;

		/// <summary>The contents for one caller, with its own customParam.</summary>
		public LoadParam paramFor(Listener listener)
		{
			// UNITY3D callers get a U3dLoadParam, so their handlers may cast to it; other types
			// get a plain LoadParam.
			LoadParam param = fileType == LoadFileType.UNITY3D ? new U3dLoadParam() : new LoadParam();
			param.url = requestURl;
			param.fileType = fileType;
			// Only customParam and noDestroy belong to the caller; the rest is shared from data,
			// which must be set before this is called.
			param.customParam = listener.customParam;
			param.assetbundle = data.assetbundle;
			param.uiatlas = data.uiatlas;
			param.texture2d = data.texture2d;
			param.text = data.text;
			param.byteArr = data.byteArr;
			param.noDestroy = listener.noDestroy;
			return param;
		}
	}
}
