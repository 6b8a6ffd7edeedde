/*
 * Shows a blocking loading overlay as a single shared instance stored in static fields, and
 * removes it either through Hide or automatically through a frame timer. Show builds the overlay
 * under the parent, starts an asynchronous load of an animated effect and schedules Hide.
 * LoadActivityComplete attaches that effect once it arrives. Hide destroys the overlay and cancels
 * the pending timer.
 */
using System;
using AssemblyCSharp;

using UnityEngine;

public class ActivityIndicatorPrefab
{
	public static GameObject obj;
	public static GameObject parentObj;
	public static void Show (GameObject parent)
	{
		// Unity's overloaded bool on Object is false for both null and destroyed objects, so a new
		// overlay can be shown after Hide.
		if ((bool)obj) {
			return;
		}
		parentObj = parent;
		obj = UnityEngine.Object.Instantiate (Resources.Load("testGameObject")) as GameObject;
        obj.name = "ActivityIndicatorGameObject";
		obj.transform.parent = parent.transform;
        obj.layer = parent.layer;
		obj.transform.localRotation = Quaternion.identity;
		obj.transform.localScale = Vector3.one;
		obj.transform.localPosition = Vector3.zero;
		// The explicit render queue, starting at 4010, puts the overlay's draw calls after most
		// other panels.
		UIPanel panel=obj.AddComponent<UIPanel>();
		panel.depth=20;
		panel.renderQueue=UIPanel.RenderQueue.Explicit;
		panel.startingRenderQueue = 4010;
		UISprite bg=UICreate.createUISprite(obj,"black_bg",0,0);
		bg.depth=50;
		bg.alpha=0.7f;
		// The 5000 by 5000 background, offset sideways, is meant to cover the whole screen, and
		// the collider below is sized to match it so presses cannot reach the widgets underneath.
		bg.SetDimensions(5000f,5000f,1f);
		bg.transform.localPosition=new Vector3(400,0,-20);
		
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_selLoading","effects/mainUI"),LoadActivityComplete);
		BoxCollider c=obj.AddComponent<BoxCollider>();
		c.size=new Vector3(bg.width,bg.height,0);
		bg.autoResizeBoxCollider=true;
        // Hides the overlay automatically, so a caller that never calls Hide still gets it
        // removed.
        FrameTimerManager.getInstance().add(150, 1, Hide);
	}

	public static void LoadActivityComplete (LoadParam param)
	{
		// The effect can arrive after Hide has run, so a late callback is ignored.
		if(obj==null) return;
		GameObject activicy=UnityEngine.Object.Instantiate (param.assetbundle.Load("GUI_selLoading")) as GameObject;
		if(obj!=null)
		{
		activicy.transform.parent = obj.transform;
		activicy.layer=obj.layer;
		}
		activicy.transform.localScale = Vector3.one;
	}

	public static void Hide ()
	{
		if ((bool)obj) {
            UnityEngine.Object.Destroy(obj);
            // Removing the timer stops an automatic Hide from firing after a manual one.
            FrameTimerManager.getInstance().remove(Hide);
		}
	}
}
