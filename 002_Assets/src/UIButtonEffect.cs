/*
 * Adds an NGUI UIButtonScale that enlarges the object by 5% while pressed with zero duration, but
 * leaves any existing UIButtonScale unchanged.
 */
using UnityEngine;

public class UIButtonEffect : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		UIButtonScale uiScale = gameObject.GetComponent<UIButtonScale>();
		if(uiScale == null){
			uiScale = gameObject.AddComponent<UIButtonScale>();
			uiScale.tweenTarget = this.transform;
			uiScale.hover = Vector3.one;
			uiScale.pressed = Vector3.one * 1.05f;
			uiScale.duration = 0;
		}
	}
}
