/*
 * Activity window for type 5, kept as a lazily created singleton. OnStart records the instance and
 * sets type before the base start uses it to build the title and request panel info.
 */
using System;
using AssemblyCSharp;
using Proto;
using UnityEngine;

public class FestivalSAWindow : ServingActivityBaseWindow
{
    private static FestivalSAWindow instance = null;

    protected override void OnStart()
    {
        instance = this;
        type = 5;
        base.OnStart();
    }

    public static FestivalSAWindow getInstance()
    {
        if (instance == null)
        {
            instance = new GameObject("festivalServerActivity").AddComponent<FestivalSAWindow>();
        }
        return instance;
    }

    public static Boolean isOpen()
    {
        return instance != null;
    }
}
