/*
 * Draws one row in the list of tracked tasks: the task's type flag, title and description, a
 * one-key finish button for bounty, guild and love tasks, and a guide effect loaded on demand.
 * createChildren builds the widgets and a clip rectangle from the grandparent UIPanel. Refresh
 * redraws the row whenever setData supplies a task. A click routes the task to a window, a quick
 * buy or TaskManager.DoTask, and records the task's mouse id, which Refresh checks before showing
 * the effect. The static delegates report selection and destruction, and offsetIndex lifts rows
 * from a given index on.
 */
using AssemblyCSharp;
using UnityEngine;

public class TaskTrackCell : DragListCell
{
	/// <summary>
	/// Called with true after a click, and with false from Refresh when this row holds the
	/// manager's lastTrackTaskID.
	/// </summary>
	public static UIEventListener.BoolDelegate OnSelectCell;

	public static UIEventListener.VoidDelegate OnDelCell;

	public GameObject content;

	private TaskVO taskVO;

	private UILabel labTitle;

	private UILabel labDesc;

	private UISprite sprOneKey;

	private UISprite sprType;

	private UISprite bgCell;

	private QuickReachItem reachItem;

	/// <summary>
	/// Default description position, restored for every row that is not an accepted branch.
	/// </summary>
	private Vector3 descPos = new Vector3(-135f, -15f);

	private bool isCreated;

	/// <summary>
	/// The x range of ±1000 never clips, so only the panel's bottom and top edges cut the effect.
	/// </summary>
	private Vector4 clipArea = Vector4.zero;

	private GameObject mouse;

	/// <summary>
	/// -1 turns the offset off. Otherwise rows before the index stay at 0, the row at the index
	/// rises 5 and later rows rise 10.
	/// </summary>
	public static int offsetIndex = -1;

	protected override void createChildren()
	{
		this.transform.localScale = Vector3.one;
		onClick = OnClickTask;
		base.createChildren();
		InitUI();
	}

	public void InitUI()
	{
		content = UICreate.createGameObject(this.gameObject, 0f, 0f, 0f);
		bgCell = UICreate.createUISprite(content, "renwulan_bg2", -20f, 0f, null, null);
		bgCell.SetDimensions(250, 55);
		bgCell.depth = -1;
		sprType = UICreate.createUISprite(content, "z_rwltb1", -125f, 9.5f, null, null);
		labTitle = UICreate.createLabel(content, "", -111, 11, 200, 30, 17);
		labTitle.effectStyle = UILabel.Effect.None;
		labDesc = UICreate.createLabel(content, "", (int)descPos.x, (int)descPos.y, 200, 30, 15);
		labDesc.effectStyle = UILabel.Effect.None;
		// Expects the cell's grandparent to carry the UIPanel. worldCorners[0] is its bottom-left
		// corner and worldCorners[2] its top-right corner.
		UIPanel panel = transform.parent.parent.GetComponent<UIPanel>();
		Vector3 bottomLeft = panel.worldCorners[0];
		Vector3 topRight = panel.worldCorners[2];
		clipArea = new Vector4(-1000f, bottomLeft.y, 1000f, topRight.y);
		isCreated = true;
		Refresh();
	}

	/// <summary>
	/// Runs after an asynchronous load, so it checks that the cell still exists and is built. The
	/// effect is instantiated only once, then attached, clipped and placed, and kept hidden while
	/// newbie guiding runs.
	/// </summary>
	private void LoadedMouse(LoadParam param)
	{
		if (!((Object)(object)this == null) && isCreated)
		{
			if ((Object)(object)mouse == null)
			{
				mouse = Object.Instantiate(param.assetbundle.Load("GUI_xinshou_zhiyin")) as GameObject;
			}
			mouse.transform.parent = this.gameObject.transform;
			mouse.name = "direction";
			mouse.transform.localScale = Vector3.one;
			SetClip(mouse);
			EffectUtil.resetShader(mouse.transform, false, true);
			UpdateMousePos();
			if (NewBieManager.GetInstance().isGuiding)
			{
				mouse.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Particle renderers get the particle area-clip shader, and mesh renderers get the mesh one
	/// with a white tint. Both receive _Area so the effect is cut at the list's edges.
	/// </summary>
	private void SetClip(GameObject mouse)
	{
		Shader shader = Shader.Find("Custom/Bleach/Particles Additive Area Clip");
		ParticleSystem[] componentsInChildren = mouse.GetComponentsInChildren<ParticleSystem>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			Transform transform = componentsInChildren[i].transform;
			if ((Object)(object)transform.renderer != null && (Object)(object)transform.renderer.material != null)
			{
				for (int j = 0; j < transform.renderer.materials.Length; j++)
				{
					transform.renderer.materials[j].shader = shader;
					transform.renderer.materials[j].SetVector("_Area", clipArea);
				}
			}
		}
		shader = Shader.Find("Custom/Bleach/MeshRenderer Additive Area Clip");
		MeshRenderer[] componentsInChildren2 = mouse.GetComponentsInChildren<MeshRenderer>();
		for (int i = 0; i < componentsInChildren2.Length; i++)
		{
			Transform transform = componentsInChildren2[i].transform;
			if ((Object)(object)transform.renderer != null && (Object)(object)transform.renderer.material != null)
			{
				for (int j = 0; j < transform.renderer.materials.Length; j++)
				{
					transform.renderer.materials[j].shader = shader;
					transform.renderer.materials[j].SetVector("_TintColor", new Color(1f, 1f, 1f, 1f));
					transform.renderer.materials[j].SetVector("_Area", clipArea);
				}
			}
		}
	}

	/// <summary>
	/// A quick-reach task first hands a reach VO to WarmTip. The routing checks an accepted branch
	/// first, then fixed ids, and the two quick-buy ids only while PROCESSING. Anything else
	/// becomes the top traced task and runs through DoTask.
	/// </summary>
	private void OnClickTask(GameObject go)
	{
		bool quickReach = taskVO.quickReach;
		if (quickReach)
		{
			QuickReachVo qVO = TaskUtil.CreateReachVO(taskVO);
			WarmTip.GetInstance().yunSprite.SetData(qVO);
			WarmTip.GetInstance().yunSpriteState = true;
		}
		else
		{
			WarmTip.GetInstance().yunSpriteState = false;
		}
		if ((Object)(object)mouse != null)
		{
			mouse.gameObject.SetActive(false);
			TaskManager.GetInstance().isshowFinger = false;
		}
		TaskManager.GetInstance().AddClickMouseID(TaskUtil.GetMouseID(taskVO));
		if (taskVO.type == TaskType.BRANCH && taskVO.state == TaskState.ACCEPT)
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskWindow", 0, 0, null, null));
		}
		else if (taskVO.id == "p_0_100001")
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_TaskBountyWindow", 0, 0, null, null));
		}
		else if (taskVO.id == "f_0_100002")
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskGuildWindow", 0, 0, null, null));
		}
		else if (taskVO.id == "c_0_100003")
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskLoveWindow", 0, 0, null, null));
		}
		else if (taskVO.id == "b_899_3020" && taskVO.state == TaskState.PROCESSING)
		{
			string param = "4140020000001";
			ModuleParam moduleParam = LuaUtil.getModuleParam("QuickBuyWindow", 0, 0, null, param);
			LuaUtil.senEvent("menuOpen", moduleParam);
		}
		else if (taskVO.id == "b_899_3030" && taskVO.state == TaskState.PROCESSING)
		{
			string param2 = "4140020000002";
			ModuleParam moduleParam2 = LuaUtil.getModuleParam("QuickBuyWindow", 0, 0, null, param2);
			LuaUtil.senEvent("menuOpen", moduleParam2);
		}
		else
		{
			TaskManager.GetInstance().SetTraceTaskTop(taskVO.id);
			TaskManager.GetInstance().DoTask(taskVO.id);
			TaskManager.GetInstance().IsFromTaskTop = false;
		}
		// Listeners are told after the task has been routed.
		if (OnSelectCell != null)
		{
			OnSelectCell(this.gameObject, true);
		}
	}

	protected override void setData(object data)
	{
		// Data that is not a TaskVO leaves taskVO null, so Refresh returns without drawing.
		taskVO = data as TaskVO;
		Refresh();
	}

	/// <summary>
	/// Without an effect, the load starts only for tasks with a finger type whose mouse id has not
	/// been clicked. An existing effect hides for type None or a clicked id, and otherwise shows
	/// unless guiding. "plane 1" stays hidden while isshowFinger is false.
	/// </summary>
	private void UpdateMouseEffect(bool isShowMouse)
	{
		if ((Object)(object)mouse == null)
		{
			if (taskVO.fingerType != TaskFingerType.None && isShowMouse)
			{
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), LoadedMouse, null, null, null, 2);
			}
		}
		else if (taskVO.fingerType == TaskFingerType.None || !isShowMouse)
		{
			mouse.gameObject.SetActive(false);
		}
		else
		{
			if (NewBieManager.GetInstance().isGuiding)
			{
				mouse.gameObject.SetActive(false);
			}
			else
			{
				mouse.gameObject.SetActive(true);
			}
			UpdateMousePos();
		}
		if (!TaskManager.GetInstance().isshowFinger && (Object)(object)mouse != null)
		{
			mouse.transform.FindChild("plane 1").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Applies only to the manager's waitDoMainID task and ignores fingerType, so even a task with
	/// type None can show the effect.
	/// </summary>
	public void ForceSetMouseEffect(bool isShow)
	{
		if (!string.IsNullOrEmpty(TaskManager.GetInstance().waitDoMainID) && TaskManager.GetInstance().waitDoMainID == taskVO.id)
		{
			if ((Object)(object)mouse == null)
			{
				if (isShow)
				{
					LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), LoadedMouse, null, null, null, 2);
				}
			}
			else
			{
				mouse.gameObject.SetActive(isShow);
				UpdateMousePos();
			}
			if (!TaskManager.GetInstance().isshowFinger && (Object)(object)mouse != null)
			{
				mouse.transform.FindChild("plane 1").gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// The manager's state is forced to 1, which hides the button, when the task has no steps or is
	/// at step 0. The button is built only for tasks with steps. For example, totalStep 5 at
	/// curStep 0 is hidden, while a manager state of 0 shows it tinted white.
	/// </summary>
	private void UpdateOneKeyState()
	{
		if (taskVO.type == TaskType.BOUNTY || taskVO.type == TaskType.GUILD || taskVO.type == TaskType.LOVE)
		{
			int oneKeyState = TaskManager.GetInstance().GetOneKeyState();
			bool hasSteps = taskVO.totalStep != 0;
			if (!hasSteps)
			{
				oneKeyState = 1;
			}
			if (taskVO.curStep == 0)
			{
				oneKeyState = 1;
			}
			if (hasSteps && (Object)(object)sprOneKey == null)
			{
				sprOneKey = UICreate.createUISprite(content, "renwulan_yijianwancheng", 90f, 0f, FinishTask, null);
				sprOneKey.SetDimensions(48, 48);
				UILabel label = UICreate.createLabelType(sprOneKey.gameObject, LanUtil.getValue(310763), 106015, -16, 0, 40, 40, 20);
			}
			if ((Object)(object)sprOneKey != null)
			{
				if (oneKeyState == 1)
				{
					sprOneKey.gameObject.SetActive(false);
				}
				else
				{
					sprOneKey.gameObject.SetActive(true);
				}
				if (oneKeyState == 0)
				{
					sprOneKey.color = Color.white;
				}
			}
		}
		else if ((Object)(object)sprOneKey != null)
		{
			sprOneKey.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// False until the one-key button exists.
	/// </summary>
	public bool GetOneKeyState()
	{
		if ((Object)(object)sprOneKey != null)
		{
			return sprOneKey.gameObject.activeSelf;
		}
		return false;
	}

	public void Refresh()
	{
		// Waits until both a task and the widgets exist.
		if (taskVO == null || !isCreated)
		{
			return;
		}
		if (offsetIndex != -1)
		{
			if (cellSeqIndex < offsetIndex)
			{
				content.transform.localPosition = Vector3.zero;
			}
			else if (cellSeqIndex == offsetIndex)
			{
				content.transform.localPosition = new Vector3(0f, 5f, 0f);
			}
			else
			{
				content.transform.localPosition = new Vector3(0f, 10f, 0f);
			}
		}
		else
		{
			content.transform.localPosition = Vector3.zero;
		}
		sprType.spriteName = TaskUtil.GetTaskFlagPic(taskVO.type);
		labTitle.text = TaskUtil.GetTaskTitleTrack(taskVO);
		labDesc.text = TaskUtil.GetTaskDesc(taskVO);
		labDesc.fontSize = 15;
		// Accepted branches hide the type flag and title and centre the description at (-105, 0).
		// They swap the [41ff00] colour tag for [ffffff], use font size 17 and a 45-high
		// background.
		if (isAcceptBranch())
		{
			sprType.gameObject.SetActive(false);
			labTitle.gameObject.SetActive(false);
			labDesc.transform.localPosition = new Vector3(-105f, 0f, descPos.z);
			labDesc.text = labDesc.text.Replace("[41ff00]", "[ffffff]");
			labDesc.fontSize = 17;
			bgCell.spriteName = "z_rwldt1";
			bgCell.SetDimensions(250, 45);
		}
		else
		{
			sprType.gameObject.SetActive(true);
			labTitle.gameObject.SetActive(true);
			labDesc.transform.localPosition = descPos;
			bgCell.spriteName = "renwulan_bg2";
			bgCell.SetDimensions(250, 55);
		}
		if (taskVO.type == TaskType.BRANCH && taskVO.state == TaskState.PROCESSING)
		{
			// Processing branches recolour the title's [fab900] tag to [32a0fa].
			labTitle.text = labTitle.text.Replace("[fab900]", "[32a0fa]");
		}
		UpdateOneKeyState();
		// The effect is shown only until the task's mouse id has been recorded by a click.
		bool isShowMouse = !TaskManager.GetInstance().IsClickMouseID(TaskUtil.GetMouseID(taskVO));
		if (!string.IsNullOrEmpty(TaskManager.GetInstance().waitDoMainID) && TaskManager.GetInstance().waitDoMainID == taskVO.id)
		{
			ForceSetMouseEffect(isShowMouse);
		}
		else
		{
			UpdateMouseEffect(isShowMouse);
		}
		bool isLastTracked = !string.IsNullOrEmpty(TaskManager.GetInstance().lastTrackTaskID) && TaskManager.GetInstance().lastTrackTaskID == taskVO.id;
		if (OnSelectCell != null && isLastTracked)
		{
			OnSelectCell(this.gameObject, false);
		}
	}

	public bool isAcceptBranch()
	{
		if (taskVO.type == TaskType.BRANCH && taskVO.state == TaskState.ACCEPT)
		{
			return true;
		}
		return false;
	}

	private void FinishTask(GameObject go)
	{
		TaskManager.GetInstance().QuickFinish(taskVO);
	}

	private void UpdateMousePos()
	{
		if (taskVO != null && !((Object)(object)mouse == null))
		{
			if (taskVO.fingerType == TaskFingerType.QuickReach)
			{
				// Quick-reach tasks put the finger 115 to the left; all other tasks put it at the
				// cell's origin.
				mouse.transform.localPosition = new Vector3(-115f, 0f, 0f);
			}
			else
			{
				mouse.transform.localPosition = new Vector3(0f, 0f, 0f);
			}
		}
	}

	public void OnDestroy()
	{
		if (OnDelCell != null)
		{
			OnDelCell(this.gameObject);
		}
		isCreated = false;
	}

	/// <summary>
	/// Throws if setData has not supplied a TaskVO.
	/// </summary>
	public string GetCurTaskID()
	{
		return taskVO.id;
	}

	/// <summary>
	/// Does nothing until the effect has loaded. Passing true shows it only for a finger type whose
	/// mouse id is unclicked; it never hides it in that case.
	/// </summary>
	public void SetMouseState(bool isShow)
	{
		if ((Object)(object)mouse == null)
		{
			return;
		}
		if (!isShow)
		{
			mouse.gameObject.SetActive(false);
		}
		else
		{
			bool isShowMouse = !TaskManager.GetInstance().IsClickMouseID(TaskUtil.GetMouseID(taskVO));
			if (taskVO.fingerType != TaskFingerType.None && isShowMouse)
			{
				mouse.gameObject.SetActive(true);
			}
			if (!TaskManager.GetInstance().isshowFinger && (Object)(object)mouse != null)
			{
				mouse.transform.FindChild("plane 1").gameObject.SetActive(false);
			}
		}
	}
}
