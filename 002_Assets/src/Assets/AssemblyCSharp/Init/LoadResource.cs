/*
 * Loads a fixed list of UI font and atlas asset bundles one after another when the first instance
 * starts. Each loaded asset is stored in a MyUISettings field, and the bundles are kept so
 * unLoadPreLoadAB can unload them later. loadAtlas always works on lst[0]: it drops an entry that
 * is already loaded, or downloads it with WWW, assigns the asset, removes the entry and starts
 * itself for the next one. The static isStartPreLoad flag lets only the first Start begin the
 * chain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class LoadResource : MonoBehaviour {

    public static bool isStartPreLoad = true;

    static List<AssetBundle> bundles = new List<AssetBundle>();
    /// <summary>
    /// Text whose glyphs are requested in the dynamic font texture at size 28 right after the font
    /// bundle loads.
    /// </summary>
    private string chineseText = Lang.getValue("107470");

    List<string> lst = new List<string>() { 
        "heiti_font",
        "number",
        "windowTitle",
        "iconantlas1",
        "iconantlas2",
        "iconantlas3",
        "iconantlas4"
    };

    void Start()
    {
        if (isStartPreLoad)
        {
            isStartPreLoad = false;

            StartCoroutine(loadAtlas(lst[0]));
        }
        
    }

    IEnumerator loadAtlas(string name)
    {
        // An entry whose MyUISettings field, as mapped by getObject, is already non-null is
        // dropped without a download.
        if (getObject(name) != null)
        {
            lst.RemoveAt(0);
            if (lst.Count > 0)
                StartCoroutine(loadAtlas(lst[0]));

            yield break;
        }

        string u = UrlManager.ModelPath(name, "uiatlas");
        // With serverRes set, the URL comes from ModuleAtlasPath with every '?' removed.
        if (UrlManager.serverRes) u = UrlManager.ModuleAtlasPath(name, "").Replace("?","");
        WWW w = new WWW(u);
        w.threadPriority = ThreadPriority.High;
        yield return w;
        // On failure the entry stays at lst[0] and a new coroutine retries it, so the chain
        // advances only after a successful load.
        if (w.error != null)
        {
            Debug.LogError("加载[" + u + "]错误: " + w.error);
            StartCoroutine(loadAtlas(lst[0]));
        }
        else
        {
            if (name == "heiti_font") {
                MyUISettings.HeitiFont = w.assetBundle.Load("heiti_font", typeof(UIFont)) as UIFont;
                MyUISettings.HeitiFont.dynamicFont.RequestCharactersInTexture(chineseText, 28);
            }
            if (name == "number") MyUISettings.number = w.assetBundle.Load("number", typeof(UIAtlas)) as UIAtlas;
            if (name == "windowTitle") MyUISettings.title = w.assetBundle.Load("windowTitle", typeof(UIAtlas)) as UIAtlas;
            if (name == "iconantlas1") MyUISettings.atlas = w.assetBundle.Load("iconantlas1", typeof(UIAtlas)) as UIAtlas;
            if (name == "iconantlas2") MyUISettings.atlas2 = w.assetBundle.Load("iconantlas2", typeof(UIAtlas)) as UIAtlas;
            if (name == "iconantlas3") MyUISettings.atlas3 = w.assetBundle.Load("iconantlas3", typeof(UIAtlas)) as UIAtlas;
            if (name == "iconantlas4") MyUISettings.atlas4 = w.assetBundle.Load("iconantlas4", typeof(UIAtlas)) as UIAtlas;

            // The bundle is kept for unLoadPreLoadAB, while the loaded assets stay referenced by
            // MyUISettings.
            LoadResource.bundles.Add(w.assetBundle);

            lst.RemoveAt(0);
            if (lst.Count > 0)
            {
                StartCoroutine(loadAtlas(lst[0]));
            }
        }
    }

    public static void unLoadPreLoadAB()
    {
        unLoadPreLoadAB(false);
    }

    /// <summary>
    /// isAll is passed to AssetBundle.Unload: false frees only the bundle data and keeps loaded
    /// assets such as the atlases, while true also destroys those assets. The list is cleared in
    /// both cases.
    /// </summary>
    public static void unLoadPreLoadAB(bool isAll)
    {
        foreach (AssetBundle b in bundles)
        {
            b.Unload(isAll);
        }
        bundles.Clear();
    }



    /// <summary>
    /// Returns the MyUISettings field that marks a name as already loaded. Unknown names give null,
    /// so they are always downloaded.
    /// </summary>
    Object getObject(string name) {
        switch (name)
        {
            case "heiti_font": return MyUISettings.font;
            case "number": return MyUISettings.number;
            case "iconantlas1": return MyUISettings.atlas;
            case "iconantlas2": return MyUISettings.atlas2;
            case "iconantlas3": return MyUISettings.atlas3;
            case "iconantlas4": return MyUISettings.atlas4;
            case "windowTitle": return MyUISettings.title;
        }
        return null;
    }

}
