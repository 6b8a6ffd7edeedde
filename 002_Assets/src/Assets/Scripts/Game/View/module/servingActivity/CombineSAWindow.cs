/*
 * Activity window for type 2, kept as a lazily created singleton. OnStart records the instance and
 * sets type before the base start uses it to build the title and request panel info.
 */
using System;
using AssemblyCSharp;
using Proto;
using UnityEngine;

public class CombineSAWindow : ServingActivityBaseWindow
{
    private static CombineSAWindow instance = null;

    protected override void OnStart()
    {
        instance = this;
        type = 2;
        base.OnStart();
    }

    public static CombineSAWindow getInstance()
    {
        if (instance == null)
        {
            instance = new GameObject("combineServerActivity").AddComponent<CombineSAWindow>();
        }
        return instance;
    }

    public static Boolean isOpen()
    {
        return instance != null;
    }
}
