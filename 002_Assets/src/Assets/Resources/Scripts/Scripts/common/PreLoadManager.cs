/*
 * Downloads asset bundles one URL at a time and hands the UIAtlas of each GameObject in a bundle
 * to every callback queued for that URL. Add queues callbacks in a dictionary keyed by URL. It
 * starts a load only once Start has run and no load is already running. Start itself starts the
 * first load. DoPreLoad picks the first queued key, and loadAtlas removes that key before
 * downloading. loadAtlas then calls DoPreLoad again on success and on failure, so loads chain
 * until the dictionary is empty and isLoading drops back to false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PreLoadManager : MonoBehaviour
{
    private static PreLoadManager instance;

    public delegate void preLoadFinish(UIAtlas uiatlas);

    /// <summary>
    /// Callbacks waiting per URL; an entry is removed as soon as its download begins, so callbacks
    /// added later for the same URL start a fresh entry and a fresh download.
    /// </summary>
    private Dictionary<string, List<preLoadFinish>> dicLoadFinish;

    private bool isLoading = false;

    /// <summary>
    /// Set in Start; until then Add only queues, because starting coroutines before Start is left
    /// to Start's own DoPreLoad call.
    /// </summary>
    private bool isCreated = false;

    public void Awake()
    {
        dicLoadFinish = new Dictionary<string, List<preLoadFinish>>();
    }

    public void Start()
    {
        gameObject.name = "PreLoadManager";
        isCreated = true;
        DoPreLoad();
    }
    /// <summary>
    /// The created GameObject gets Awake during AddComponent, so dicLoadFinish exists before any
    /// Add call, but Start (and the first load) only runs on a later frame.
    /// </summary>
    public static PreLoadManager GetInstance()
    {
        if (instance == null)
        {
            GameObject pl = new GameObject();
            instance = pl.AddComponent<PreLoadManager>();
        }
        return instance;
    }

    public void Add(string url, preLoadFinish action)
    {
        if (dicLoadFinish.ContainsKey(url))
        {
            // Removing before adding keeps one copy of a repeated callback and moves it to the end
            // of the list.
            dicLoadFinish[url].Remove(action);
            dicLoadFinish[url].Add(action);
        }
        else
        {
            dicLoadFinish[url] = new List<preLoadFinish>();
            dicLoadFinish[url].Add(action);
        }
        // While a load runs, the new URL is picked up by the DoPreLoad call at the end of the
        // current loadAtlas.
        if (isLoading == true)
        {
            return;
        }
        if (isCreated)
        {
            DoPreLoad();
        }
    }

    private void DoPreLoad()
    {
        if (dicLoadFinish.Count == 0)
        {
            isLoading = false;
            return;
        }
        isLoading = true;
        string url = dicLoadFinish.Keys.First();
        StartCoroutine("loadAtlas", url);
    }

    IEnumerator loadAtlas(string url)
    {
        List<preLoadFinish> tmpPreLoadList = dicLoadFinish[url];
        dicLoadFinish.Remove(url);
        WWW www = new WWW(url);
        yield return www;

        // On an error or a missing bundle, the callbacks taken for this URL are dropped without
        // being called, and the chain moves to the next URL.
        if (!string.IsNullOrEmpty(www.error) || www.assetBundle == null)
        {
            DoPreLoad();
            yield break;
        }
        UnityEngine.Object[] AssetBundle = www.assetBundle.LoadAll(typeof(GameObject));
        for (int i = 0; i < AssetBundle.Length; i++)
        {
            GameObject game = AssetBundle[i] as GameObject;
            UIAtlas uiatlas = game.GetComponent<UIAtlas>();
            for (int j = 0; j < tmpPreLoadList.Count; j++)
            {
                tmpPreLoadList[j](uiatlas);
            }
        }
        // Unload(false) releases the bundle but keeps the loaded atlas objects the callbacks
        // received.
        www.assetBundle.Unload(false);
        DoPreLoad();
    }
}
