/*
 * Hosts a 1000x520 window with three tabs, each tied to a panel created under content. A
 * ChangeLifeMediator is registered on start and removed again in destroy. The value passed to
 * SetOpenData picks the tab opened first, while GetnewOcc and the ChangeOccInfo state decide how
 * many tabs are shown. OnClickTab switches panels and highlighting, and SetrotationPlayer builds a
 * rotating character preview that the second and third tabs destroy. The other public methods
 * forward updates to the panels and set the red point state on close.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class ChangeLifeWindow:Window
{
    private ChangeOneoccPanel ChangeOneocc;
    private StarPalacePanel StarPalacePanel;
    ChangeoccSkillAttrPanel changeoccSkillAttrPanel;
   CustomInlayButton btnChangeOneocc;
   CustomInlayButton btnChangeStarPalace;
   CustomInlayButton btnChangeSkil;
   FactionmemberlistPanel FactionmemberlistPanel;
   /// <summary>
   /// Set in OnStart and cleared in destroy, so it refers to the most recently started window until
   /// that window is destroyed.
   /// </summary>
   public static ChangeLifeWindow instance = null;
    RotationPlayer rotationPlayer;
    List<CustomInlayButton> tablist;
    protected override void OnStart()
    {
        AssemblyCSharp.NewBieUtil.GuideOver();
        setSize(1000,520);
        instance = this;
        initUI();
       
    }
    /// <summary>
    /// Position in tablist of the tab opened first. It stays 0 unless SetOpenData assigns it before
    /// initUI runs, and it must be between 0 and 2.
    /// </summary>
    int index = 0;
    void initUI()
    {
        AppFacade.getInstance().RegisterMediator(new ChangeLifeMediator(this));
        tablist = new List<CustomInlayButton>();
        GameObject oneoccObject = UICreate.createGameObject(content, 0f, 0f, 0f);
        ChangeOneocc = oneoccObject.AddComponent<ChangeOneoccPanel>();
        ChangeOneocc.name = "ChangeOneoccPanel";
        GameObject starPalaceObject = UICreate.createGameObject(content, 0f, 0f, 0f);
        StarPalacePanel = starPalaceObject.AddComponent<StarPalacePanel>();
        StarPalacePanel.name = "StarPalacePanel";

        GameObject skillAttrObject = UICreate.createGameObject(content, 0f, 0f, 0f);
        changeoccSkillAttrPanel = skillAttrObject.AddComponent<ChangeoccSkillAttrPanel>();
        changeoccSkillAttrPanel.name = "ChangeoccSkillAttrPanel";
        GameObject tabcotent = UICreate.createGameObject(content, 0f, 0f, 0f);
        tabcotent.transform.name = "TabContainer";
        btnChangeOneocc = UICreate.createCustomInlayButton(tabcotent, "btnChangeOneocc", "window_bgBtn", "tab1_2","", 90, 22, OnClickTab, "MyUISettings");
        btnChangeOneocc.setText(LanUtil.getValue(LanUtil.getValue(310196)), false);
        btnChangeOneocc.setSize(128, 55);
        btnChangeOneocc.setChargeFont(24);
        UISprite tab1_line = UICreate.createUISprite(btnChangeOneocc.gameObject, "window_bgBtn_line", 65f, 0f);
        tab1_line.SetDimensions(4, 55);
        tab1_line.depth = 1;
        // The same local is reused for the red points of the other two tabs; each red point keeps
        // its own identifier string.
        RedPoint TbtnChangeOneocc = UICreate.createRedPoint(btnChangeOneocc.gameObject, "TbtnChangeOneocc", 58, 18);
        TbtnChangeOneocc.depth = 3;
        btnChangeSkil = UICreate.createCustomInlayButton(tabcotent, "btnChangeSkil", "window_bgBtn", "tab1_2", "", 221, 22, OnClickTab, "MyUISettings");
        btnChangeSkil.setText(LanUtil.getValue(261117), false);
        btnChangeSkil.setSize(128, 55);
        btnChangeSkil.setChargeFont(24);
        UISprite tab2_line = UICreate.createUISprite(btnChangeSkil.gameObject, "window_bgBtn_line", 63f, 0f);
        tab2_line.SetDimensions(4, 55);
        tab2_line.depth = 1;
      
        TbtnChangeOneocc = UICreate.createRedPoint(btnChangeSkil.gameObject, "TbtnbtnChangeSkil", 58, 18);
        TbtnChangeOneocc.depth = 3;

        btnChangeStarPalace = UICreate.createCustomInlayButton(tabcotent, "btnChangeStarPalace", "window_bgBtn", "tab1_2", "", 352, 22, OnClickTab, "MyUISettings");
        btnChangeStarPalace.setText(LanUtil.getValue(LanUtil.getValue(310197)), false);
        btnChangeStarPalace.setSize(128, 55);
        btnChangeStarPalace.setChargeFont(24);
        UISprite tab3_line = UICreate.createUISprite(btnChangeStarPalace.gameObject, "window_bgBtn_line", 63f, 0f);
        tab3_line.SetDimensions(4, 55);
        tab3_line.depth = 1;
       TbtnChangeOneocc = UICreate.createRedPoint(btnChangeStarPalace.gameObject, "TbtnChangeStarPalace", 58, 18);
       TbtnChangeOneocc.depth = 3;

        // This order fixes the tab positions: 0 is btnChangeOneocc, 1 is btnChangeSkil and 2 is
        // btnChangeStarPalace. The index and tabNum logic rely on it.
        tablist.Add(btnChangeOneocc);
        tablist.Add(btnChangeSkil);
        tablist.Add(btnChangeStarPalace);

		for (int i = 0; i < tablist.Count; i++)
		{
			tablist[i].gameObject.SetActive(false);
			tablist[i].setChargeFont(24);
			tablist[i].needBold = false;
			tablist[i].plabelEffect = UILabel.Effect.None;
		}
		ChangeOneocc.gameObject.SetActive(false);
		StarPalacePanel.gameObject.SetActive(false);
		// Without ChangeOccInfo, every tab stays hidden and no tab is clicked.
		if (ChangeoccManager.GetInstance().ChangeOccInfo == null)
			return;
		int tabNum = 0;
		int newOcc = ChangeoccManager.GetInstance().GetnewOcc();
		if (newOcc >= 1)
			tabNum++;
		// && binds tighter than ||, so the third tab unlocks at newOcc 19 with a non-zero state,
		// or at any newOcc from 20 up. Example: newOcc 0 shows one tab, newOcc 5 shows two, and
		// newOcc 19 with state 1 shows three.
		if (newOcc == 19 && ChangeoccManager.GetInstance().ChangeOccInfo.state != 0 || newOcc >= 20)
			tabNum++;
		for (int i = 0; i <= tabNum; i++)
   	 {
       		 tablist[i].gameObject.SetActive(true);
   	 }
		if (tabNum == 2) {
			tablist [2].gameObject.SetActive (true);
		}
        // Opens the starting tab through the same handler a click uses, so highlighting and panel
        // visibility are set in one place.
        tablist[index].initState = "click";
        OnClickTab(tablist[index].gameObject);
    }

    private void OnClickTab(GameObject go)
    {
        // Tabs are matched by GameObject name, so the names given to createCustomInlayButton must
        // equal the strings tested below.
        String name = go.transform.name;
        for (int i = 0; i < tablist.Count; i++)
        {
			tablist[i].setTextlabelColor(name == tablist[i].name ? new Color(130f/255f,70f/255f,10f/255f,255f) : new Color(60f/255f,100f/255f,110f/255f,255f/255f));
            tablist[i].Selected = (name == tablist[i].name);
        }
		ChangeOneocc.gameObject.SetActive(name == "btnChangeOneocc");
		StarPalacePanel.gameObject.SetActive(name == "btnChangeStarPalace");
		changeoccSkillAttrPanel.gameObject.SetActive (name == "btnChangeSkil");
		// Only the first tab refreshes its panel on each click; the other two tabs tear down the
		// character preview instead.
		if (name == "btnChangeOneocc")
			ChangeOneocc.Updatashowdata();
		else if (name == "btnChangeStarPalace")
			{
					if (rotationPlayer != null)
					{
						rotationPlayer.destroy();
						rotationPlayer = null;
					}
			}
        
        if (name == "btnChangeSkil")
        {
            if (rotationPlayer != null)
            {
                rotationPlayer.destroy();
                rotationPlayer = null;
            }
        }
    }

    /// <summary>
    /// Destroys any existing preview first, then builds a copy of the player's appearance with the
    /// weapon and clothing slots replaced by a1 and a2. A value that is not an EquipVO puts null in
    /// that slot.
    /// </summary>
    public void SetrotationPlayer(ToolVO  a1,ToolVO a2)
    {
        if (rotationPlayer != null)
        {
            rotationPlayer.destroy();
            rotationPlayer = null;
        }
        //人物
        UsData _modelData = new UsData();
        _modelData.occCareer = PlayerData.getInstance().data.occCareer;
        _modelData.cid =PlayerData.getInstance().data.cid;
        _modelData.srcCid = PlayerData.getInstance().data.srcCid;
        _modelData.category = PlayerData.getInstance().data.category;
        _modelData.nickname = "";
        _modelData.hp = 1;
        _modelData.kind = AnKind.USER;
        _modelData.fashionList = PlayerData.getInstance().data.fashionList;
        // A new dictionary is built so the overrides below leave the player's own equipment list
        // unchanged.
        _modelData.equipList = new Dictionary<int, EquipVO>(PlayerData.getInstance().data.equipList);
        _modelData.equipList[ToolUtil.PART_WEAPON_1] = a1 as EquipVO;
        _modelData.equipList[ToolUtil.PART_CLOTH] = a2 as EquipVO;
        _modelData.wingId = PlayerData.getInstance().data.wingId;
        _modelData.wingLvl = PlayerData.getInstance().data.wingLvl;
        _modelData.talismanId = PlayerData.getInstance().data.talismanId;
        _modelData.talismanGrade = PlayerData.getInstance().data.talismanGrade;

        _modelData.IsUI = true;
        _modelData.dir = 0;
        _modelData.GangGas = PlayerData.getInstance().data.GangGas;
        rotationPlayer = new RotationPlayer(this.gameObject, "", _modelData, null, null);
        rotationPlayer.setLocation(188, -490, -200);
    }


  /// <summary>
  /// This and the following forwarding methods skip the call when the panel field is null.
  /// </summary>
  public void ChangeCell(object  data)
    {
        if (ChangeOneocc != null)
        {
            ChangeOneocc.ToInitdata(data);
        }
    }

    public void Changeeff()
    {
        if (ChangeOneocc != null)
        {
            ChangeOneocc.showEff();
        }
    }

    public void updataStarPalacePanel()
    {
        if (StarPalacePanel != null)
        {
            StarPalacePanel.Initdata();
        }
    }
    public void ShowResult()
    {

    }

    void OnClickHandler(GameObject go)
    {
    }


    public override void destroy()
    {
        // The red point is recomputed before teardown so it reflects the state at close.
        checkred();
        instance = null;
        base.destroy();
        AppFacade.getInstance().RemoveMediator("ChangeLifeMediator");
    }

    /// <summary>
    /// Red point 220 is on only when step is at most 19 and state is 1. For example, step 12 with
    /// state 1 lights it and step 20 does not; with no info it is left unchanged.
    /// </summary>
    public void checkred()
    {
        ChangeOccInfo info = ChangeoccManager.GetInstance().ChangeOccInfo;
        if (info == null) return;
        RedPointManager.GetInstance().SetState(220, info.step <= 19 && info.state == 1);

    }

    /// <summary>
    /// Null data returns before the base call; otherwise its string form must parse as an int, or
    /// int.Parse throws.
    /// </summary>
    public override void SetOpenData(object data)
    {
        if (data == null) return;
        base.SetOpenData(data);
        index = int.Parse(data.ToString());

    }

	internal void SkillAttrUpdate ()
	{
        if (changeoccSkillAttrPanel == null) return;
        changeoccSkillAttrPanel.SkillAttrUpdate();
	}
}
