/*=============================================================================
* 名称: HellPanel_Jingshi_Des
* 描述: 描述界面
*==============================================================================
*/

using UnityEngine;
using AssemblyCSharp;

public class HellTelvarelShiDescPanel : HellDescPanel
{

    /// <summary>
    /// Ten localized titles, indexed by vo.id - 1, so ids 1 to 10 map to entries 0 to 9.
    /// </summary>
    private string[] strname = { "반달낫", "청한검", "봉황선", "자련망치", "진마방패", "유뢰현극", "육마황도", "용소명칼", "운일청봉", "황룡천소" };

    int id;
    /// <summary>
    /// Seconds left on the auto-challenge countdown; SetData resets it to 6.
    /// </summary>
    int remainTime = 6;
    UIEffect eff;

    protected override void OnStart()
    {
        base.OnStart();
        transform.name = "HellTelvarelShiDescPanel";
    }

    protected override void initUI()
    {
        base.initUI();
        btnFight.setText(LanUtil.getValue("도전하기"));
        SetData(id);
    }

    public override void SetData(int id)
    {
        this.id = id;
        if (!isCreated)
            return;
        HellTelvarelShiVO vo = HellConfig.GetVOTelvarelShi(id);

        labTitle1.text = strname[vo.id - 1];

        labSkillName.text = JsonUtil.getString(SkillConfig.getPlayerConfig(), vo.skillMain + ".name");
        labDesc.text = vo.desc;
        labSkillDesc.text = JsonUtil.getString(SkillConfig.getPlayerConfig(), vo.skillMain + ".description");
        labGetDesc.text = vo.getWay;

        skillItem.SetSkillID(vo.skillMain);

        // When both dungeon ids are 0, the fight button is hidden.
        if (vo.fuben[0] == 0 && vo.fuben[1] == 0)
        {
            btnFight.gameObject.SetActive(false);
        }

        TaskVO tvo = TaskManager.GetInstance().GetTaskVO(vo.taskID);

        // Unlike the daluo panel, only the existence of the task VO is checked here, not its
        // state.
        bool show = tvo != null;

        string name = show ? "btn3" : "btn19";

        btnFight.setSpriteName(name, name, name, "MyUISettings");
        btnFight.setTextlabelColor(show ? new Color32(130, 70, 10, 255) : new Color32(130, 130, 130, 255));

        if (show)
        {
            remainTime = 6;
            // Cancelling first stops repeated SetData calls from stacking more than one repeating
            // timer.
            CancelInvoke("GoToFight");
            // The immediate call shows 5 at once; five more one-second ticks reach 0 and trigger
            // OnClick by themselves.
            GoToFight();

            if (eff == null)
                eff = UICreate.createEffect(btnFight.gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), 0, 0, 0, LoadFinishEffect);
            if (eff != null)
                eff.gameObject.SetActive(true);

            InvokeRepeating("GoToFight", 1, 1);
        }
        else
        {
            if (eff != null)
                eff.gameObject.SetActive(false);
            CancelInvoke("GoToFight");
            btnFight.setText(LanUtil.getValue("도전하기"));
        }
        
    }

    void GoToFight()
    {
        // The countdown pauses, with no decrement, while isGameCopyImproveOpen is true.
        if (GameCopyManager.getInstance().isGameCopyImproveOpen == false)
        {
            remainTime--;
            btnFight.setText(string.Format(LanUtil.getValue("도전하기({0})"), remainTime));

            if (remainTime <= 0)
            {
                CancelInvoke("GoToFight");
                OnClick(null);
                btnFight.setText(string.Format(LanUtil.getValue("도전하기")));
            }
        }
    }

    void LoadFinishEffect(GameObject go)
    {
        // Sets the render queue of the loaded guide effect to 3400.
        EffectUtil.SetRenderQueue(go.transform, 3400);
    }

    protected override void OnClick(GameObject go)
    {
        if (!isCreated)
            return;
        HellTelvarelShiVO vo = HellConfig.GetVOTelvarelShi(id);

        TaskVO tvo = TaskManager.GetInstance().GetTaskVO(vo.taskID);
        bool show = tvo != null;

        if (!show)
        {
            // With no task VO, a floating message is shown and no challenge is sent.
            FloatTextControl.addCenterMulti("해당하는 메인임무를 완료해주세요");
        }
        else
        {
            AppFacade.getInstance().SendNotification("sExchallengeFuben", vo.fuben);
            // The effect is hidden when checkShowUpAlret returns true for the second dungeon id.
            if (GameCopyManager.getInstance().checkShowUpAlret(vo.fuben[1]))
            {
                eff.gameObject.SetActive(false);
            }
        }
    }
}
