/*
 * Activity window for type 4, kept as a lazily created singleton. OnStart records the instance and
 * sets type before the base start builds the title and sends the request.
 */
using System;
using AssemblyCSharp;
using Proto;
using UnityEngine;

public class DailySAWindow : ServingActivityBaseWindow
{
    private static DailySAWindow instance;

    protected override void OnStart()
    {
        instance = this;
        type = 4;
        base.OnStart();
    }

    public static DailySAWindow getInstance()
    {
        if (instance == null)
        {
            instance = new GameObject("dailyServerActivity").AddComponent<DailySAWindow>();
        }
        return instance;
    }

    public static Boolean isOpen()
    {
        return instance != null;
    }
}
