/*
 * Singleton activity window for priority 3, the value getOpenedSAWin maps to it. OnStart records
 * the instance and sets type 3 before the base setup runs, and isOpen stays true while that
 * reference is non-null.
 */
using UnityEngine;
using AssemblyCSharp;
/**
 * 开服跨天活动
 */
public class SpanSAWindow : ServingActivityBaseWindow
{
    private static SpanSAWindow instance;

	protected override void OnStart() 
	{
        instance = this;
        type = 3;
        base.OnStart();
	}

    public static SpanSAWindow getInstance()
    {
        if (instance == null)
        {
            instance = new GameObject("spanServerActivity").AddComponent<SpanSAWindow>();
        }
        return instance;
    }

    public static bool isOpen()
    {
        return instance != null;
    }
}
