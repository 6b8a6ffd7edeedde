/*
 * Shows a guide arrow effect over either the task tracker or the skill area. Each public entry
 * point records its target in type and starts loading the same effect asset. loadBodyComplete then
 * instantiates the arrow, parents it and positions it by the type it reads at that moment. The
 * task arrow and the skill arrow are kept in separate fields, so destroy can remove one without
 * the other. A single lazily created instance holds this state.
 */
using UnityEngine;
using System;
using AssemblyCSharp;

public class ArrowControl {
    private GameObject g;
    private string type;

    private static ArrowControl instance;
    private GameObject gameTask, gameSkill;
    public void task() {
        type = "task";
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xinshou_jiantou", "effects"), loadBodyComplete, null, null, null, 2);
    }
    public void skill1() {
        type = "skill1";
        if (gameSkill == null) LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xinshou_jiantou", "effects"), loadBodyComplete, null, null, null, 2);
    }
    /// <summary>
    /// When a skill arrow already exists, it is rotated and moved to the second slot instead of a
    /// new copy being loaded.
    /// </summary>
    public void skill2() {
        type = "skill2";
        if (gameSkill == null) LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xinshou_jiantou", "effects"), loadBodyComplete, null, null, null, 2);
        else {
            gameSkill.transform.eulerAngles = new Vector3(45, 180, 180);
            gameSkill.transform.localPosition = new Vector3(50, 50, -1);
        }
    }
    public void skill3() {
        type = "skill3";
        if (gameSkill == null) LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xinshou_jiantou", "effects"), loadBodyComplete, null, null, null, 2);
        else {
            gameSkill.transform.eulerAngles = new Vector3(45, 180, 180);
            gameSkill.transform.localPosition = new Vector3(-108, -111, -100);
        }
    }
    /// <summary>
    /// type is read here, when the load finishes, not when it was requested, so a call made before
    /// completion decides where this arrow goes. "task" parents the arrow under the task tracker,
    /// and every other type parents it under the skill area.
    /// </summary>
    public void loadBodyComplete(LoadParam param) {
        g = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_xinshou_jiantou", typeof(GameObject))) as GameObject;
        if (type == "task") {
            g.transform.parent = DataUtils.getTaskTrackGo.transform;
            gameTask = g;
        } else {
            g.transform.parent = DataUtils.getSkillGo.transform;
            gameSkill = g;
        }
        g.transform.localScale = new Vector3(1, 1, 1);
        g.transform.eulerAngles = new Vector3(45, 180, 180);
        if (type == "task") {
			g.transform.localPosition = new Vector3(-165, -79, -100);
		}
		if (type == "skill1") {
			g.transform.localPosition = new Vector3(- 20, - 70, -100);
		}
		if (type == "skill2") {
			g.transform.localPosition = new Vector3(50, 50, -100);
		}
		if (type == "skill3") {
			g.transform.localPosition = new Vector3(-108, -111, -100);
		}
    }
    /// <summary>
    /// Any string other than "task" removes the skill arrow.
    /// </summary>
    public void destroy(String t) {
        if (t == "task") {
            UnityEngine.Object.Destroy(gameTask);
            gameTask = null;
        } else {
            UnityEngine.Object.Destroy(gameSkill);
            gameSkill = null;
        }
    }

    public static ArrowControl getInstance() {
        if (instance == null)
            instance = new ArrowControl();
        return instance;
    }
}
