/*
 * Shows the current hell stage as a radial fill with a stage icon, reading progress from the first
 * main task's config and playing effect sequences when it changes. OnStart builds the widgets, and
 * after that task events call Refresh. Refresh gets a value from GetProgress, chooses the icon and
 * hides the panel when no later stage exists, then passes the value to SetProgress. SetProgress
 * starts an effect and tweens the fill. PlayEffect, PlayAddEffect and AutoNormal share the three
 * effect objects, and each new PlayEffect call cancels any sequence still pending.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using System.Linq;

/// <summary>
/// 进度UI
/// </summary>
public class HellProgressPanel : BasePanel
{
    private const int WIDTH = 176;

    /// <summary>
    /// Last value given to SetProgress. GetProgress compares against it to skip repeats, and it is
    /// the start point of the next tween.
    /// </summary>
    private float lastProgress = 0;

    private GameObject content;
    private UIAtlasSimpleBg sprIcon;
    private UISprite bg;
    private UISprite fg;

    /// <summary>
    /// Three effect objects that PlayAddEffect switches on and off. NORMAL turns all three off, ADD
    /// and EVER run timed sequences.
    /// </summary>
    private UIEffect addEffect1;
    private UIEffect addEffect2;
    private UIEffect addEffect3;

    public enum EffectType
    {
        NORMAL,
        ADD,
        EVER
    }

    protected override void OnStart()
    {
        base.OnStart();

        gameObject.name = "HellProgressPanel";
        transform.localScale = Vector3.one;

        initUI();
        isCreated = true;
    }

    protected void initUI()
    {
        content = UICreate.createGameObject(this.gameObject, 0, 0, 0);
        content.name = "Content";

        // The collider centre moves 62 units right because the sprite's pivot is on its left edge.
        this.bg = UICreate.createUISprite(content, "icon_hell", 0, 0, OnClickHell);
        this.bg.depth = -1;
        this.bg.pivot = UIWidget.Pivot.Left;
        bg.GetComponent<BoxCollider>().center = new Vector3(62, 0, 0);

        // The fill runs from 0 to 1 around 360 degrees and is inverted. It starts empty until
        // SetProgress sets a value.
        this.SliceSpr = UICreate.createUISprite(content, "Bigicon_Jingjie2", 0, 0, null);
        SliceSpr.transform.localPosition = new Vector3(0, 0, 0);
        this.SliceSpr.SetDimensions(132, 121);
        this.SliceSpr.depth = 0;
        this.SliceSpr.type = UISprite.Type.Filled;
        this.SliceSpr.invert = true;
        this.SliceSpr.fillDirection = UISprite.FillDirection.Radial360;
        this.SliceSpr.fillAmount = 0;

        // Sub-panel whose render queue starts at 3400, so the foreground and icon draw above the
        // fill sprite.
        GameObject panelCont = UICreate.createGameObject(content, 0, 0, 0);
        UIPanel panel = panelCont.AddComponent<UIPanel>();
        panel.depth = 2;
        panel.renderQueue = UIPanel.RenderQueue.StartAt;
        panel.startingRenderQueue = 3400;

        fg = UICreate.createUISprite(panelCont, "Bigicon_Jingjie3", 0, 0, null);
        fg.transform.localPosition = new Vector3(0, 0, 0);
        fg.SetDimensions(61, 124);
        fg.depth = 1;

        // The icon starts with an empty name. Refresh sets its Url once a stage config is known.
        this.sprIcon = UICreate.createUIAtlasSimpleBg(panelCont, "", 0, 0, 60, 60, 0);
        this.sprIcon.depth = 1;
        this.sprIcon.type = UISprite.Type.Filled;
        this.sprIcon.fillDirection = UISprite.FillDirection.Vertical;

        addEffect1 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_ZJMguangdian", "effects/mainUI"), -516, -135, -200);
        addEffect1.gameObject.SetActive(false);

        // loadfinish sets these two effects to render queue 3390, just under the sub-panel's 3400.
        // addEffect1 has no such callback.
        addEffect2 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_juanchou", "effects/mainUI"), 0, 0, 250, loadfinish);
        addEffect2.gameObject.SetActive(false);

        addEffect3 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_fazhen", "effects/mainUI"), 0, 0, 250, loadfinish);
        addEffect3.gameObject.SetActive(false);

        FrameTimerManager.getInstance().add(5, 0, onFrame, null);

        // The listener is added before OnStart sets isCreated, so OnTaskChange checks isCreated
        // before it refreshes.
        TaskListenerManager.GetInstance().addEventListener(OnTaskChange);
    }

    private void loadfinish(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3400 - 10);
    }

    /// <summary>
    ///任务状态发生改变
    /// </summary>
    /// <param name="evt"></param>
    private void OnTaskChange(TaskUpdateVO evt)
    {
        if (isCreated)
        {
            Refresh();
        }
    }

    private bool isCreated = false;
    private string targetDesc = "";

    /// <summary>
    /// 设置进度
    /// </summary>
    /// <param name="progress"></param>
    /// <param name="desc"></param>
    public void SetProgress(float progress, string desc)
    {

        // Returns before initUI has run, so nothing is touched before the widgets exist.
        if (sprIcon == null)
            return;

        // An effect plays only when the value changes and the parent is active. Below 1 plays ADD,
        // and 1 or more plays EVER.
        if (lastProgress != progress && this.gameObject.transform.parent != null && this.gameObject.transform.parent.gameObject.activeSelf)
        {
            if (progress < 1)
                PlayEffect(EffectType.ADD);
            else
                PlayEffect(EffectType.EVER);
        }

        float from = lastProgress;
        float to = progress;

        // lastProgress is set before the tween starts, so a GetProgress call during the tween
        // already sees the target value.
        lastProgress = progress;

        if (from == to)
        {
            SetWidth(from);
        }
        else
        {
            // iTween calls SetWidth by name with each value between from and to. For example, 0.3
            // to 0.65 sweeps the fill over the tween.
            Hashtable args = new Hashtable();
            args = TweenUitl.GetValueArgs(from, to, 1.3f, 0.5f, "SetWidth");
            iTween.ValueTo(this.gameObject, args);
        }
    }

    /// <summary>
    /// iTween's tween callback. It sets the radial fill amount, not a width.
    /// </summary>
    private void SetWidth(float value)
    {
        this.SliceSpr.fillAmount = value;
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public void Refresh()
    {
        float p = GetProgress();
        // GetProgress returns -1 when neither the value nor the task has changed, and then nothing
        // is redrawn.
        if (p == -1)
            return;
        

        HellDataVO djingshi = HellManager.GetInstance().dataTelvarelShi;
        int jingshiID = djingshi.id;

        HellTelvarelShiVO voTelvarelShi;

        // A finished stage with no config for id + 1 means there is no next stage, so the whole
        // content is hidden.
        if (djingshi.state == HellState.FINISH)
        {
            voTelvarelShi = HellConfig.GetVOTelvarelShi(jingshiID + 1);
            if (voTelvarelShi == null)
            {
                SetActive(false);
                return;
            }
        }

        // Icon and description always come from the current stage id, even when the stage is
        // finished.
        voTelvarelShi = HellConfig.GetVOTelvarelShi(jingshiID);
        string iconName = voTelvarelShi.icon;

        targetDesc = voTelvarelShi.targetDesc;

        sprIcon.Url = UrlManager.ModuleAtlasPath("equippart", iconName);

        SetProgress(p, targetDesc);
    }

    /// <summary>
    /// 动效
    /// </summary>
    public void ShowEffect()
    {
        StartCoroutine("PlayShowEffect");
    }

    public void SetActive(bool isShow)
    {
        content.gameObject.SetActive(isShow);
    }

    /// <summary>
    /// Cancels any pending AutoNormal and any running sequence so two sequences never overlap.
    /// StopCoroutine with a string only works because the coroutine is also started by name.
    /// Coroutines cannot start on an inactive object, hence the check.
    /// </summary>
    private void PlayEffect(EffectType type)
    {
        CancelInvoke("AutoNormal");
        StopCoroutine("PlayAddEffect");

        if (this.gameObject.activeInHierarchy)
            StartCoroutine("PlayAddEffect", type);

        // ADD plays for 2.6 s, and 3 s after it starts AutoNormal resets every effect. EVER has no
        // such reset.
        if (type == EffectType.ADD)
            Invoke("AutoNormal", 3f);
    }

    private IEnumerator PlayAddEffect(object isAdd)
    {
        EffectType type = (EffectType)isAdd;
        if (EffectType.ADD == type)
        {

            // ADD: effect 1 runs for 1.3 s, then effect 3 replaces it for another 1.3 s.
            addEffect1.gameObject.SetActive(true);
            yield return new WaitForSeconds(1.3f);

            addEffect3.gameObject.SetActive(true);

            addEffect1.gameObject.SetActive(false);
            addEffect2.gameObject.SetActive(false);

            yield return new WaitForSeconds(1.3f);
            addEffect3.gameObject.SetActive(false);
        }
        else if (EffectType.EVER == type)
        {
            // EVER takes 4.9 s in total (1.3 + 1.0 + 1.3 + 1.3). The icon is hidden while effect 3
            // plays, and effect 2 stays on at the end until a NORMAL call.
            addEffect1.gameObject.SetActive(true);
            yield return new WaitForSeconds(1.3f);

            addEffect3.gameObject.SetActive(true);
            sprIcon.gameObject.SetActive(false);
            yield return new WaitForSeconds(1.0f);
            addEffect3.gameObject.SetActive(false);

            addEffect2.gameObject.SetActive(true);
            yield return new WaitForSeconds(1.3f);
            sprIcon.gameObject.SetActive(true);
            yield return new WaitForSeconds(1.3f);
            addEffect1.gameObject.SetActive(false);

        }
        else
        {
            addEffect3.gameObject.SetActive(false);
            addEffect1.gameObject.SetActive(false);
            addEffect2.gameObject.SetActive(false);
        }
        yield return new WaitForSeconds(0f);
    }

    private IEnumerator PlayShowEffect()
    {
        // This effect is temporary and is destroyed after about 2.1 s. The content appears 0.1 s
        // in, and the current main task, if one exists, is started.
        UIEffect mask = UICreate.createEffect(this.gameObject, UrlManager.ModelPath("GUI_ZJMguangdian", "effects/mainUI"), 435, -150, -200);
        yield return new WaitForSeconds(0.1f);

        SetActive(true);

        TaskVO taskVo = TaskManager.GetInstance().GetTaskVO(TaskType.MAIN);

        if (taskVo != null)
            TaskManager.GetInstance().DoTask(taskVo.id);

        yield return new WaitForSeconds(2f);

        GameObject.Destroy(mask.gameObject);
    }

    /// <summary>
    /// 自动恢复当前进度
    /// </summary>
    void AutoNormal()
    {
        CancelInvoke("AutoNormal");
        PlayEffect(EffectType.NORMAL);
    }

    private float GetProgress()
    {
        List<TaskVO> listTask = TaskManager.GetInstance().GetTaskList(TaskType.MAIN);
        // With no main task the progress is 0, which is not -1, so Refresh still runs.
        if (listTask.Count == 0)
            return 0;

        TaskVO currentTaskVO = listTask[0];

        string taskID = currentTaskVO.id;
        string preID = currentTaskVO.preID;

        object task_vo = TaskConfig.GetConfig(taskID);

        // The config stores a whole percent. For example, 65 gives 0.65, and 100 gives exactly 1.
        int progress = JsonUtil.getInt(task_vo, "hell_progress");
        float value = progress/100.0f;

        // At 100 % with the task already finished, the value drops to 0 so the fill restarts.
        if (1 == value && currentTaskVO.state == TaskState.FINISH)
            value = 0;


        // Only the task id is recorded here. lastProgress is updated later by SetProgress.
        if (value == lastProgress && lastTaskID == taskID)
            return -1;
        else
            lastTaskID = taskID;

        return value;
    }

    string lastTaskID;

    UISprite SliceSpr;

    public void OnClickHell(GameObject go)
    {
        // For server type 2 or 3 the click does nothing.
        if (ServerConfig.rvtype == 2 || ServerConfig.rvtype == 3)
        {
            return;
        }

        // The last argument selects the window's opening state: 0 when HellProxy recorded a
        // finished TELVAREL_SHI stage, 1 for a finished DA_LUO stage, null otherwise. TELVAREL_SHI
        // is checked first.
        if (HellManager.GetInstance().finishTelvarelShiID != 0)
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellWindow", 0, 0, null, 0));
        else if (HellManager.GetInstance().finishDaLuoID != 0)
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellWindow", 0, 0, null, 1));
        else
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellWindow", 0, 0, null, null));
    }
}
