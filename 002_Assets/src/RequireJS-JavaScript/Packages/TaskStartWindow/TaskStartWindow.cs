/*
 * Starts the task flow from a hint window. OnStart hides the background and schedules StartTask
 * after 15 seconds; a click on the button or anywhere on a full-screen collider calls it sooner.
 * Update calls InitUI every frame, but InitUI builds the UI only when the static uiatlas is set
 * and then clears it, so each assignment builds the UI once. destroy clears the newbie flag and
 * sends "hellPropressShowEffect" before the base teardown.
 */
using AssemblyCSharp;
using UnityEngine;

public class TaskStartWindow : HintWindow
{
	/// <summary>
	/// Acts as the trigger for building the UI: when set, the next Update builds it.
	/// </summary>
	public static UIAtlas uiatlas;

	protected override void OnStart()
	{
		base.OnStart();
		hideBg = true;
		Invoke("StartTask", 15f);
	}

	private void LoadFinish(GameObject go)
	{
		// The content effect draws at queue 3420, below the button panel, which starts at 3450.
		EffectUtil.SetRenderQueue(go.transform, 3420);
	}

	private void LoadFinish2(GameObject go)
	{
		EffectUtil.SetRenderQueue(go.transform, 3450);
	}

	private void OnClickStart(GameObject go)
	{
		StartTask();
	}

	public void Update()
	{
		InitUI();
	}

	private void InitUI()
	{
		if (!((Object)(object)uiatlas == null))
		{
			GameObject panelGo = UICreate.createGameObject(content, 0f, 0f, 0f);
			UIPanel panel = panelGo.AddComponent<UIPanel>();
			panel.depth = getParentDepth() + 1;
			panel.renderQueue = UIPanel.RenderQueue.StartAt;
			// Button effects loaded through LoadFinish2 use this same 3450 queue.
			panel.startingRenderQueue = 3450;
			UISprite btnStart = UICreate.createUISprite(panelGo, "btn3", 32f, -122f, OnClickStart, null);
			btnStart.SetDimensions(155, 53);
			btnStart.depth = getParentDepth() + 1;
			UILabel label = UICreate.createLabelType(btnStart.gameObject, LanUtil.getValue(310762), 106024, 0, 0, 1, 1, 20);
			UICreate.createEffect(content, UrlManager.ModelPath("JMqicheng01", "effects/mainUI"), 0f, 0f, 0f, LoadFinish, true);
			UICreate.createEffect(btnStart.gameObject, UrlManager.ModelPath("huanying_guangquan", "effects/mainUI"), 0f, 0f, 0f, LoadFinish2, true);
			UICreate.createEffect(btnStart.gameObject, UrlManager.ModelPath("huanying_anniu", "effects/mainUI"), 0f, 0f, 0f, LoadFinish2, true);
			UICreate.createEffect(btnStart.gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), 0f, 0f, 0f, LoadFinish2, true);
			BoxCollider collider = NGUITools.AddChild<BoxCollider>(content);
			// Full screen size divided by winScale, so a click anywhere on the window starts the
			// task.
			collider.size = new Vector3(GlobalVar.fullScreenWidth / GlobalVar.winScale, GlobalVar.fullScreenHeight / GlobalVar.winScale, 0f);
			UIEventListener.Get(collider.gameObject).onClick = OnClickStart;
			collider.gameObject.AddComponent<UIWidget>();
			// Cleared so the following frames do not build the UI again.
			uiatlas = null;
			AudioManager.play("nb_73", false);
		}
	}

	private void StartTask()
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("taskStartWindow", 0, 2, null, null));
	}

	protected override void OnLaterStart()
	{
		base.OnLaterStart();
	}

	public override void destroy()
	{
		TaskManager.GetInstance().isNewBie = false;
		AppFacade.getInstance().SendNotification("hellPropressShowEffect");
		base.destroy();
	}
}
