/*
 * Activity window for type 1, kept as a lazily created singleton. OnStart records the instance and
 * sets type before the base start builds the title and sends the request.
 */
using System;
using AssemblyCSharp;
using Proto;
using UnityEngine;

public class OpenSAWindow : ServingActivityBaseWindow
{
    private static OpenSAWindow instance = null;

    protected override void OnStart()
    {
        instance = this;
        type = (1);
        base.OnStart();
    }

    public static OpenSAWindow getInstance()
    {
        if (instance == null)
        {
            instance = new GameObject("openServerActivity").AddComponent<OpenSAWindow>();
        }
        return instance;
    }

    public static Boolean isOpen()
    {
        return instance != null;
    }
}
