/*
 * Keeps one LoadRequest per url in a dictionary. While its WWW runs, a request gathers the waiting
 * listeners; afterwards it holds the decoded LoadParam and counts the callers that received it.
 * Load adds a listener or, when the data is already there, answers at once. OnFrame turns finished
 * WWWs into data and calls the listeners back. The RemoveResource calls count users down and
 * unload the asset bundle at zero. A failed load leaves no entry, so the next Load for that url
 * starts over.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// Loads the game's files through WWW, one request an url however many callers ask, and calls each caller back
	/// with a LoadParam (or its error handler with the LoadRequest). OnFrame() finishes the loads: a frame timer runs it
	/// (LoginAinmation2.Start) or AutoUpdate.FixedUpdate calls it. Loaded files stay until every caller removed them.
	/// </summary>
	public class LoadManager
	{
		private static LoadManager instance;
		private Dictionary<string, LoadRequest> requests = new Dictionary<string, LoadRequest>();

		public static LoadManager Instance
		{
			get { return getInstance(); }
		}

		public static LoadManager getInstance()
		{
			if (instance == null) instance = new LoadManager();
			return instance;
		}

		public void LoadSceneUnity3d(string url, LoadRequest.DownCompleteDelegate complete, object customParam = null, LoadRequest.ErrorDelegate error = null, LoadRequest.ProgressDelegate progress = null, int handlerType = 2)
		{
			Load(LoadFileType.UNITY3D, url, complete, customParam, false, error, progress, handlerType);
		}

		public void LoadModuleResource(string url, LoadRequest.DownCompleteDelegate complete, object customParam = null, LoadRequest.ErrorDelegate error = null, LoadRequest.ProgressDelegate progress = null, int handlerType = 2)
		{
			Load(LoadFileType.MODULE, url, complete, customParam, false, error, progress, handlerType);
		}

		public void LoadImg(string url, LoadRequest.DownCompleteDelegate complete, object customParam = null, LoadRequest.ErrorDelegate error = null, LoadRequest.ProgressDelegate progress = null, int handlerType = 2)
		{
			Load(LoadFileType.IMG, url, complete, customParam, false, error, progress, handlerType);
		}

		public void LoadTxt(string url, LoadRequest.DownCompleteDelegate complete, object customParam = null, LoadRequest.ErrorDelegate error = null, LoadRequest.ProgressDelegate progress = null, int handlerType = 2)
		{
			Load(LoadFileType.TXT, url, complete, customParam, false, error, progress, handlerType);
		}

		public void LoadJson(string url, LoadRequest.DownCompleteDelegate complete, object customParam = null, LoadRequest.ErrorDelegate error = null, LoadRequest.ProgressDelegate progress = null, int handlerType = 2)
		{
			Load(LoadFileType.JSON, url, complete, customParam, false, error, progress, handlerType);
		}

		public void LoadMpt(string url, LoadRequest.DownCompleteDelegate complete, object customParam = null, LoadRequest.ErrorDelegate error = null, LoadRequest.ProgressDelegate progress = null, int handlerType = 2)
		{
			Load(LoadFileType.MPT, url, complete, customParam, false, error, progress, handlerType);
		}

		/// <summary>Asks for url; complete gets it at once when it is already in, else from OnFrame once it came.</summary>
		public void Load(LoadFileType fileType, string url, LoadRequest.DownCompleteDelegate complete, object customParam, bool noDestroy, LoadRequest.ErrorDelegate error, LoadRequest.ProgressDelegate progress, int handlerType)
		{
			LoadRequest.Listener listener = new LoadRequest.Listener();
			listener.complete = complete;
			listener.customParam = customParam;
			listener.error = error;
			listener.progress = progress;
			listener.noDestroy = noDestroy;
			LoadRequest request;
			// Callers of the same url share one WWW, and the file type set by the first caller
			// wins.
			if (!requests.TryGetValue(url, out request))
			{
				request = new LoadRequest();
				request.requestURl = url;
				request.fileType = fileType;
				request.www = new WWW(url);
				requests[url] = request;
			}
			// While the file is still loading, the listener waits for OnFrame, and users is not
			// counted until the contents are handed over.
			if (request.data == null)
			{
				request.listeners.Add(listener);
				return;
			}
			// An already loaded file is counted as a user and answered synchronously, before Load
			// returns.
			request.users++;
			if (complete != null) complete(request.paramFor(listener));
		}

		/// <summary>Finishes the loads whose WWW is done: their callers are called back, a failed one's error handlers get it.</summary>
		public void OnFrame()
		{
			// Iterates over a copy because callbacks may call Load or RemoveResource, which change
			// the dictionary.
			foreach (LoadRequest request in new List<LoadRequest>(requests.Values))
			{
				if (request.data != null) continue;
				if (!request.www.isDone)
				{
					foreach (LoadRequest.Listener l in request.listeners) if (l.progress != null) l.progress(request.www.progress);
					continue;
				}
				// Listeners are copied and cleared before any callback runs, so a caller that
				// loads the same url from inside its callback takes the already-loaded path of
				// Load.
				List<LoadRequest.Listener> listeners = new List<LoadRequest.Listener>(request.listeners);
				request.listeners.Clear();
				if (!string.IsNullOrEmpty(request.www.error))
				{
					// The failed request is removed so that a later Load creates a fresh WWW;
					// error listeners get the request, not a LoadParam.
					requests.Remove(request.requestURl);
					DebugManager.LogWarning("load failed: " + request.requestURl + " " + request.www.error);
					foreach (LoadRequest.Listener l in listeners) if (l.error != null) l.error(request);
					continue;
				}
				request.data = contents(request);
				foreach (LoadRequest.Listener l in listeners)
				{
					// Each listener counts as a user even if its callback throws. For example, two
					// callers waiting on one url leave users at 2, and it takes two removeResource
					// calls to unload it.
					request.users++;
					try
					{
						if (l.complete != null) l.complete(request.paramFor(l));
					}
					catch (System.Exception e)
					{
						Debug.LogException(e);
					}
				}
			}
		}

		private LoadParam contents(LoadRequest request)
		{
			LoadParam data = new LoadParam();
			WWW www = request.www;
			if (request.fileType == LoadFileType.UNITY3D || request.fileType == LoadFileType.MODULE)
			{
				data.assetbundle = www.assetBundle;
				// A module bundle is looked up for a UIAtlas named after its file; for example, a
				// url ending in "bag.unity3d" looks up "bag".
				if (request.fileType == LoadFileType.MODULE)
					data.uiatlas = data.assetbundle.Load(Path.GetFileNameWithoutExtension(request.requestURl), typeof(UIAtlas)) as UIAtlas;
			}
			else
			{
				data.byteArr = www.bytes;
				data.text = www.text;
				if (request.fileType == LoadFileType.IMG) data.texture2d = www.texture;
			}
			return data;
		}

		/// <summary>One caller is done with url: the file is unloaded when no caller keeps it.</summary>
		public void removeResource(string url)
		{
			RemoveResource(url, false);
		}

		public void RemoveResource(string url, bool unloadAllLoadedObjects = false)
		{
			LoadRequest request;
			// Unknown urls and loads still in progress are ignored here; a waiting caller is
			// withdrawn with the overload that takes the callback.
			if (!requests.TryGetValue(url, out request) || request.data == null) return;
			// Unloads once the count reaches zero; the entry is then dropped, so further removes
			// for that url do nothing.
			if (--request.users <= 0) unload(request, unloadAllLoadedObjects);
		}

		/// <summary>Takes back a caller's wait for url; once loaded it is a removeResource.</summary>
		public void RemoveResource(string url, LoadRequest.DownCompleteDelegate complete, bool unloadAllLoadedObjects = false)
		{
			LoadRequest request;
			if (!requests.TryGetValue(url, out request)) return;
			if (request.data != null)
			{
				RemoveResource(url, unloadAllLoadedObjects);
				return;
			}
			// Matches by delegate, so every waiting listener with this callback is removed; when
			// none are left, the request leaves the dictionary.
			request.listeners.RemoveAll(l => l.complete == complete);
			if (request.listeners.Count == 0) requests.Remove(url);
		}

		public void RemoveResourceNow(string url)
		{
			LoadRequest request;
			// Ignores the user count and unloads with unloadAllLoadedObjects true, also for
			// requests still loading.
			if (requests.TryGetValue(url, out request)) unload(request, true);
		}

		public void RemoviAllResouces()
		{
			foreach (LoadRequest request in new List<LoadRequest>(requests.Values)) unload(request, true);
		}

		private void unload(LoadRequest request, bool unloadAllLoadedObjects)
		{
			requests.Remove(request.requestURl);
			// Only asset bundles are unloaded; text, bytes and textures just lose their entry.
			if (request.data != null && request.data.assetbundle != null) request.data.assetbundle.Unload(unloadAllLoadedObjects);
		}

		public static void UnloadUnusedAssets()
		{
			Resources.UnloadUnusedAssets();
		}

		public static void WindowUnloadUnusedAssets()
		{
			Resources.UnloadUnusedAssets();
		}
	}
}
