/*
 * Singleton that decides when a newbie guide id (gid) is shown. It reads the "newbie" config to
 * map function names, boss ids and action lists to gids, and holds guides keyed by window name or
 * scene id until ShowWindow or ShowScene fires them. Show either defers a gid through an
 * "rFunctionAdd" notification or clears the UI and opens NewBieWindow. preGid and isGuiding carry
 * that state into GuideFinishDoTask, which may then auto-run a task. The file also defines
 * UIBGLabel, a text bubble, and NewBieFinishVO.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class NewBieManager
{
	/// <summary>
	/// Created lazily by GetInstance, with no locking.
	/// </summary>
	private static NewBieManager instance;

	/// <summary>
	/// Guides waiting for a window; ShowWindow consumes each entry once.
	/// </summary>
	private Dictionary<string, int> windowGuideDic;
	/// <summary>
	/// Guides waiting for a scene; Show removes the entry when its gid is displayed, while
	/// ShowScene leaves it in place.
	/// </summary>
	private Dictionary<int, int> sceneGuideDic;
	
	/// <summary>
	/// Set by Show when a guide opens; while true, Show defers new gids and GuideFinishDoTask exits
	/// early.
	/// </summary>
	public bool isGuiding = false;

	
	private NewBieManager() {
		windowGuideDic = new Dictionary<string, int>();
		sceneGuideDic = new Dictionary<int, int>();
	}
	
	public static NewBieManager GetInstance() {
		if (instance == null) {
			instance = new NewBieManager();
		}
		return instance;
	}

	/// <summary>
	/// Last gid that Show actually displayed; it starts at 0, and a repeat of the same gid is
	/// ignored.
	/// </summary>
	private int preGid;
	public void Show(int gid)
	{
		if (gid == 0) return;
		if (gid == preGid) return;
		// With the || chain, only the time of the first of the three skill ids found is compared,
		// and gid 22 is dropped while now is below it.
		if (gid == 22)
		{
			double time = 0;
			double vNow = TimeUtil.getNowTick()/1000; 

            if (SkillDataCenter.skillCDList.TryGetValue(411100010, out time) ||
                SkillDataCenter.skillCDList.TryGetValue(411200010, out time) ||
                SkillDataCenter.skillCDList.TryGetValue(411300010, out time))
            {
                if (vNow < time) return;
            }
		}

		// A deferred gid does not touch preGid, so the same gid can still be shown later.
		if (FunctionManager.GetInstance().playingOpenEffectType != 0 || GetInstance().isGuiding)
		{
			FunctionAddVO vo = new FunctionAddVO();
			vo.newBieList = new List<int> { gid };
			AppFacade.getInstance().SendNotification("rFunctionAdd", vo);
			return;
		}
		if (ButtomMenu.Instance != null)
		{
			ButtomMenu.Instance.showEverything(false);
		}
		// State is set before the UI teardown, so re-entrant calls during it are deferred.
		preGid = gid;
		GetInstance().isGuiding = true;
		ChatManager.GetInstance().CloseChatUI();
		if (gid != 47)
			PopupUtil.closeAllWin();
		
		HookControl.Instance.Stop();
		AppFacade.getInstance().SendNotification(NoticeConst.taskTracePanelFingerState, false);
		AppFacade.getInstance().SendNotification(NoticeConst.menuOpen, new ModuleParam("FunctionQuilkWindow", 0, 2));
		StrongButtonWindow.ForceClose();
		MainPanel.isShowIconState = true;
		if (ExpPanel.isShow)
		{
			ExpPanel.getInstance().hide();
		}
		if (GlobalVar.player != null) 
			GlobalVar.player.cancelAutoPath();
		AppFacade.getInstance().SendNotification("hideAllMainPanel", 1);
		if (gid != 22)
		{
			AppFacade.getInstance().SendNotification("toprightStateNow", false);
		}
		AppFacade.getInstance().SendNotification("toprightArrowStateNow", false);
		NewBieWindow.getInstance().Show(gid);
		FunctionManager.GetInstance().RemovePlayNewBie(gid);
		// -10000 marks "not found"; if several scenes map to this gid, only the last one
		// enumerated is removed.
		int sceneID = -10000;
		foreach (KeyValuePair<int, int> kv in sceneGuideDic)
		{
			if (kv.Value == gid)
			{
				sceneID = kv.Key;
			}
		}
		if (sceneID != -10000) sceneGuideDic.Remove(sceneID);
	}

	private object GetConfig()
	{
		object json = ConfigManager.getInstance().getMiniJson("newbie");
		return json;
	}

    public List<object> GetBewBieVo(int gid)
    {
        List<NewBieVo> vos = new List<NewBieVo>();
        object json = GetInstance().GetConfig();
        List<object> objs = JsonUtil.getMiniObject(json, gid.ToString()) as List<object>;
        List<object> datas = new List<object>();
        datas.AddRange(objs);
        return datas;
    }


	/// <summary>
	/// Config entries are scanned in order; field "0" is an action name and field "1" a gid, and
	/// the first action present in actionList wins.
	/// </summary>
	internal void Show(FunctionAddVO functionAddVO)
	{
		object json = GetConfig();
		object objs = JsonUtil.getMiniObject(json, "functionOpen");
		if (objs == null) return;

		List<string> list = functionAddVO.actionList;
		List<object> configList = objs as List<object>;
		for (int i = 0; i < configList.Count; i++)
		{
			string act = JsonUtil.getString(configList[i], "0");
			if (list.IndexOf(act) != -1)
			{
				int id = JsonUtil.getInt(configList[i], "1");
				GetInstance().Show(id);
				return;
			}  
		}
	}	

	public void ShowBoss(string cid)
	{
		if (string.IsNullOrEmpty(cid)) return;
		object json = GetConfig();
		object objs = JsonUtil.getMiniObject(json, "boss");
		if (objs == null) return;
		// If the lookup yields 0, Show ignores it.
		int gid = JsonUtil.getInt(objs, cid);
		GetInstance().Show(gid);
	}
	
	/// <summary>
	/// Each early return above a remove call leaves this method registered with FrameTimerManager,
	/// so it retries on a later tick; the first call that reaches a remove call unregisters it and
	/// runs the task logic once.
	/// </summary>
	public void GuideFinishDoTask()
	{
		NewBieFinishVO vo = CreateFinishVO(preGid);
		if (vo == null) return;
		if (vo.type == 0) return;
		// 不满足就不执行特定对话
		if (isGuiding) return;
		if (FunctionManager.GetInstance().playList.Count != 0) return;
		if (FunctionManager.GetInstance().playingOpenEffectType == 2) return;
		if (!FuBenUtil.isNormalScene())
		{
			FrameTimerManager.getInstance().remove(GuideFinishDoTask);
			return;
		}
		FrameTimerManager.getInstance().remove(GuideFinishDoTask);

        // Type 1 with a known task runs that task; otherwise control falls through to the main
        // task.
        if (vo.type == 1)
        {
            string taskId = vo.taskID;
            if (!string.IsNullOrEmpty(taskId))
            {
                TaskVO task = TaskManager.GetInstance().GetTaskVO(taskId);
                if (task != null)
                {
                    TaskManager.GetInstance().DoTask(taskId);
                    return;
                }
            }
        }
		
		TaskVO taskVO = TaskManager.GetInstance().GetTaskVO(TaskType.MAIN);
		if (taskVO == null) return;
		if (taskVO.state == TaskState.UNACCEPT)
		{
			AppFacade.getInstance().SendNotification("sTaskHook", MapConfig.currSceneId);
		}
		else
		{
			AutoRouteVO routeVO = taskVO.CurTrackTaskVO.routeVO;
			// The main task is driven only when the current scene and the route scene share the
			// same entry id.
			if (MapUtil.getEntryId(MapConfig.currSceneId) != MapUtil.getEntryId(routeVO.sceneId)) return;
			if (taskVO.state == TaskState.PROCESSING || taskVO.state == TaskState.FINISH)
			{
				TaskManager.GetInstance().DoTask(taskVO.id);
			}
		}
	}

	/// <summary>
	/// For gid 12, it reads "AutoTask.12"; it returns null when that entry is absent.
	/// </summary>
	public NewBieFinishVO CreateFinishVO(int gid)
	{
		object obj = JsonUtil.getMiniObject(GetConfig(), "AutoTask." + gid);
		if (obj == null) return null;
		return new NewBieFinishVO
		{
			type = JsonUtil.getInt(obj, "auto_task"),
			taskID = JsonUtil.getString(obj, "task_id")
		};
	}

	public void Hide()
	{
		// isGuiding is not cleared here.
		if (isGuiding)
			NewBieWindow.destory();
	}

	public void ShowFunction(string typeName)
	{
		int gid = GetGid(typeName);
		if (gid == 0) return;
		GetInstance().Show(gid);
	}

	public int GetGid(string typeName)
	{
		object json = GetConfig();
		int gid = JsonUtil.getInt(json, "functionOpen." + typeName);
		return gid;
	}

	/// <summary>
	/// The entry is removed before Show, so it is consumed even if Show defers the gid.
	/// </summary>
	public void ShowWindow(string name)
	{
		if (windowGuideDic.ContainsKey(name))
		{
			int gid = windowGuideDic[name];
			windowGuideDic.Remove(name);
			Show(gid);
		}
	}

	public void ShowScene(int id)
	{
		if (!sceneGuideDic.ContainsKey(id)) return;
		Show(sceneGuideDic[id]);
	}
	
	/// <summary>
	/// Registering the same name again replaces the earlier gid.
	/// </summary>
	public void AddWindow(int gid, string name)
	{
		if (windowGuideDic.ContainsKey(name)) windowGuideDic.Remove(name);
		windowGuideDic.Add(name, gid);
	}

	public void AddScene(int gid, int id)
	{
		if (sceneGuideDic.ContainsKey(id)) sceneGuideDic.Remove(id);
		sceneGuideDic.Add(id, gid);
	}

	public void SetName2Guide(GameObject go)
	{
		string name = go.name;
		// A GameObject named "btnBag" yields one named "Guide_btnBag".
		UICreate.createGameObject(go).name = "Guide_" + name;
	}  


	/// <summary>
	/// preGid is not reset, so the last shown gid is still ignored by Show afterwards.
	/// </summary>
	public void dispose()
	{
		windowGuideDic.Clear();
		sceneGuideDic.Clear();
		isGuiding = false;
	}
}

/// <summary>
/// Setters store their values and apply them only after Start has built the widgets, and Start
/// replays the stored values, so setters work before or after Start.
/// </summary>
public class UIBGLabel : MonoBehaviour
{
	private UISprite bgNewBie;
	private UILabel labText;
	private UIEffect effect;

	private string text;
	private int dir;
	private bool isCreated = false;
	private int depth = 1;

	public void Start() {

		bgNewBie = UICreate.createUISprite(gameObject, "zhiyinkuang", 175, -80);
		bgNewBie.SetDimensions(270, 80);
		effect = UICreate.createEffect(bgNewBie.gameObject, UrlManager.ModelPath("zhiying01", "effects/mainUI"), -50, 0, 0, lodinfinish,true);
		// The [3C646E]...[-] wrapper is NGUI color markup around the text.
		labText = UICreate.createLabelType(bgNewBie.gameObject, "[3C646E]"+text+"[-]", 101, 30, 0, 200, 70, 20);
		labText.pivot = UIWidget.Pivot.Center;
		labText.transform.localPosition = new Vector3(30, 0, 0);

		isCreated = true;
		SetDepth(depth);
		SetText(text);
		SetDir(dir);

	}
	private void lodinfinish(GameObject go){
		EffectUtil.SetRenderQueue(go.transform,3500);
	}
	public void SetDepth(int depth) {
		this.depth = depth;
		if (isCreated) {
			bgNewBie.depth = depth;
			// The label sits one depth above the background so it draws over the sprite.
			labText.depth = depth + 1;
		}
	}

	public void SetDir(int dir) {
		this.dir = dir;
		if (!isCreated) return;
		// 0 selects one layout; any other value mirrors the x offsets.
		if (dir == 0) {
			effect.transform.localPosition = new Vector3(-150, 0, 0);
			labText.transform.localPosition = new Vector3(20, 0, 0);
			bgNewBie.transform.localPosition = new Vector3(-30, 0, 0);
		} else {
			effect.transform.localPosition = new Vector3(150, 0, 0);
			labText.transform.localPosition = new Vector3(-20, 0, 0);
			bgNewBie.transform.localPosition = new Vector3(230, 0, 0);
		}

	}

	public void SetText(string text) {
		this.text = text;
		if (!isCreated) return; 
		labText.text = "[3C646E]" + text + "[-]";
	}

}

/// <summary>
/// type 0 means no auto task; 1 tries taskID first; other values go straight to the main task.
/// </summary>
public class NewBieFinishVO
{
	public int type;
	public string taskID;
}
