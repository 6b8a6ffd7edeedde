/*
 * Loads prefabs from asset bundles by name and instantiates them, either handing the new object to
 * a caller's callback or placing it under the UI anchor. Load stores the callback keyed by prefab
 * name and asks LoadManager for the bundle, passing the name as the custom parameter.
 * OnLoadCompleted reads that name back, instantiates the asset of the same name and calls the
 * stored callback once. Callers reach one shared instance through GetInstance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PrefabLoader : MonoBehaviour {

    private static PrefabLoader instance;
    /// <summary>
    /// Pending callbacks keyed by prefab name; an entry lives from Load until its completion has
    /// called it.
    /// </summary>
    Dictionary<string, UIEventListener.VoidDelegate> callbackList = new Dictionary<string, UIEventListener.VoidDelegate>();

    /// <summary>
    /// 资源释放
    /// </summary>
    public void OnDestroy() {
    }

    /// <summary>
    /// 加载预制件
    /// </summary>
    /// <param name="prefabName">预制件名称（不带文件名）</param>
    public void Load(string prefabName, UIEventListener.VoidDelegate callback) {
        // A second Load for the same name replaces the waiting callback, so the earlier caller is
        // not notified.
        if (callbackList.ContainsKey(prefabName)) callbackList.Remove(prefabName);
        callbackList.Add(prefabName, callback);

        string path = UrlManager.ModelPath(prefabName, "prefabs");
        LoadManager.getInstance().LoadSceneUnity3d(path, OnLoadCompleted, prefabName,null,null, (int)ThreadPriority.Normal);

    }

    public void LoadWindow(string prefabName) {
        string path = UrlManager.ModelPath(prefabName, "prefabs");
        LoadManager.getInstance().LoadSceneUnity3d(path, OnLoadWindowCompleted, prefabName, null,null, (int)ThreadPriority.Normal);
    }

    private void OnLoadWindowCompleted(LoadParam param) {
        string prefabName = param.customParam as string;
        GameObject go = Instantiate(param.assetbundle.Load(prefabName)) as GameObject;
        // After reparenting, the scale is reset to one so the window keeps its authored size under
        // the anchor.
        go.transform.parent = DataUtils.getAnchorUIGo.transform;
        go.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Coroutine variant that fetches the bundle with WWW directly and hands the loaded prefab
    /// asset, not an instance, to the stored callback, leaving the entry in place.
    /// </summary>
    private IEnumerator LoadPrefab(string name) {
        string prefabName = name;

        string path = UrlManager.ModelPath(name, "prefabs");
        WWW req = new WWW(path);
        req.threadPriority = ThreadPriority.Normal;
        yield return req;
        
        GameObject go = req.assetBundle.Load(prefabName, typeof(GameObject)) as GameObject;
        callbackList[prefabName](go);
    }

    private void OnLoadCompleted(LoadParam param) {
        string prefabName = param.customParam as string;
        GameObject go = Instantiate(param.assetbundle.Load(prefabName)) as GameObject;

        // The object is instantiated even when no callback is waiting; removing the entry after
        // the call keeps a later completion for the same name from calling it again.
        if (callbackList.ContainsKey(prefabName)) {
            callbackList[prefabName](go);
            callbackList.Remove(prefabName);
        }
    }

    /// <summary>
    /// Created lazily on a new GameObject named PrefabLoader the first time it is asked for.
    /// </summary>
    public static PrefabLoader GetInstance() {
        if (instance == null) {
            GameObject obj = new GameObject("PrefabLoader");
            instance = obj.AddComponent<PrefabLoader>();
        }
        return instance;
    }
}
