/*
 * Bare SceneBase subclass that only writes a debug log line on start and on destroy.
 */
using UnityEngine;
using AssemblyCSharp;

public class SceneXX : SceneBase
{
    void Start()
    {
        Debug.Log("SceneXX.Start");
    }
    void OnDestroy()
    {
        Debug.Log("SceneXX.Start");
    }
    void Update()
    {

    }
}
