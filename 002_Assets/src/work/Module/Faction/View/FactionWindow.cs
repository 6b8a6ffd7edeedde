/*
 * Builds a tabbed faction window. Four panels are created under content and hidden, then one tab
 * sprite is made per entry of FACTION_MAIN_TAB_LANG_ID and named by its index, so onClickTab can
 * parse the name back into an index shared by lsBtns, lsBtnlabel and lsPanels. onClickTab hides
 * the current panel, shows the chosen one and restyles every tab. For players outside a faction,
 * tabs 0 and 1 are hidden and tabs 2 and 3 move into the first two slots, and Updatashowdata
 * re-applies this layout when membership changes. OnStart sets FactionManager.iswindowcreate and
 * registers a FactionMediator, and destroy removes the mediator and clears the flag.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class FactionWindow : Window
{
    /// <summary>
    /// Tab sprites in creation order; entry i belongs to lsPanels[i], and its name is i as a
    /// string.
    /// </summary>
    private List<UISprite> lsBtns = new List<UISprite>();
    /// <summary>
    /// Keyed by the tab sprite's name, which is its index string, so onClickTab can recolor the
    /// label of each tab.
    /// </summary>
    Dictionary<string, UILabel> lsBtnlabel = new Dictionary<string, UILabel>();
    /// <summary>
    /// Order is fixed by initUI: 0 function page, 1 member list, 2 faction list, 3 battle. The
    /// casts in Updatashowdata and the Set/update methods depend on this order.
    /// </summary>
    private List<BasePanel> lsPanels = new List<BasePanel>();
    UISprite curSelectBtns;
    BasePanel curPanel;
    /// <summary>
    /// Static and set from getParentDepth in OnStart, so it holds the depth of the most recently
    /// started window.
    /// </summary>
    public static int mydepth;
    protected override void OnStart()
    {
        FactionManager.GetInstance().iswindowcreate = true;
        base.OnStart();

        this.z = -500;
        this.setSize(880, 570);
        AppFacade.getInstance().RegisterMediator(new FactionMediator(this));
        mydepth = getParentDepth();
        initUI();
    }
    private void loadAtlas(LoadParam param)
    {
    }


    void initUI()
    {
        // Panels are added in the same order the tabs are built, so a tab index can select its
        // panel directly.
        lsPanels.Add(UICreate.create<FactionfunPanel>(content, 0, 0, 0));
        lsPanels.Add(UICreate.create<FactionmemberlistPanel>(content, 0, 0, 0));
        lsPanels.Add(UICreate.create<FactionListPanel>(content, 0, 0, 0));
        lsPanels.Add(UICreate.create<FactionBattlePanel>(content, 0, 0, 0));
        for (int i = 0; i < lsPanels.Count; i++)
        {
            lsPanels[i].gameObject.SetActive(false);
        }

        //按钮
        GameObject go1 = UICreate.createGameObject(content, 0, -1, 0);
        go1.transform.name = "TabContainer";
        for (int i = 0; i < FactionConst.FACTION_MAIN_TAB_LANG_ID.Length; i++)
        {
            // Tab x = 90 + 132 * i, giving 90, 222, 354 and 486 for tabs 0 to 3.
            UISprite sprite = UICreate.createUISprite(go1, "window_bgBtn", 90 + 132 * i, 23, onClickTab);
            sprite.SetDimensions(130, 57);
            // onClickTab runs int.Parse on this name, so it must stay a plain index.
            sprite.name = i.ToString();

            //创建label
            UILabel lable = UICreate.createLabel(sprite.gameObject, "", -48, 0, 100, 30, 20);
            lable.text = LanUtil.getValue(FactionConst.FACTION_MAIN_TAB_LANG_ID[i]);
            lable.effectStyle = UILabel.Effect.None;
            lable.fontSize = 24;
            sprite.name = i.ToString();
            var line = UICreate.createUISprite(sprite.gameObject, "window_bgBtn_line", 67, 0, null);
            line.SetDimensions(4, 54);

            // A red point is added only when this tab's FACTION_MAIN_TAB_RED_POINT entry is
            // non-empty.
            if (!string.IsNullOrEmpty(FactionConst.FACTION_MAIN_TAB_RED_POINT[i]))
            {
                var red = UICreate.createRedPoint(sprite.gameObject, FactionConst.FACTION_MAIN_TAB_RED_POINT[i], 58, 18);
                red.depth = 3;
            }

            lsBtns.Add(sprite);
            lsBtnlabel[sprite.name] = lable;

            // Outside a faction, tabs 0 and 1 are hidden. Tab 2 moves to x 90 and tab 3 to x 222,
            // the slots of the hidden tabs. An openIndex of 0 is redirected to 2 because tab 0 is
            // hidden. lsBtns[i] here is the sprite just added.
            if (!FactionManager.GetInstance().Isinfaction())
            {
                if (i != 2 && i != 3)//2是查看帮会，3是战报，只有2和3是任何人都可见的
                {
                    lsBtns[i].gameObject.SetActive(false);
                }
                else
                {
                    if (i == 2)
                    {
                        lsBtns[2].transform.localPosition = new Vector3(90, 23, 0);
                        if (openIndex == 0)
                            openIndex = 2;
                    }
                    else
                    {
                        lsBtns[3].transform.localPosition = new Vector3(222, 23, 0);
                    }
                }
            }
        }

        // Opens the tab chosen by openIndex, which must be a valid index into lsBtns.
        onClickTab(lsBtns[openIndex].gameObject);

    }

    /// <summary>
    /// Defaults to 0. SetOpenData can replace it, and initUI turns 0 into 2 for non-members.
    /// </summary>
    private int openIndex = 0;

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        if (data != null)
        {
            // The data's string form must be an integer, or int.Parse throws.
            openIndex = int.Parse(data.ToString());
        }

    }

    public void openWitchView(int index)
    {
        // Guards only against an empty list or a null entry; index must still lie within lsBtns.
        if (lsBtns.Count == 0 || lsBtns[index] == null)
            return;
        onClickTab(lsBtns[index].gameObject);
    }

    void onClickTab(GameObject go)
    {
        if (curPanel != null)
            curPanel.gameObject.SetActive(false);

        int currentindex = int.Parse(go.name);
        curPanel = lsPanels[currentindex];
        curSelectBtns = lsBtns[currentindex];
        curPanel.gameObject.SetActive(true);

        // 切换帮会信息时请求帮会信息
        if (1 == currentindex)
        {
            AppFacade.getInstance().SendNotification("sMyFactionInfo", null);
        }

        for (int i = 0; i < lsBtns.Count; i++)
        {
            // The selected tab gets a brown label (130, 70, 10)/255 and sprite "tab1_2" from
            // MyUISettings.atlas. Every other tab gets a gray label (70, 80, 90)/255 and
            // "window_bgBtn" from atlas4.
            lsBtnlabel[lsBtns[i].name].color = lsBtns[i].name == go.name ? new Color(130.0f / 255, 70 / 255.0f, 10 / 255.0f) : new Color(70 / 255.0f, 80 / 255.0f, 90 / 255.0f);
            lsBtns[i].spriteName = lsBtns[i].name == go.name ? "tab1_2" : "window_bgBtn";
            lsBtns[i].atlas = lsBtns[i].name == go.name ? MyUISettings.atlas : MyUISettings.atlas4;
        }
    }
    public void Updatashowdata()
    {
        // Tabs 0 and 1 are shown only for faction members.
        lsBtns[0].gameObject.SetActive(FactionManager.GetInstance().Isinfaction());
        lsBtns[1].gameObject.SetActive(FactionManager.GetInstance().Isinfaction());
        if (FactionManager.GetInstance().Isinfaction())
        {
            // Members get tabs 2 and 3 at x 350 and 480. Non-members get them at 90 and 222, and
            // tab 2 is selected because the tab they were on may now be hidden.
            lsBtns[2].transform.localPosition = new Vector3(350, 23, 0);
            lsBtns[3].transform.localPosition = new Vector3(480, 23, 0);
        }
        else
        {
            lsBtns[2].transform.localPosition = new Vector3(90, 23, 0); 
            lsBtns[3].transform.localPosition = new Vector3(222, 23, 0);
            onClickTab(lsBtns[2].gameObject); 
        }
        (lsPanels[2] as FactionListPanel).Updatashowdata();
        (lsPanels[0] as FactionfunPanel).SetReceiveBtn(FactionManager.GetInstance()._FactionMemberEx.wages);
    }
    public void SetFactionlistData()
    {
        (lsPanels[2] as FactionListPanel).SetlistData();
    }
    public void SetFactionmemberlistPanelData()
    {
        (lsPanels[1] as FactionmemberlistPanel).Updatashowdata();
    }
    public void updateFactionBattle()
    {
        (lsPanels[3] as FactionBattlePanel).updateFactionBattle();
    }


    public override void destroy()
    {
        // Releases the faction uiatlas resource and removes the mediator by its name before
        // base.destroy.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("faction", "uiatlas"));
        AppFacade.getInstance().RemoveMediator("FactionMediator");
        FactionManager.GetInstance().iswindowcreate = false;
        base.destroy();
    }
}
