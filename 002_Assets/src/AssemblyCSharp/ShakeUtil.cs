/*
 * Shakes the camera or the map root through iTween, with a separate per-frame random shake that
 * decays until endShake restores the saved camera position. Camera and map are looked up on first
 * use and cached statically.
 */
using System; 
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
namespace AssemblyCSharp
{
	public class ShakeUtil
	{
		private static float shake = 2;
		private static bool shakeSwitch = true;
		private static Vector3 camPos = Vector3.zero;
		private static bool isShaking = false;
		private static GameObject camera;
		private static GameObject map;
		private static int gap = 5;

		private static Transform cam;

		public static void beginShake(float time=2f,int gapPos=3, float delay=0f, int gaptype=0)
		{
			if (camera == null) {
				camera = CameraControl.Instance.gameObject;
			}
			if(map==null){
				map = GlobalVar.gameWorld.MapRoot;
			}
			
			Hashtable hash = new Hashtable ();
			 
			// 0 shakes both axes, 1 only y, 2 only x; a negative gaptype leaves a negative
			// remainder and adds no axis.
			switch(gaptype%3){
			case 0:
				hash.Add("y", gapPos);
				hash.Add ("x", gapPos);//已y轴晃动的新增
				break;
			case 1:
				hash.Add("y", gapPos);
				break;
			case 2:
				hash.Add("x", gapPos);
				break;
			}
			hash.Add ("time", time);
			hash.Add ("delay", delay);
			hash.Add ("speed",1);
			hash.Add ("easetype", iTween.EaseType.easeInOutSine);
			// Amplitudes of 3 or more move the camera, smaller ones the map root.
			iTween.ShakePosition ((gapPos>=3)? camera : map, hash);	
		}


		/// <summary>
		/// A list in time schedules one shake per entry, with its own time and a delay divided by
		/// speed; gapPos is read by index, defaulting to 3, and gaptype is ignored.
		/// </summary>
		public static void beginShakeObj(object time, object gapPos, float speed=1, int gaptype=0){
			List<object> list  = time as List<object>;
			if(list==null){
				beginShake(float.Parse(time.ToString()), int.Parse(gapPos.ToString()), 0f, gaptype);
			}else{
				for(int i=0; i<list.Count; i++){
					object item = list[i];
					int gap = 3;
						if(gapPos!=null){
							gap = JsonUtil.getInt(gapPos, i+"");
						}
					beginShake(JsonUtil.getFloat(item,"time"), gap, JsonUtil.getFloat(item,"delay")/speed,0);
				}
			}
		}




		public static void stopShake()
		{
			if (camera != null) {
				iTween.Stop (camera);
			}
		}
		private static void onFrame()
		{
			if (shakeSwitch) {
				isShaking = true;
				// Range(0,10) yields 0..9, so +1 has chance 4/10.
				int dx = UnityEngine.Random.Range (0, 10) > 5 ? 1 : -1;
				int dy = UnityEngine.Random.Range (0, 10) > 5 ? 1 : -1;
				float moveX = UnityEngine.Random.Range (0f, (shake * gap)) * dx;
				float moveY = UnityEngine.Random.Range (0f, (shake * gap)) * dy; 
				cam.position = new Vector3 (camPos.x + moveX, camPos.y + moveY, camPos.z);
				// From 2, dividing by 1.03 per frame falls below 0.1 on the 102nd call.
				shake /= 1.03f;
				if (shake < 0.1)
					endShake ();
			}
		}

		public static void endShake ()
		{
			shakeSwitch = false;
			shake = 0;
			isShaking = false;
			FrameTimerManager.getInstance ().remove (onFrame);
			if (camPos != Vector3.zero) {
				cam.position = camPos;
			}
			camPos = Vector3.zero; 
			if (camera != null)
				iTween.Stop (camera);
		}
	}
}
