/*
 * Drives a window for strengthening a chosen beast equipment item by consuming other bag items.
 * The left list shows strengthenable items from BeastManager.GetStrongList, and the right grid
 * shows bag items that can be ticked as material. Choosing a left entry sets m_choose and redraws
 * the middle panel. Ticking materials or changing the quality filter rebuilds the uuid list and
 * its summed experience, then refreshes the button state and a preview of the reachable level and
 * attribute gain. The strengthen button sends the chosen item, the material uuids and the double
 * flag as an "sBeastStrong" notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using msg;
using AssemblyCSharp;
using UnityEngine;

public class BeastStrongWindow : Window
{
	/// <summary>
	/// Starts at 0 and is replaced with abu.depth partway through initUI.
	/// </summary>
	private int depth = 0;
	private BeastStrongMediaor besatMediator;
	GameObject m_leftGo;
	GameObject m_middleGo;
    GameObject m_rightGo;
    GameObject m_middleDown;
    GameObject m_dragLeftList;
    Vector2 [] m_iconPositon = new Vector2[] { new Vector2(-86,156), new Vector2(-243, 29), new Vector2(66,  29), 
        new Vector2(-192, -138), new Vector2(20, -138)  };

    LuaButtonList buttonList;
    BeastManager m_manager;
    Button m_strongBtn;
    BeastListInfo m_beastPlayChoose;
    private List<DragNewCell> m_listLeft = new List<DragNewCell>();
    private BeastEquipLeft m_choose;
    /// <summary>
    /// Quality filter state: -2 until the popup is used; TOSelect sets it to 4, 3, 2, 0 or -1, and
    /// GetShowList treats any negative value as "no filter".
    /// </summary>
    public int colorNow = -2;
    PopupList colorpop;
    /// <summary>
    /// Static and shared, so OnBtnClick and TOSelect can untick the select-all box after a request
    /// or a filter change.
    /// </summary>
    public static CheckBox checkBox;
    private UILabel m_tipNoLabel;
    private BeastItemIcon m_beastIcon;

    private UIAtlasUIFilledSprite m_Progres;
    private UILabel m_Proficiency;

    private GameObject m_dragRightList;
    /// <summary>
    /// Cells of the right material grid, rebuilt by UpdataFight; padding cells have null m_data.
    /// </summary>
    private List<DragNewCell> m_rightLeft = new List<DragNewCell>();
    private List<BSingleItem> m_beastBgItem =new List<BSingleItem>();
    public delegate void BeastEquipObj(bool isSelected, BSingleItem item);
    /// <summary>
    /// Assigned to UpdataEquipData in initUI, so any caller invoking it makes the window recompute
    /// the button state and the preview; both arguments are ignored.
    /// </summary>
    public static  BeastEquipObj m_OnClickSelect;
    /// <summary>
    /// Material uuids currently ticked in the right grid, rebuilt from scratch by StrongUUIDlist on
    /// each refresh.
    /// </summary>
    private List<string> uuid = new List<string>();
    private List<UISprite> m_currentLevel = new List<UISprite>();
    private List<UISprite> m_nextLevel = new List<UISprite>();
    private UISprite m_jiantou;
    private UILabel m_nextAttr;
    bool m_isDouble;
    UIEffect UIEffect1;
    UIEffect UIEffect2;
    UIAtlasSimpleBg m_twinkleSpri;
    UILabel m_addLabel;
    /// <summary>
    /// Sum of totalExp over the ticked materials, recomputed together with uuid.
    /// </summary>
    double m_canAddExe = 0;
    /// <summary>
    /// Attribute key picked by UpdataNextLevelAttr ("attr", "defense", "hp" or empty) and passed on
    /// to UpdataAddAtrr.
    /// </summary>
    private string m_nowChoosePro = "";
    /// <summary>
    /// Level predicted by UpadatePreview; 0 marks the maximum level, which makes UpdataAddAtrr
    /// return early.
    /// </summary>
    private int m_toLevel;
    CheckBox checkDouble;
    UIPanel m_rightPanel;
	public override void destroy ()
	{
		LoadManager.UnloadUnusedAssets();
		AppFacade.getInstance().RemoveMediator("BeastStrongMediaor");
		base.destroy ();
	}
    
    /// <summary>
    /// initUI must run before the branch below because it assigns m_manager. If the manager has not
    /// yet sent its proxy request, this asks for beast info; otherwise the lists are filled 0.1 s
    /// later through UpdateData.
    /// </summary>
    protected override void OnStart()
    {
		besatMediator = new BeastStrongMediaor(this);
		AppFacade.getInstance().RegisterMediator(besatMediator);

		initUI();

		if(!m_manager.m_isSendProxy){
			AppFacade.getInstance().SendNotification("sBeastInfo");
		}
        else
        {
            Invoke("UpdateData", 0.1f);
        }

    }
    public override void SetOpenData(object data)
    {
      
    }
    
    protected void initUI ()
    {
		 
        // Root widget for the static backdrop; depth -1 keeps it under the sprites that are
        // layered on top of it.
        UIWidget board = UICreate.createGameObject(content,500,-245, 0).AddComponent<UIWidget>();
        board.name = "myWidget";
        board.SetDimensions(1000, 500);
        board.depth = -1;
        
        UISprite m_bg = UICreate.createUISprite(board.gameObject, "board2", 0, 16);
        m_bg.SetDimensions(960,440);
        m_bg.depth = board.depth + 1;

        UISprite m_vertical1 = UICreate.createUISprite(m_bg.gameObject, "window_jiange", -200, 0);
        m_vertical1.SetDimensions(40,440);
        m_vertical1.depth = m_bg.depth + 1;
        
        UISprite m_vertical2 = UICreate.createUISprite(m_bg.gameObject, "window_jiange", 150, 0);
        m_vertical2.SetDimensions(40,440);
        m_vertical2.depth = m_bg.depth + 1;
        
        Image m_Spr = UICreate.createImage(m_bg.gameObject, UrlManager.GetImagesPath("bg/ls_bg2.png"), 0, 67, 288, 304);
        m_Spr.setDepth(depth + 1);
        
        UISprite m_star1 = UICreate.createUISprite(m_bg.gameObject, "board1", 325, 193);
        m_star1.SetDimensions(312,50);
        m_star1.depth = m_bg.depth + 1;
        
        UICreate.createLabelType(m_star1.gameObject, LanUtil.getValue(LanUtil.getValue(310195)), 127, 0, 0, 1, 1, 20);

        UISprite m_star2 = UICreate.createUISprite(m_bg.gameObject, "board1", 325, -195);
        m_star2.SetDimensions(312,50);
        m_star2.depth = m_bg.depth + 1;

		depth = abu.depth;
		
		setSize(1000,570);
		
		// Every collection is recreated here, so reopening the window starts with empty cell lists
		// and an unset filter.
		m_manager = BeastManager.GetInstance();

		m_listLeft = new List<DragNewCell>();

       m_rightLeft = new List<DragNewCell>();
       m_beastBgItem = new List<BSingleItem>();
       m_currentLevel = new List<UISprite>();
       m_nextLevel = new List<UISprite>();
       uuid = new List<string>();
	   colorNow = -2;

       name = "BeastStrongWindow";

        buttonList = UICreate.create<LuaButtonList>(content,-140, 30);
        buttonList.setType(25, "BeastStrongWindow", "ButtonSwitch");
        // Connects the static selection callback to this instance.
        m_OnClickSelect = UpdataEquipData;

        m_leftGo = UICreate.createGameObject(content, 0, 0);
        m_leftGo.name = "m_leftGo";

        m_middleGo = UICreate.createGameObject(content, 635, -225);
        m_middleGo.name = "middleGo";

        m_beastIcon = UICreate.create<BeastItemIcon>(m_middleGo, -135, 85);

        UISprite m_spr = UICreate.createUISprite(m_middleGo, "jinducao", -140, -117);
        m_spr.SetDimensions(280, 25);
        
        m_Progres = UICreate.createUIAtlasUIFilledSprite(m_middleGo, UrlManager.ModuleAtlasPath("Intensify", "qianghua_2"), 0, 0,
                                                        280, 25, 0);
        m_Progres.name = "Progres";
        m_Progres.setPivot(UIWidget.Pivot.Left);
        m_Progres.setLocation(-140, -117, 0);
        m_Progres.setFillDirection(UISprite.FillDirection.Horizontal);
        m_Progres.setDepth(getParentDepth() + 1);

        m_Proficiency = UICreate.createLabelType(m_Progres.gameObject, "(0/0)", 101020, 0, 0, 1, 1, 20);
        m_Proficiency.depth = getParentDepth() + 2;
        m_Proficiency.effectStyle = UILabel.Effect.Outline;
        m_Proficiency.effectColor = new Color32(65, 160, 65, 255);

        // Overlay drawn over the progress bar that fades in and out (PingPong alpha 1 to 0). It
        // stays hidden until UpadatePreview has materials to show.
        m_twinkleSpri = UICreate.createUIAtlasSimpleBg(m_middleGo, UrlManager.ModuleAtlasPath("Intensify", "qianghua_2"), -144, -117, 223, 20, 0);
        m_twinkleSpri.type = UIBasicSprite.Type.Filled;
        m_twinkleSpri.fillDirection = UIBasicSprite.FillDirection.Horizontal;
        TweenAlpha ta = m_twinkleSpri.gameObject.AddComponent<TweenAlpha>();
        ta.style = UITweener.Style.PingPong;
        ta.from = 1f;
        ta.to = 0f;
        m_twinkleSpri.gameObject.SetActive(false);

        UISprite m_jianbian = UICreate.createUISprite(m_middleGo, "yqs_jianbian", -125, 0);
        m_jianbian.SetDimensions(180,44);
        m_jianbian.depth = m_Spr.depth + 1;
        UISprite m_jiantou = UICreate.createUISprite(m_middleGo, "jiantou", -135, 0);
        m_jiantou.depth = m_jianbian.depth + 1;

        m_nextAttr =  UICreate.createLabelType(m_middleGo, "", 124, -148, -190, 1, 1, 18);
        // Sits beside m_nextAttr; UpdataAddAtrr moves it again once the attribute text width is
        // known.
        m_addLabel =  UICreate.createLabelType(m_middleGo, "", 108, -148, -190, 1, 1, 18);
        m_addLabel.pivot = UIWidget.Pivot.Left;
        m_addLabel.transform.localPosition = new Vector3(-113, -190);
        

		m_rightGo = UICreate.createGameObject(content, 880, -46);

        m_dragRightList = UICreate.initDragPanel(m_rightGo.transform, "dragRightList", new Vector4(96, -112, 300, 320),
                                                      getParentDepth() + 1, true, null, UIScrollView.Movement.Vertical);
        m_dragRightList.transform.localPosition = new Vector3(-150, -70);

        m_rightPanel = m_dragRightList.GetComponent<UIPanel>();

        m_dragLeftList = UICreate.initDragPanel(m_leftGo.transform, "", new Vector4(0,-161, 304, 434), getParentDepth() + 1,
                                            true, null, UIScrollView.Movement.Vertical);
        m_dragLeftList.transform.localPosition = new Vector3(170, -65);
        m_tipNoLabel = UICreate.createLabelType(m_leftGo, LanUtil.getValue(280023), 101, 33, -232, 265, 126, 20);
		m_strongBtn = UICreate.createButton(content, LanUtil.getValue(121015), 905, -480, 154, 56, 28);	
        m_strongBtn.name = "strongBtn";
        m_strongBtn.setDepth(2);
        m_strongBtn.styleName = "ButtonOrange";
        m_strongBtn.onClick = OnBtnClick;
        // The button starts grey and becomes active only once UpdataBtnStrong finds a chosen item
        // and at least one ticked material.
        m_strongBtn.SetBtnGray(true);


        // Five entries map to popup indexes 0 to 4; TOSelect turns each index into a colorNow
        // value. Index 4 is preselected and maps to "no filter".
        List<object> m_str = new List<object>();
        m_str.Add(LanUtil.getValue(280054));
        m_str.Add(LanUtil.getValue(280053));
        m_str.Add(LanUtil.getValue(280052));
        m_str.Add(LanUtil.getValue(280051));
        m_str.Add(LanUtil.getValue(280026));
        colorpop = UICreate.CreatePopupList(m_rightGo, m_str, -10, -378, 10);
        colorpop.SetDepth(getParentDepth() + 4);
        colorpop.name = "colorpop";
        colorpop.OnItemSelect += OnPopSelect;
        colorpop.SetSize(150, 35);
        colorpop.Index = 4;
        checkBox = UICreate.createCheckBox(m_rightGo, LanUtil.getValue(280025),-168, -378);
        checkBox.name = "checkAllBox";
        checkBox.onSelect = OnSelect;
        checkBox.setLabelColor(new Color32(60,100,110,255));


        // The label shows a cost placeholder filled with 0 here; UpadatePreview writes the real
        // value into it.
        checkDouble = UICreate.createCheckBox(m_rightGo, string.Format(LanUtil.getValue(280013),0), -480, -435);
        checkDouble.name = "checkDouble";
        checkDouble.onSelect = OnSelect;
        checkDouble.setLabelColor(new Color32(60, 100, 110, 255));
        checkDouble.SetTextSize(400,40);
        m_isDouble = false;



        UISprite m_yiwen = UICreate.createUISprite(m_leftGo, "yiwen", 40, -482, showDesView);
        m_yiwen.depth = 1;

       
    }

	/// <summary>
	/// Builds both lists, then auto-selects the first strengthenable item when there is one.
	/// </summary>
	public void UpdateData()
    {
		updataLeft();
		UpdataRight();

		if(m_manager.GetStrongList().Count > 0)
		{
			ChargeChoose(m_manager.GetStrongList()[0]);
		}
    }

    /// <summary>
    /// The "nothing to strengthen" tip is visible only when the strong list is empty.
    /// </summary>
    public  void updataLeft()
    {
        m_listLeft = DragNewSet.CreateDragList<BeastStrongLeftCell>(m_dragLeftList, 1, 105, 303, "",
                                                                    m_manager.GetStrongList().ToList<object>());
        m_tipNoLabel.gameObject.SetActive(m_manager.GetStrongList().Count <= 0);
    }

   

	/// <summary>
	/// Requires the window's parent to carry a UIPanel; the widgets are layered relative to that
	/// panel's depth.
	/// </summary>
	private int getParentDepth()
    {
        return transform.parent.GetComponent<UIPanel>().depth;
    }

    /// <summary>
    /// Does nothing until a left item is chosen. The uuid list is recomputed from the grid on each
    /// click, so it reflects the current ticks. The gold flag mirrors the double checkbox.
    /// </summary>
    void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "strongBtn")
        {
            if (m_choose == null)
            {
                return;
            }
            StrongUUIDlist();
            if (uuid.Count > 0)
            {
                BeastEquipStrong m_strongInfo = new BeastEquipStrong();
                m_strongInfo.gold = m_isDouble;
                m_strongInfo.index = m_choose.m_index;
                m_strongInfo.part = m_choose.m_part;
                m_strongInfo.list = new EquipUuidList();
                for (int i = 0; i < uuid.Count; i++)
                {
                    m_strongInfo.list.uuidList.Add(uuid[i]);
                }
                AppFacade.getInstance().SendNotification("sBeastStrong", m_strongInfo);
                if (checkBox != null)
                {
                    checkBox.Selected = false;
                }
            }
            else
            {
                // No material is ticked, so a floating hint is shown and no request is sent.
                FloatTextControl.Show(LanUtil.getValue(280029));
            }
        }
    }

    /// <summary>
    /// Skips non-right cells, padding cells with null data and unticked cells. Example: two ticked
    /// items with totalExp 30 and 50 give two uuids and m_canAddExe 80.
    /// </summary>
    void StrongUUIDlist()
    {
        uuid.Clear();
        m_canAddExe = 0; ;
        for (int i = 0; i < m_rightLeft.Count; i++)
        {
            BeastStrongRightCell info = m_rightLeft[i] as BeastStrongRightCell;
            if (info != null)
            {
                if (info.m_data != null)
                {
                    if (info.IsChoose)
                    {
                        uuid.Add(info.m_data.uuid);
                        m_canAddExe += info.m_data.totalExp;
                    }
                }
            }

        }
    }
    /// <summary>
    /// The button is grey when no material is ticked or no item is chosen. The preview runs only
    /// when an item is chosen, because it dereferences m_choose.
    /// </summary>
    void UpdataBtnStrong()
    {
        StrongUUIDlist();
        if (uuid.Count > 0)
        {
            m_strongBtn.SetBtnGray(false);
        }
        else
        {
            m_strongBtn.SetBtnGray(true);
        }
        if (m_choose == null)
        {
            m_strongBtn.SetBtnGray(true);
        }
        else
            UpadatePreview();
    }
    /// <summary>
    /// A level equal to the number of level entries counts as maximum: m_toLevel becomes 0 and
    /// nothing else changes. Otherwise the preview either shows the ticked materials' effect or
    /// resets to the plain current state.
    /// </summary>
    void UpadatePreview()
    {
        if (m_choose.m_item.iMsg.level == m_manager.m_strongLevelDic.Count)
        {
            m_toLevel = 0;
        }
        else
        {
            if (uuid.Count > 0)
            {
               
                m_twinkleSpri.gameObject.SetActive(true);
                // Predicts the level from the item's total experience plus the material
                // experience, using the chosen item's color.
                m_toLevel = m_manager.ReturnLevel(m_canAddExe+m_choose.m_item.totalExp, m_choose.m_color);
                // Cost shown on the double checkbox is the material experience times m_moneyPay,
                // rounded up; for example 80 × 0.5 gives 40.
                checkDouble.setText(string.Format(LanUtil.getValue(280013), Math.Ceiling(m_canAddExe * m_manager.m_moneyPay)));
                // The overlay is full when the materials go past the next level. Otherwise it
                // shows the fraction of the next-level requirement; for example curExp 40, added
                // 30 and m_exeNow 100 give 0.7.
                if (m_toLevel > m_choose.m_item.iMsg.level+1)
                {
                    m_twinkleSpri.fillAmount = 1;
                }
                else
                {
                    m_twinkleSpri.fillAmount = (float)((m_choose.m_item.curExp+m_canAddExe) / m_exeNow);
                }
                // The displayed next level is the prediction itself when it equals the current
                // level, and one less than the prediction otherwise.
                if (m_toLevel == m_choose.m_item.iMsg.level)
                {
                    UpdataNextLevel(m_toLevel.ToString());
                }
                else
                {
                    UpdataNextLevel((m_toLevel - 1).ToString());
                }
                // Shows current, added and required experience, for example "40+30/100".
                m_Proficiency.text = string.Format("{0}+{2}/{1}", m_choose.m_item.curExp, m_exeNow, m_canAddExe);
            }
            else
            {
                m_toLevel = m_choose.m_item.iMsg.level;
                UpdataNextLevel(m_choose.m_item.iMsg.level.ToString());
                m_Proficiency.text = string.Format("{0}/{1}", m_choose.m_item.curExp, m_exeNow);
                m_twinkleSpri.gameObject.SetActive(false);
                checkDouble.setText(string.Format(LanUtil.getValue(280013), 0));
                
            }
           
            UpdataAddAtrr(m_nowChoosePro);
        }

    }
    

	public void ChargeUpdataMidle(BeastEquipLeft info)
    {
        ChargeChoose(info);
    }
	/// <summary>
	/// Highlights only the left cell whose uuid matches info. The middle panel is redrawn only when
	/// such a cell exists. The button and preview are refreshed either way.
	/// </summary>
	public void ChargeChoose(BeastEquipLeft info)
    {
		m_choose = info;
        for (int i = 0; i < m_listLeft.Count; i++)
        {
            BeastStrongLeftCell item = m_listLeft[i] as BeastStrongLeftCell;
            if (item != null)
            {
				if (item.m_data.m_item.uuid == info.m_item.uuid)
                {
					item.m_chooseBg.gameObject.SetActive (true);
                    UpdataMiddle();
                }
                else
                {
					item.m_chooseBg.gameObject.SetActive (false);
                }
            }
        }
        UpdataBtnStrong();
    }

    /// <summary>
    /// Re-reads the chosen item from the manager by uuid so the panels use its updated state. The
    /// right grid is reloaded from the whole bag whatever filter is set.
    /// </summary>
    public void UpdataPanelStrong()
    {
        m_choose = m_manager.GetBeastEquipLeft(m_choose.m_item.uuid);
        ChargeChoose(m_choose);
        UpdataRight();
        UpdataBtnStrong();
        updataLeft();
       
    }

    /// <summary>
    /// Current digits show level minus one, and UpdataLevel then writes the level itself as next.
    /// The requirement used as denominator is fetched for level + 1 and the chosen part.
    /// </summary>
    public void UpdataMiddle()
    {
        //设置icon

        m_beastIcon.Init(m_choose.m_item.itemId.ToString(), 4, 84, 84, m_choose.m_item.iMsg.star, 0, 1, -1, -1,m_choose.m_item.uuid);
        UpdataLevel((m_choose.m_item.iMsg.level - 1).ToString());
        m_exeNow = m_manager.ReturnExe(m_choose.m_item.iMsg.level + 1, m_choose.m_part);
        m_Proficiency.text = string.Format("{0}/{1}", m_choose.m_item.curExp, m_exeNow);
        m_Progres.setFillAmount((float)(m_choose.m_item.curExp / m_exeNow));
        UpdataNextLevelAttr();
    }
    //----------------------升级加成属性处理开始
    private void UpdataLevel(string levelC)
    {
        // Old digit sprites are destroyed before new ones are drawn, so repeated calls do not
        // stack numbers.
        for (int i = 0; i < m_currentLevel.Count;i++ )
        {
            if (m_currentLevel[i] != null)
            {
                Destroy(m_currentLevel[i].gameObject);
            }
        }
        m_currentLevel.Clear();
        int _num = 0;

        // Digits are laid out from last to first, moving 47 px left each time, so the number is
        // right-aligned at x = -180. For "12", '2' goes at -180 and '1' at -227.
        for (int i = levelC.Length - 1; i >-1; i--)
        {
            UISprite m_zhuangbeidengji = UICreate.createUISprite(m_middleGo, "qianghua_number_"+levelC.Substring(i, 1),
                                        -180 + -47 * _num, 0, null, MyUISettings.number);
            m_zhuangbeidengji.depth = 3;
            m_currentLevel.Add(m_zhuangbeidengji);
            _num++;
        }
        UpdataNextLevel(m_choose.m_item.iMsg.level.ToString());
    }

    private void UpdataNextLevel(string nextL)
    {
        for (int i = 0; i < m_nextLevel.Count; i++)
        {
            if (m_nextLevel[i] != null)
            {
                Destroy(m_nextLevel[i].gameObject);
            }
        }
        m_nextLevel.Clear();
        // Digits go left to right from x = -90 in 27 px steps, so "12" puts '1' at -90 and '2' at
        // -63.
        for (int i = 0; i < nextL.Length; i++)
        {
            UISprite m_zhuangbeidengji = UICreate.createUISprite(m_middleGo, "qianghua_number_" + nextL.Substring(i, 1),
                                        -90 + 27*i, 0, null, MyUISettings.number);
            m_zhuangbeidengji.depth = 3;
            m_nextLevel.Add(m_zhuangbeidengji);
        }
    }

    /// <summary>
    /// Experience needed for the next level; UpdataMiddle sets it and the progress and preview
    /// fractions divide by it.
    /// </summary>
    private double m_exeNow;
    /// <summary>
    /// At maximum level only the max-level text is shown. Otherwise the part's config is checked
    /// for attack, then defense, then hp, and the first positive one decides. If the part is
    /// missing, the key stays empty and the labels keep their old text.
    /// </summary>
    private void UpdataNextLevelAttr()
    {
        m_nowChoosePro = "";
        if (m_choose.m_item.iMsg.level == m_manager.m_strongLevelDic.Count)
        {
            m_nextAttr.text = LanUtil.getValue(280030);
        }
        else
        {
            if (m_manager.m_strongPartDic.ContainsKey(m_choose.m_part))
            {
                if (m_manager.m_strongPartDic[m_choose.m_part].m_attact > 0)
                {
                    m_nowChoosePro = "attr";
                }
                else if (m_manager.m_strongPartDic[m_choose.m_part].m_defense > 0)
                {
                    m_nextAttr.text = string.Format(LanUtil.getValue(280061), m_choose.m_item.iMsg.strongAttr.defense);
                    m_addLabel.text = "+" + m_choose.m_item.iMsg.nextStrongAttr.defense;
                    m_nowChoosePro = "defense";
                }
                else if (m_manager.m_strongPartDic[m_choose.m_part].m_hp > 0)
                {
                    m_nextAttr.text = string.Format(LanUtil.getValue(280062), Math.Round(m_choose.m_item.iMsg.strongAttr.hp, 0));
                    // Drops the fractional part of the next hp value, so 123.7 shows as +123.
                    m_addLabel.text = "+" + (m_choose.m_item.iMsg.nextStrongAttr.hp - (m_choose.m_item.iMsg.nextStrongAttr.hp % 1));
                    m_nowChoosePro = "hp";
                }
            }
        }

    }
    /// <summary>
    /// Runs only for a real predicted level. The gain is the predicted level's value times the part
    /// multiplier, minus the current value, rounded. For example, defense 10 × 3 − 20 gives +10.
    /// </summary>
    void UpdataAddAtrr(string propertyStr)
    {
        if (m_toLevel <= 0)
        {
            return;
        }
        if (m_manager.m_strongLevelDic.ContainsKey(m_toLevel))
        {
            BeastStrongLevel _level = m_manager.m_strongLevelDic[m_toLevel];
            switch (propertyStr)
            {
                case "attr":
                    break;
                case "defense":
                    if (m_manager.m_strongPartDic[m_choose.m_part].m_defense > 0)
                    {
                          m_addLabel.text = "+" + Math.Round(_level.m_defense * m_manager.m_strongPartDic[m_choose.m_part].m_defense - m_choose.m_item.iMsg.strongAttr.defense,0);
                    }
                    else
                    {
                        m_addLabel.text = "+" + Math.Round(_level.m_defense - m_choose.m_item.iMsg.strongAttr.defense,0);
                    }
                    break;
                case "hp":
                    if (m_manager.m_strongPartDic[m_choose.m_part].m_hp > 0)
                    {
                        m_addLabel.text = "+" + Math.Round(_level.m_hp * m_manager.m_strongPartDic[m_choose.m_part].m_hp - m_choose.m_item.iMsg.strongAttr.hp,0);
                    }
                    else
                    {
                        m_addLabel.text = "+" + Math.Round(_level.m_hp - m_choose.m_item.iMsg.strongAttr.hp,0);
                    }
                    break;
                default:
                    break;
            }
        }
        // Places the gain label after the attribute text on every non-returning call. A label 120
        // px wide gives x = -153 + 60 + 10 = -83.
        m_addLabel.transform.localPosition = new Vector3(-153 + m_nextAttr.localSize.x / 2 + 10, -190);
    }

    
    //-------------升级加成属性处理结束

    public  void UpdataRight( )
    {
        UpdataFight(m_manager.m_beasteBagData.m_beastItem);
    }
    /// <summary>
    /// With 24 items or fewer the grid is padded with null cells up to 24 (5 items plus 19 empty
    /// cells). Larger bags are shown in full. Rebuilding the cells clears all ticks.
    /// </summary>
    public  void UpdataFight(List<BSingleItem> itemShow)
    {
        m_beastBgItem = itemShow;
        List<BSingleItem> m_itemShow = new List<BSingleItem>();
        if (m_beastBgItem.Count > 24)
        {
            for (int i = 0; i < m_beastBgItem.Count; i++)
            {
                m_itemShow.Add(m_beastBgItem[i]);
            }
        }
        else
        {
            for (int i = 0; i < 24; i++)
            {
                if (i < m_beastBgItem.Count)
                {
                    m_itemShow.Add(m_beastBgItem[i]);
                }
                else
                {
                    m_itemShow.Add(null);
                }
            }
        }
        m_rightLeft = DragNewSet.CreateDragList<BeastStrongRightCell>(m_dragRightList, 3, 95, 95, "",
                                                         m_itemShow.ToList<object>());
        // Resets the clip offset and the panel position so the rebuilt grid is shown from its top.
        if(m_rightPanel!=null){
                 m_rightPanel.clipOffset = new Vector2(0,0);
            }
        m_dragRightList.transform.localPosition = new Vector3(-150,-70);
    }

   
    void AddCount(GameObject go)
    {

    }

    void OnPopSelect(GameObject go)
    {
        switch (go.name)
        {
            case "colorpop":
                TOSelect();
                break;
        }
    }

    /// <summary>
    /// Index order 0 to 4 gives colorNow 4, 3, 2, 0 and -1. The grid is rebuilt from the filtered
    /// list, which drops the ticks, so the button and select-all box are reset as well.
    /// </summary>
    void TOSelect()
    {
        switch (colorpop.Index)
        {
            case 0:
                colorNow = 4;
                break;
            case 1:
                colorNow = 3;
                break;
            case 2:
                colorNow = 2;
                break;
            case 3:
                colorNow = 0;
                break;
            case 4:
                colorNow = -1;
                break;
        }
        UpdataFight(GetShowList());
        UpdataBtnStrong();
        checkBox.Selected = false;
    }
    /// <summary>
    /// A negative colorNow returns the manager's own bag list unsorted. 0 keeps items whose id
    /// starts with '2'. Higher values keep ids starting with '1' whose third digit is at most
    /// colorNow, so an id like 103… passes for 3 and 4. Only filtered results are sorted.
    /// </summary>
    public List<BSingleItem> GetShowList()
    {
        List<BSingleItem> itemShow = new List<BSingleItem>();
        string m_itemId = "";
        if (colorNow < 0)
        {
            return m_manager.m_beasteBagData.m_beastItem;
        }
        else if (colorNow == 0)
        {
            for (int i = 0; i < m_manager.m_beasteBagData.m_beastItem.Count; i++)
            {
                if (m_manager.m_beasteBagData.m_beastItem[i].itemId.ToString().Substring(0, 1) == "2")
                {
                    itemShow.Add(m_manager.m_beasteBagData.m_beastItem[i]);
                }
            }
        }
        else
        {
            for (int i = 0; i < m_manager.m_beasteBagData.m_beastItem.Count; i++)
            {
               m_itemId = m_manager.m_beasteBagData.m_beastItem[i].itemId.ToString();
                  if (m_itemId.Substring(0, 1) == "1")
                {
                    if (int.Parse(m_itemId.Substring(2, 1)) <= colorNow)
                    {
                        itemShow.Add(m_manager.m_beasteBagData.m_beastItem[i]);
                    }
                }
            }
        }
		itemShow.Sort (m_manager.CommperBag);
        return itemShow;
    }

    /// <summary>
    /// Select-all ticks or unticks every grid cell that holds an item, then recomputes materials
    /// and preview. The double box only stores the flag that OnBtnClick sends as gold.
    /// </summary>
    void OnSelect(CheckBox go, bool state)
    {
        switch (go.name)
        {
            case "checkAllBox":
                if (state)
                {
                    for (int i = 0; i < m_rightLeft.Count; i++)
                    {
                        BeastStrongRightCell info = m_rightLeft[i] as BeastStrongRightCell;
                        if (info != null)
                        {
                            if (info.m_data != null)
                            {
                                info.Selected.gameObject.SetActive(true);
                                info.IsChoose = true;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < m_rightLeft.Count; i++)
                    {
                        BeastStrongRightCell info = m_rightLeft[i] as BeastStrongRightCell;
                        if (info != null)
                        {
                            if (info.m_data != null)
                            {
                                info.Selected.gameObject.SetActive(false);
                                info.IsChoose = false;
                            }
                        }

                    }
                }
                UpdataBtnStrong ();
                break;
            case "checkDouble":
                m_isDouble = state;
                break;
        }
    }
    void UpdataEquipData(bool isSelected, BSingleItem item)
    {
        UpdataBtnStrong();
    }

    /// <summary>
    /// Both previous effect objects are destroyed first, so replaying does not leave earlier
    /// instances behind. It then spawns both effects.
    /// </summary>
    public void PlayEffe()
    {
        if (UIEffect1 != null)
        {
            Destroy(UIEffect1.gameObject);
        }
        if (UIEffect2 != null)
        {
            Destroy(UIEffect2.gameObject);
        }
        UIEffect1 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_TYbaoza", "effects/mainUI"), 334, -148);
        PlayEffe1();
    }
    public void PlayEffe1()
    {
        UIEffect2 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_ZTqianghua", "effects/mainUI"), 375, -156);
    }
    /// <summary>
    /// Opens the description view through a "menuOpen" notification, passing the manager's
    /// strengthening description text.
    /// </summary>
    private void showDesView(GameObject go){
        RuleData desData = new RuleData();
        desData.m_des = m_manager.m_strongDes;
		AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("fieldDesView", 0, 0, null, desData));
    }
}
