using UnityEngine;
using AssemblyCSharp;

namespace Player
{
	/// <summary>
	/// The scenes the Unity player would load, built as Application.LoadLevel asks for them: only the objects and
	/// components the game's scripts look up (by name, GetComponent, Camera.main); their scripts do the rest.
	/// </summary>
	public static class Scenes
	{
		/// <summary>Builds the first scene and has LoadLevel build the others; the game's files come from the resource server.</summary>
		public static void start()
		{
			UrlManager.serverRes = true;
			Application.levelBuilder = build;
			build("first");
		}

		public static void build(string name)
		{
			switch (name)
			{
				case "AutoUpdate": autoUpdate(); break;
				case "GameLogin": gameLogin(); break;
				case "test": game(); break;
				default: first(); break;
			}
		}

		//the code update: CodeUpdate, then (SDKLogoDLL) SDKLogo, which finds "codeUpdate" and "Camera" and loads "AutoUpdate"
		static void first()
		{
			anchor(null);
			add(null, "codeUpdate").AddComponent<CodeUpdate>();
		}

		//the resource update: AutoUpdate and UpdateApk read autoUpdateDll's controls; the loading screen finds "Anchor"
		static void autoUpdate()
		{
			GameObject update = add(anchor(add(null, "AutoUpdate")), "autoUpdate");
			autoUpdateDll controls = update.AddComponent<autoUpdateDll>();
			controls.progressBar = add(update, "progressBar").AddComponent<UISlider>();
			controls.proLabel = add(update, "proLabel").AddComponent<UILabel>();
			controls.currentLoadingLabel = add(update, "currentLoadingLabel").AddComponent<UILabel>();
			update.AddComponent<UpdateApk>();
			update.AddComponent<AutoUpdate>();
		}

		//the login: the start panel (version, start button, tip), ServerProxy on "Panel" with the server list and
		//create-role panels; LoginAinmation2 on the camera runs the frame timers
		static void gameLogin()
		{
			GameObject ui = anchor(add(null, "UI Root (2D)"));
			ui.transform.parent.gameObject.AddComponent<LoginAinmation2>();   //on the camera
			GameObject start = add(ui, "StartPanel");
			GameStartPanelDll startDll = start.AddComponent<GameStartPanelDll>();
			startDll.lblVersion = add(start, "lblVersion").AddComponent<UILabel>();
			startDll.btnStart = add(start, "btnStart").AddComponent<UISprite>();
			add(start, "lblTip").AddComponent<UILabel>();
			start.AddComponent<StartPanel>();
			GameObject panel = add(ui, "Panel");
			GamePanelDll panelDll = panel.AddComponent<GamePanelDll>();
			panelDll.serverlistPanel = add(panel, "serverlistPanel");
			panelDll.serverlistPanel.SetActive(false);
			panelDll.rolePanel = add(panel, "rolePanel");
			panelDll.rolePanel.AddComponent<CreateRole>();
			panelDll.rolePanel.SetActive(false);
			panel.AddComponent<ServerProxy>();
		}

		//the game: GameLoader runs Lua (lua.data) once the configs are in, then starts the facade and GameWorld, which finds
		//the main camera, the UI corners, "mapClick" and "window"; the models go under "Thing"; Game reads the main connection;
		//the windows size themselves on the UIRoot
		static void game()
		{
			GameObject camera = add(null, "Main Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			camera.AddComponent<LoginAinmation2>();
			GameObject root = add(null, "UI Root (2D)");
			root.AddComponent<UIRoot>();
			GameObject ui = anchor(root);
			foreach (string corner in new[] { "topLeft", "topRight", "topMiddle", "bottomLeft", "bottomRight", "bottomMiddle", "mapClick", "window" })
				add(ui, corner);
			add(null, "Thing");
			GameObject game = add(null, "Game");
			game.AddComponent<GameLoader>();
			game.AddComponent<Game>();
		}

		//a "Camera" with its "Anchor" (under root when there is one); gives the anchor
		static GameObject anchor(GameObject root)
		{
			GameObject camera = add(root, "Camera");
			camera.AddComponent<Camera>();
			return add(camera, "Anchor");
		}

		static GameObject add(GameObject parent, string name)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.parent = parent.transform;
			return go;
		}
	}
}
