/*
 * Makes a child UITexture pulse by tweening its alpha from 1 to 0.5 in a loop with iTween. flash
 * adds the component when it is missing, so the onupdate and oncomplete method names resolve to
 * this class.
 */
using System.Collections;
using UnityEngine;

public class TreasureGraduateColor : MonoBehaviour
{
	public static void flash(GameObject go, Hashtable tabArgs)
	{
		TreasureGraduateColor graduateColor = go.GetComponent<TreasureGraduateColor>();
		if (graduateColor == null)
		{
			graduateColor = go.AddComponent<TreasureGraduateColor>();
		}
		// Hashtable.Add throws if the caller's table already holds any of these keys.
		tabArgs.Add("from", 1);
		tabArgs.Add("to", 0.5);
		tabArgs.Add("onupdate", "SetGraduateColor");
		tabArgs.Add("oncomplete", "reSetSprite");
		tabArgs.Add("loopType", "loop");
		iTween.ValueTo(graduateColor.gameObject, tabArgs);
	}

	private void SetGraduateColor(float value)
	{
		UITexture us = base.gameObject.GetComponentInChildren<UITexture>();
		us.color = new Color(0.88235295f, 0.29411766f, 0.29411766f, value);
	}

	private void reSetSprite()
	{
		UITexture us = base.gameObject.GetComponentInChildren<UITexture>();
		us.color = Color.white;
	}

	public static void stop(GameObject go)
	{
		iTween.Stop(go);
	}
}
