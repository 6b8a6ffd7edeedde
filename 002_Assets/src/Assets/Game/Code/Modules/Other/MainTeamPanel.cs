/*
 * Builds and refreshes a small team summary panel from TeamManager state. It shows one of three
 * views: a personal-matching view with an animated icon, an empty prompt that opens the team
 * window when clicked, or the team view. The team view is either a matching summary or one row per
 * member with slot icons and an exp bonus image. OnStart calls OnInitUI once to create the buttons
 * and images and draw the current state. Updateshow later destroys the drawn children of
 * TeamlistGo and redraws them with the same branching. Every click goes to OnCreateTeam, which
 * picks a notification by the clicked object's name, while domatchingShow animates the matching
 * icon using the shared index and matching fields.
 */
using System.Collections.Generic;
using msg;
using AssemblyCSharp;
using PureMVC.Patterns;
using UnityEngine;

public class MainTeamPanel : BasePanel
{
    private bool isCreated = false;

    private ScrollContainer cellContainer;
    private TaskPanelMediator mediator;

    /// <summary>
    /// Set in OnInitUI to the panel being built, so each new panel replaces the previous one here.
    /// </summary>
    public static MainTeamPanel _instance;

    /// <summary>
    /// Its GameObject name, set in OnInitUI, is what OnCreateTeam checks, so the name and that
    /// check must stay in step.
    /// </summary>
    private Button CancelMatchingbtn;
    private GameObject TeamlistGo;
    private Button Qbtn;
    private GameObject TeamnumlistGo;
    /// <summary>
    /// Holds one slot image per TeamManager.maxcount. All slots are reset to icon_zudui2, then the
    /// first slot for each member is set to icon_zudui1.
    /// </summary>
    private List<UIAtlasImage> TeamUIAtlasImage;
    private UIAtlasImage addExpnum;
    private UIAtlasImage addExpdi;
    //正在组队匹配中的动画
    private UIAtlasImage matching;
    /// <summary>
    /// Animation frame counter, cycled 0 to 3 by domatchingShow.
    /// </summary>
    private int index;
    protected override void OnStart()
    {

        transform.name = "MainTeamPanel";
        matching = null;
        OnInitUI();
    }
    private void OnInitUI()
    {
        _instance = this;
        // Clears any repeating call left from an earlier start before the matching branch may call
        // InvokeRepeating, so the timers do not stack.
        CancelInvoke("domatchingShow");
        // Both buttons share OnCreateTeam and are told apart only by the name set on the next
        // line.
        CancelMatchingbtn = UICreate.createButton(gameObject, LanUtil.getValue(281025), 0, -140, 154, 56, 28);
        CancelMatchingbtn.name = "CancelMatchingbtn";
        CancelMatchingbtn.setDepth(2);
        CancelMatchingbtn.onClick = OnCreateTeam;
        CancelMatchingbtn.setSize(160, 60);
        CancelMatchingbtn.gameObject.SetActive(false);
        Qbtn = UICreate.createButton(gameObject, LanUtil.getValue(281026), 0, -155, 154, 56, 28);
        Qbtn.name = "Qbtn";
        Qbtn.setDepth(2);
        Qbtn.onClick = OnCreateTeam;
        Qbtn.setSize(160, 35);
        Qbtn.styleName = "ButtonOrange";
        Qbtn.gameObject.SetActive(false);
        TeamlistGo = UICreate.createGameObject(gameObject, 0f, 0f, 0f);
        TeamnumlistGo = UICreate.createGameObject(gameObject, -110f, -120f, 0f);
        TeamUIAtlasImage = new List<UIAtlasImage>();
        // Slots are placed 20 units apart inside TeamnumlistGo; with maxcount 5 their x values are
        // 0, 20, 40, 60 and 80.
        for (int MemVoindex = 0; MemVoindex < TeamManager.maxcount; MemVoindex++)
        {
            UIAtlasImage teamnum = UICreate.createUIAtlasImage(TeamnumlistGo, UrlManager.ModuleAtlasPath("Team", "icon_zudui1"), 20 * MemVoindex, 0, 18, 31);
            teamnum.setDepth(3);
            TeamUIAtlasImage.Add(teamnum);
        }
        addExpdi = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("Team", "zuidui_txt1"), 18, -120, 146, 29);
        addExpnum = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("Team", "zuidui_txt2"), 49, -120, 33, 27);
        // The image is chosen from GetaddexpbyMemVo() + 1; a return of 2 gives "zuidui_txt3".
        addExpnum.Url = UrlManager.ModuleAtlasPath("Team", "zuidui_txt" + (TeamManager.GetInstance().GetaddexpbyMemVo() + 1));
        if (TeamManager.GetInstance().PisMatching)
        {
            // This background gets no click handler, so while personally matching it does not open
            // the team window.
            UISprite bg = UICreate.createUISprite(TeamlistGo, "board9", 0f, -20f, null, null);
            bg.SetDimensions(260, 80);
            UILabel tishi = UICreate.createLabel(bg.gameObject, "", -80, -10, 200, 30, 22);
            tishi.pivot = UIWidget.Pivot.Left;
            tishi.text = LanUtil.getValue(281027);
            UILabel customName = UICreate.createLabel(bg.gameObject, "", -80, 10, 200, 30, 22);
            customName.pivot = UIWidget.Pivot.Left;
            customName.text = TeamManager.GetInstance().GetTeamtragetname();
            matching = UICreate.createUIAtlasImage(bg.gameObject, UrlManager.ModuleAtlasPath("Team", "icon_zudui4_1"), 90, 0, 35, 21);
            matching.setDepth(3);
            index = 0;
            // Starts after 0.1 s and repeats every 0.3 s; the first tick shows frame 1, since
            // domatchingShow increments index before using it.
            InvokeRepeating("domatchingShow", 0.1f, 0.3f);
            CancelMatchingbtn.gameObject.SetActive(true);
            TeamnumlistGo.gameObject.SetActive(false);
            addExpdi.gameObject.SetActive(false);
            addExpnum.gameObject.SetActive(false);
        }
        else
        {
            List<TeamMemVo> MemVolist = TeamManager.GetInstance().MyTeamMes.mems;
            if (MemVolist.Count == 0)
            {
                // The background's name matches neither button, so a click falls to OnCreateTeam's
                // last branch and opens the create-team window.
                UISprite bg = UICreate.createUISprite(TeamlistGo, "board9", -3, -60f, OnCreateTeam, null);
                bg.SetDimensions(260, 170);

                UICreate.createLabel(bg.gameObject, LanUtil.getValue(281028), -70, 0, 200, 30, 22);
                Qbtn.gameObject.SetActive(false);
                TeamnumlistGo.gameObject.SetActive(false);
                addExpdi.gameObject.SetActive(false);
                addExpnum.gameObject.SetActive(false);
            }
            else
            {
                if (TeamManager.GetInstance().MyTeamMes.isMatching)
                {
                    UISprite bg = UICreate.createUISprite(TeamlistGo, "board9", 0f, -20f, OnCreateTeam, null);
                    bg.SetDimensions(260, 80);
                    UILabel tishi = UICreate.createLabel(bg.gameObject, "", -80, -10, 200, 30, 22);
                    tishi.pivot = UIWidget.Pivot.Left;
                    // Shows members over capacity, e.g. 2 members with maxcount 5 read "2/5" after
                    // the localized prefix.
                    tishi.text = LanUtil.getValue(281029) + MemVolist.Count + "/" + TeamManager.maxcount + "";
                    UILabel customName = UICreate.createLabel(bg.gameObject, "", -80, 10, 200, 30, 22);
                    customName.pivot = UIWidget.Pivot.Left;
                    customName.text = TeamManager.GetInstance().GetTeamtragetname();
                }
                else
                {
                    foreach (UIAtlasImage atlasimg in TeamUIAtlasImage)
                    {
                        atlasimg.Url = UrlManager.ModuleAtlasPath("Team", "icon_zudui2");
                    }
                    int no = 0;
                    foreach (var item in MemVolist)
                    {
                        // Rows stack downward 30 units apart: member 0 at y 10, member 1 at y -20,
                        // member 2 at y -50.
                        UISprite bg = UICreate.createUISprite(TeamlistGo, "board9", 0f, 10f - 30f * no, OnCreateTeam, null);
                        bg.SetDimensions(260, 30);

                        string stastetxt = TeamManager.GetInstance().GetstatetxtbyMemVo(item);
                        UILabel name = UICreate.createLabel(bg.gameObject, "", -110, 0, 200, 30, 20);
                        name.pivot = UIWidget.Pivot.Left;
                        name.text = ChangeoccManager.GetInstance().GetLevellabbylvocc(item.lv, item.career) + " " + item.name;
                        UILabel statetxt = UICreate.createLabel(bg.gameObject, "", 90, 0, 200, 30, 18);
                        statetxt.pivot = UIWidget.Pivot.Left;
                        statetxt.text = stastetxt;
                        // Indexes the slot by member position, so the member count must not exceed
                        // TeamManager.maxcount or this throws ArgumentOutOfRangeException.
                        TeamUIAtlasImage[no].Url = UrlManager.ModuleAtlasPath("Team", "icon_zudui1");
                        no++;
                    }
                    addExpnum.Url = UrlManager.ModuleAtlasPath("Team", "zuidui_txt" + (TeamManager.GetInstance().GetaddexpbyMemVo() + 1));
                }
                addExpnum.Url = UrlManager.ModuleAtlasPath("Team", "zuidui_txt" + (TeamManager.GetInstance().GetaddexpbyMemVo() + 1));
                // Cancel is shown only to the leader while the team is matching; the exit button,
                // slot icons and exp images show only while it is not matching.
                CancelMatchingbtn.gameObject.SetActive(TeamManager.GetInstance().MyTeamMes.isMatching && TeamManager.GetInstance().Myisleader());
                Qbtn.gameObject.SetActive(!TeamManager.GetInstance().MyTeamMes.isMatching);
                TeamnumlistGo.gameObject.SetActive(!TeamManager.GetInstance().MyTeamMes.isMatching);
                addExpdi.gameObject.SetActive(!TeamManager.GetInstance().MyTeamMes.isMatching);
                addExpnum.gameObject.SetActive(!TeamManager.GetInstance().MyTeamMes.isMatching);
            }
        }
    }

    private void OnCreateTeam(GameObject go)
    {
        // Dispatches by the clicked GameObject's name; row backgrounds and the empty prompt reach
        // the last branch.
        if (go.name == "CancelMatchingbtn")
        {
            // Personal matching (PisMatching) is cancelled with the member notification; otherwise
            // the team's matching is cancelled.
            if (TeamManager.GetInstance().PisMatching)
            {
                AppFacade.getInstance().SendNotification("SmemberDeleteMatching");
            }
            else
            {
                AppFacade.getInstance().SendNotification("SteamDeleteMatching");
            }
        }
        else if (go.name == "Qbtn")
        {
            AppFacade.getInstance().SendNotification("sExitTeam");//自己退出队伍
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TeamWindow", 0, 0, null, "CreatTeamPanel"));//创建队伍
        }

    }
    //匹配动画
    private void domatchingShow()
    {
        // index is incremented before use, so frames run icon_zudui4_1, _2, _3; the reset to 0 at
        // 3 makes the next tick show frame 1 again.
        index++;
        if (matching == null)
        {
            // Updateshow sets matching to null when it redraws without matching, and this tick
            // then ends the repeating call.
            CancelInvoke("domatchingShow");
        }
        else
        {
            matching.Url = UrlManager.ModuleAtlasPath("Team", "icon_zudui4_" + index);             
            if (index == 3)
            {
                index = 0;               
            }
        }
    }


    void OnChange(GameObject go)
    {
    }

    public override void dispose()
    {
        base.dispose();
    }

    public void OnDestroy()
    {
        dispose();
    }
    /// <summary>
    /// Hides every optional element and stops the animation first, so each branch below only turns
    /// on what it needs. It then clears and redraws the list area.
    /// </summary>
    public void Updateshow()
    {
        CancelInvoke("domatchingShow");
        Qbtn.gameObject.SetActive(false);
        TeamnumlistGo.gameObject.SetActive(false);
        addExpdi.gameObject.SetActive(false);
        addExpnum.gameObject.SetActive(false);
        CancelMatchingbtn.gameObject.SetActive(false);
        addExpnum.Url = UrlManager.ModuleAtlasPath("Team", "zuidui_txt" + (TeamManager.GetInstance().GetaddexpbyMemVo() + 1));
        matching = null;
        // Unity's Destroy takes effect at the end of the frame, so childCount does not shrink
        // during this loop and every old child is reached. The new children below sit beside the
        // old ones until then.
        for (int i = 0; i < TeamlistGo.transform.childCount; i++)
        {
            Destroy(TeamlistGo.transform.GetChild(i).gameObject);
        }
        if (TeamManager.GetInstance().PisMatching)
        {
            UISprite bg = UICreate.createUISprite(TeamlistGo, "board9", 0f, -20f, null, null);
            bg.SetDimensions(260, 80);
            UILabel tishi = UICreate.createLabel(bg.gameObject, "", -80, -10, 200, 30, 22);
            tishi.pivot = UIWidget.Pivot.Left;
            tishi.text = LanUtil.getValue(281031);
            UILabel customName = UICreate.createLabel(bg.gameObject, "", -80, 10, 200, 30, 22);             
            customName.pivot = UIWidget.Pivot.Left;
            customName.text = TeamManager.GetInstance().GetTeamtragetname();
            matching = UICreate.createUIAtlasImage(bg.gameObject, UrlManager.ModuleAtlasPath("Team", "icon_zudui4_1"), 90, 0, 35, 21);
            matching.setDepth(3);
            index = 0;
            InvokeRepeating("domatchingShow", 0.1f, 0.3f);
            CancelMatchingbtn.gameObject.SetActive(true);
        }
        else
        {
            List<TeamMemVo> MemVolist = TeamManager.GetInstance().MyTeamMes.mems;
            // Unlike the same case in OnInitUI, Qbtn, the slot icons and the exp images stay
            // hidden here from the reset at the top.
            if (MemVolist.Count == 0)
            {
                UISprite bg = UICreate.createUISprite(TeamlistGo, "board9", 0f, -50f, OnCreateTeam, null);
                bg.SetDimensions(260, 150);
                UICreate.createLabel(bg.gameObject, LanUtil.getValue(281032), -70, 0, 200, 30, 22);
            }
            else
            {
                if (TeamManager.GetInstance().MyTeamMes.isMatching)
                {
                    UISprite bg = UICreate.createUISprite(TeamlistGo, "board9", 0f, -20f, OnCreateTeam, null);
                    bg.SetDimensions(260, 80);
                    UILabel customName = UICreate.createLabel(bg.gameObject, "", -80, 10, 200, 30, 22);
                    customName.pivot = UIWidget.Pivot.Left;
                    customName.text = TeamManager.GetInstance().GetTeamtragetname();
                    UILabel tishi = UICreate.createLabel(bg.gameObject, "", -80, -10, 200, 30, 22);
                    tishi.pivot = UIWidget.Pivot.Left;
                    // Same count text as in OnInitUI, e.g. "3/5", after a different localized
                    // prefix.
                    tishi.text = LanUtil.getValue(281033) + MemVolist.Count + "/" + TeamManager.maxcount + "";
                }
                else
                {
                    foreach (UIAtlasImage atlasimg in TeamUIAtlasImage)
                    {
                        atlasimg.Url = UrlManager.ModuleAtlasPath("Team", "icon_zudui2");
                    }
                    int no = 0;
                    foreach (var item in MemVolist)
                    {
                        UISprite bg = UICreate.createUISprite(TeamlistGo, "board9", 0f, 10f - 30 * no, OnCreateTeam, null);
                        bg.SetDimensions(260, 30);
                        string stastetxt = TeamManager.GetInstance().GetstatetxtbyMemVo(item);
                        UILabel name = UICreate.createLabel(bg.gameObject, "", -110, 0, 200, 18, 20);
                        name.pivot = UIWidget.Pivot.Left;
                        name.text = ChangeoccManager.GetInstance().GetLevellabbylvocc(item.lv, item.career) + " " + item.name;
                        UILabel statetxt = UICreate.createLabel(bg.gameObject, "", 90, 0, 200, 30, 18);
                        statetxt.pivot = UIWidget.Pivot.Left;
                        statetxt.text = stastetxt;
                        TeamUIAtlasImage[no].Url = UrlManager.ModuleAtlasPath("Team", "icon_zudui1");
                        no++;
                    }
                }
                // These visibility rules match OnInitUI, applied after the member or matching view
                // is drawn.
                CancelMatchingbtn.gameObject.SetActive(TeamManager.GetInstance().MyTeamMes.isMatching && TeamManager.GetInstance().Myisleader());
                Qbtn.gameObject.SetActive(!TeamManager.GetInstance().MyTeamMes.isMatching);
                TeamnumlistGo.gameObject.SetActive(!TeamManager.GetInstance().MyTeamMes.isMatching);
                addExpdi.gameObject.SetActive(!TeamManager.GetInstance().MyTeamMes.isMatching);
                addExpnum.gameObject.SetActive(!TeamManager.GetInstance().MyTeamMes.isMatching);
            }
        }
    }
}
