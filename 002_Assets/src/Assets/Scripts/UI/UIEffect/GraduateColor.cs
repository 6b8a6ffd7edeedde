/*
 * Runs an iTween value from 0 to 1 on a GameObject. On each update it sets every child UISprite's
 * colour to (0, 0, value), and when the tween completes it sets them back to white. sprite adds
 * the component if it is missing and adds from, to, onupdate and oncomplete to the caller's
 * Hashtable. Because Hashtable.Add throws on a duplicate key, the same table cannot be passed
 * twice.
 */
using UnityEngine;
using System.Collections;

public class GraduateColor : MonoBehaviour {

    public static void sprite(GameObject go, Hashtable tabArgs)
    {
        GraduateColor gc = go.GetComponent<GraduateColor>();
        if (gc == null)
            gc = go.AddComponent<GraduateColor>(); 

        tabArgs.Add("from", 0);
        tabArgs.Add("to", 1);
        tabArgs.Add("onupdate", "SetGraduateColor");
        tabArgs.Add("oncomplete", "reSetSprite");
        iTween.ValueTo(gc.gameObject, tabArgs);
    }

    /// <summary>
    /// iTween calls this by name. A value of 0.5 gives the colour (0, 0, 0.5) with alpha 1.
    /// </summary>
    void SetGraduateColor(float value)
    {
        UISprite[] sps = gameObject.GetComponentsInChildren<UISprite>();
        for (int i = 0; i < sps.Length; i++)
        {
            sps[i].color = new Color(0, 0, value);
        }
    }

    void reSetSprite()
    {
        UISprite[] sps = gameObject.GetComponentsInChildren<UISprite>();
        for (int i = 0; i < sps.Length; i++)
        {
            sps[i].color = Color.white;
        }
    }
}
