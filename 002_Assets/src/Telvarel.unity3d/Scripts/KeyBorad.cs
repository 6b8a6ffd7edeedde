/*
 * Polls keyboard shortcuts every frame on desktop builds: LeftShift+T opens the test menu, F5 logs
 * in again, Alt+V and Alt+U show the version and resource URL, and Alt+F5 returns to the role
 * list.
 */
using UnityEngine;
using AssemblyCSharp;

public class KeyBorad : MonoBehaviour {

	void Start () {
	}


	void complete(AssemblyCSharp.LoadParam param){
		AssetBundle assetbundle = param.assetbundle;
	}

	private bool isShow = false;


	private bool beStop = false;

	// Update is called once per frame
	void Update () {

		// On Android or iPhone beStop is set on the first frame, so every later Update returns at
		// once.
		if (beStop) {
			return;
		}

		if(RuntimePlatform.Android==Application.platform || RuntimePlatform.IPhonePlayer == Application.platform)
		{
			beStop =true;
		}else{
			beStop =false;
		}

		// GetKey checks a held modifier, while GetKeyUp checks a key released this frame.
		if(Input.GetKey (KeyCode.LeftShift) && Input.GetKeyUp (KeyCode.T)) {
			AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("test", 0, 0));
		}





		if(Input.GetKeyUp (KeyCode.A)) {
		}
		
		if(Input.GetKeyUp (KeyCode.B)) {
			}
		 
			if(Input.GetKeyUp (KeyCode.P)) {
				}

				if (Input.GetKeyUp (KeyCode.F5)) {
						ReLoginManager.reLogin ();
				}
		
				if (Input.GetKeyUp (KeyCode.V) && Input.GetKey (KeyCode.LeftAlt)) {
						FloatTextControl.Show ("Version：" + Version.SHOW_VERSION, 2);
				}
		
				if (Input.GetKeyUp (KeyCode.U) && Input.GetKey (KeyCode.LeftAlt)) {
						FloatTextControl.Show ("res address：" + UrlManager.getUrl (), 2);
				}
		
				// The plain F5 check does not exclude Alt, so Alt+F5 also calls reLogin just
				// before this runs.
				if (Input.GetKeyUp (KeyCode.F5)
						&& Input.GetKey (KeyCode.LeftAlt)) {
						RoleUtil.isChargeRole = true;
						ReLoginManager.backRoleList ();
				}
		
}
		
		/// <summary>
		/// Instantiates the prefab from the loaded bundle under the child named Anchor, at unit
		/// scale and position, and adds an AnimationListener.
		/// </summary>
		private void loadCompleted (AssemblyCSharp.LoadParam param)
		{
		
				GameObject instance = (GameObject)UnityEngine.Object.Instantiate (param.assetbundle.Load ("506000016", typeof(GameObject)));
				instance.transform.parent = transform.Find ("Anchor"); 
				instance.transform.localRotation = new Quaternion ();
		
		
				instance.transform.localScale = Vector3.one;
				instance.transform.localPosition = Vector3.one;
				instance.AddComponent<AnimationListener> ();
		}

		bool show = false;

		string fun = "";
		
		void OnGUI ()
		{
		//Reference the string that you display.
				if (!show)
						return;
				// The text field only appears while show is true, and its edited text is kept in
				// fun between frames.
				fun = GUILayout.TextField (fun);
		}
		
		private void onLoginSuccess ()
		{
		}
}
