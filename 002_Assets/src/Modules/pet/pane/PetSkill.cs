/*
 * Builds and runs a pet skill tab: a panel of six learned-skill slots, four scheme cells, buttons,
 * material and money labels, and a check box that pays missing cost automatically. The host calls
 * init, which builds the UI once and sends notifications asking for the skill and pack lists;
 * replies come back through setListData, setPackListData, setPanelMoney and changePackSkill. A
 * learn click goes through onGetSkill and yesHandler, which send a notification and lock the
 * button. The reply is held in addSkillVO while a pet model, a book and a glow effect load and
 * play, and switchOutEnd then writes it into its slot and unlocks. Lock mode lifts the slot panel
 * and lock button above the window's shadow layer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Proto;
using AssemblyCSharp;

public class PetSkill :  MonoBehaviour,ITabbed
{
	
    /// <summary>
    /// Parent of all interactive widgets; its transform is also published through the static root.
    /// </summary>
    private GameObject content;
	/// <summary>
	/// Holds the background sprites, placed at z 0.1 so they sit behind content.
	/// </summary>
	private GameObject imgConteng;
	private GameObject skillPackPanel;
	/// <summary>
	/// Slot cells keyed by slot index 0 to 5, filled by InitSkillList.
	/// </summary>
	Dictionary<int, PetSkillPackCell> packDic;
	/// <summary>
	/// Scheme cells keyed by index 0 to 3, filled by InitSkillScheme.
	/// </summary>
	Dictionary<int, PetSkillListCell> listDic;
	Dictionary<string,object> objArr;
	Button lockBtn;
	Button devourBtn;
	Button getSkill;
	Button getMoreSkill;
	/// <summary>
	/// Becomes true at the end of InitSkillList, so init builds the UI only once.
	/// </summary>
	bool isCreateCom = false;
	public static Transform root;
	UILabel desLab;
	CheckBox buySomething;
	MoneyLabel moneylab;
	MoneyLabel copperLab;
	UILabel moneyCost;
	GameObject bookAni;
	GameObject actionAni;
	GameObject skillEffectAni;
	GameObject lockEffectAni;
	GameObject btnEffectAni;
	/// <summary>
	/// Field defaults that Start replaces with values from the skill config.
	/// </summary>
	public string needID = "201203003";
	public int needCount = 1;
	public int copperCount = 650;
	/// <summary>
	/// True while a learn request is pending, so the next changePackSkill reply plays the learn
	/// effect instead of updating the slot at once.
	/// </summary>
	bool isGetSkillClick = false;
	/// <summary>
	/// The first six entries are slot x positions and the last six are y positions, so slot i sits
	/// at (pointList[i], pointList[i+6]); for example slot 4 is at (93, -88).
	/// </summary>
	List<int> pointList = new List<int>(){-2,93,188,-2,93,188,2,2,2,-88,-88,-88};
	/// <summary>
	/// Guards onGetSkill against a second request while one is in flight or its effect is still
	/// playing.
	/// </summary>
	bool isCanGrow = true;
	List<UIAtlasSimpleBg> bgList;
	PetMaterialPanel clickDescPanel;
	GameObject skillSchemeGO;
	/// <summary>
	/// Skill from the last learn reply, held until switchOutEnd writes it into its slot and clears
	/// it.
	/// </summary>
	Proto.ProtoBeastSkill addSkillVO;
	/// <summary>
	/// Server reply whose need_gold is shown in moneylab and decides whether a learn click must ask
	/// for confirmation.
	/// </summary>
	Proto51400152 needMoney;

	/// <summary>
	/// Model id of the last pet model loaded for the learn effect, compared in playLearnEffect to
	/// decide whether to reload.
	/// </summary>
	int currentModel = 70000001;
	/// <summary>
	/// Static, so it is shared by every instance; it collects each skill id shown, and dispose uses
	/// it to release resources.
	/// </summary>
	public static List<int> skillList = new List<int>();
	/// <summary>
	/// Glow effects indexed by skill quality minus one in endLearnEffect.
	/// </summary>
	List<string> effectNameList = new List<string>()
	{
		"huoDeTelvarelYan",
		"huoDe_bluePoint",
		"huoDeZiYuan",
		"huoDe_OrangePoint",
		"huoDe_redPoint"
	};
	string skillEffectName = "";
	/// <summary>
	/// Reads the material id, material count and copper cost from the skill config, replacing the
	/// field defaults.
	/// </summary>
	void Start()
    {
        name = "PetSkill";
		
        transform.localScale = new Vector3(1f, 1f, 1f);
		objArr = MountEvolutionConfig.getSkillConfig();
		needID = JsonUtil.getString(objArr,"item_id");
		needCount = JsonUtil.getInt(objArr,"item_num");
		copperCount = JsonUtil.getInt(objArr,"copper");
		bgList = new List<UIAtlasSimpleBg>();
    }

	/// <summary>
	/// Each time the tab is shown again, the learn button and the isCanGrow guard are reset, so a
	/// request left unfinished while hidden cannot keep them locked.
	/// </summary>
	void OnEnable ()
	{
		if (getSkill != null)
		{
			getSkill.enable = true;
		}
		isCanGrow = true;
	}
	/// <summary>
	/// Builds the whole tab once. The check box must exist before InitSkillList runs, because that
	/// method shows it and sets it from the saved auto-buy flag.
	/// </summary>
	void createUI()
	{
		content = UICreate.createGameObject(gameObject, 0, 0, 0);
		content.transform.localPosition = new Vector3(0, 0, 0);
        imgConteng = UICreate.createGameObject(gameObject, 0, 0, 0);
        imgConteng.transform.localPosition = new Vector3(0, 0, 0.1f);
        // Publishes content as the shared static root.
        root = content.transform;
        packDic = new Dictionary<int, PetSkillPackCell>();
        listDic = new Dictionary<int, PetSkillListCell>();

		lockBtn = UICreate.createButton(content,"button",0,0,154,56,28);
		lockBtn.setText(LanUtil.getValue("105474"));
		lockBtn.setLocation(470,-245,-10);
		lockBtn.setSize(104,52);
        lockBtn.onClick = onBtnClick;

		devourBtn = UICreate.createButton(content,"button",0,0,154,56,28);
		devourBtn.setText(LanUtil.getValue("105475"));
		devourBtn.setLocation(315,-233,-10);
		devourBtn.transform.localPosition = new Vector3(310f,-237f,-1f);
		devourBtn.setSize(97,50);

        devourBtn.onClick = onOneKeyClick;
		devourBtn.gameObject.SetActive(false);

		getSkill = UICreate.createButton(content,"button",0,0,154,56,28);
		getSkill.setText(LanUtil.getValue("105476"));
		getSkill.name = "oneTime";
		getSkill.setLocation(470,  -363, -10);
	    getSkill.setSize(104,52);
	    getSkill.onClick = onGetSkill;

	    getMoreSkill = UICreate.createButton(content,"button",0,0,154,56,28);
		getMoreSkill.setText(LanUtil.getValue("105477"));
		getMoreSkill.name = "tenTime";
		getMoreSkill.setLocation(479,  -363, -10);
		getMoreSkill.setSize(104,44);
	    getMoreSkill.onClick = onGetSkill;
	    getMoreSkill.gameObject.SetActive(false);
		UISprite img = UICreate.createUISprite(imgConteng,"defaultBaseboard6",385,-145,null,null);
		img.SetDimensions(315,264);
		img.depth = 1;
		UISprite imgs = UICreate.createUISprite(imgConteng,"defaultBaseboard6",115,-202,null,null);
		imgs.SetDimensions(214,378);
		imgs.depth = 1;
		UISprite img2 = UICreate.createUISprite(imgConteng,"defaultBaseboard3",385,-118,null,null);
		img2.SetDimensions(305,199);
		// Three separator lines between the scheme cells, at y = -105 - 95*i, which gives -105,
		// -200 and -295.
		for(int i = 0;i<3;i++)
		{
			UISprite img3 = UICreate.createUISprite(imgConteng,"cutoffRule2",115,-105-95*i,null,null);
			img3.SetDimensions(230,2);
			img3.depth = 2;
		}

        desLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        desLab.transform.localPosition = new Vector3(240, -291, 0);
        moneylab = UICreate.createMoneyLabel(content, 3, 300, -352, -0.01f);
        copperLab = UICreate.createMoneyLabel(content, 1, 410, -290, -0.01f);
        copperLab.setText(MoneyConfig.makeMoneyString(copperCount, 1, true));

        moneyCost = UICreate.createLabel(content, LanUtil.getValue("105405") + "：", 0, 0, 100, 30, 20);
        moneyCost.transform.localPosition = new Vector3(240, -352, 0);
        // The cost label and gold label start hidden and are shown only while the auto-buy box is
        // checked.
        moneyCost.gameObject.SetActive(false);
		moneylab.gameObject.SetActive(false);

        buySomething = UICreate.createCheckBox(content, "checkbox", 0, 0);
        buySomething.name = "autoUseBox";
        buySomething.setLocation(268, -319, 0);
        buySomething.setText(LanUtil.getValue("105407"));
        buySomething.gameObject.SetActive(false);
        buySomething.onStateChange = onBoxChange;

        // Shows the material line built from the configured item id and count.
        desLab.text = LanUtil.getValue("105405") + "：" + ToolUtil.makeMaterialString(needID, needCount, desLab);
        setNeedMoneyLabel();

        InitSkillScheme();
        InitSkillList();
        // Adds the material description panel as a second component on this object; dispose
        // releases it.
        clickDescPanel = gameObject.AddComponent<PetMaterialPanel>();
        clickDescPanel.setType(2);
        clickDescPanel.setVPositon(new Vector3(280, -380, 0));
	}

	/// <summary>
	/// Creates the six slot cells from pointList and ends the build by showing the auto-buy box and
	/// setting isCreateCom.
	/// </summary>
	public void InitSkillList()
    {
        int numW = 6;
        skillPackPanel = UICreate.createGameObject(content, 0, 0, 0);
        skillPackPanel.name = "skillPanel";
        skillPackPanel.transform.localPosition = new Vector3(290, -75, -1);

		for (int i = 0; i < numW; i++)
		{

			GameObject go = UICreate.createGameObject(skillPackPanel, 0, 0, 0);
			PetSkillPackCell cell = go.AddComponent<PetSkillPackCell>();
			go.name = "cell" + i;
			cell.currentIndex = i;
			cell.transform.localPosition = new Vector3(pointList[i], pointList[i+6], 0);
			packDic[i] = cell;

		}

        buySomething.gameObject.SetActive(true);
        buySomething.Selected = MountAndPetDataCenter.petSkillAutoBuy;
        isCreateCom = true;
    }

	void InitSkillScheme()
    {
        skillSchemeGO = UICreate.createGameObject(content, 0, 0, 0);
        skillSchemeGO.name = "schemeGO";
        skillSchemeGO.transform.localPosition = new Vector3(-17, -340, 0);


        // Four scheme cells stacked downward at y = 282 - 94*i, which gives 282, 188, 94 and 0.
        for (int i = 0; i < 4; i++)
        {
            GameObject go = UICreate.createGameObject(skillSchemeGO, 0, 0, 0);
            PetSkillListCell cell = go.AddComponent<PetSkillListCell>();
            go.name = "cell" + i;
            cell.currentIndex = i;
            cell.transform.localPosition = new Vector3(80, 282-94*i, 0);
            listDic[i] = cell;
        }
    }
    
    /// <summary>
    /// Saves the choice in MountAndPetDataCenter so it persists across openings, and shows the gold
    /// cost only while auto-buy is on.
    /// </summary>
    void onBoxChange(bool state){
        MountAndPetDataCenter.petSkillAutoBuy = state;
        setNeedMoneyLabel();
        moneyCost.gameObject.SetActive(buySomething.Selected);
		moneylab.gameObject.SetActive(buySomething.Selected);
    }
    void onOneKeyClick(GameObject go){
        AppFacade.getInstance().SendNotification("sFuseAllSkill", 0);
    }
    /// <summary>
    /// Removes itself from the default frame timer before re-enabling the learn button, so it runs
    /// once.
    /// </summary>
    void ActiveClick()
    {
       FrameTimerManager.getTimer("default").remove(ActiveClick);
       getSkill.enable = true;
    }
    /// <summary>
    /// Opens the pay window when charging is open; otherwise shows an alert text.
    /// </summary>
    void ShowRechargeWindow()
    {
        if(MainWinUtil.isOpenCharge)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PayWindow"));
        }else
        {
            OperateAlert.getInstance().show(LanUtil.getValue("102219"));
        }
        
    }
    /// <summary>
    /// Returns true only when all six slots hold data; the loop stops at the first empty slot.
    /// </summary>
    bool isSlotFull()
    {
        bool isFull = true;
        PetSkillPackCell cell;
        for (int j = 0; j < 6; j++)
        {
			cell = packDic[j];
			if(cell == null || cell.thisVO == null)
			{
				isFull = false;
				break;
			}
        }
        return isFull;
    }

    /// <summary>
    /// Handles the learn button. It first puts any result still held in addSkillVO into its slot,
    /// then refuses with an alert when all slots are full. It sends at once with mode 1 when
    /// auto-buy is on, asks for confirmation when need_gold is above zero, and otherwise sends with
    /// mode 0.
    /// </summary>
    void onGetSkill(GameObject go)
    {
		if (!isCanGrow) return;

		if (addSkillVO != null)
		{
			if (packDic.ContainsKey (addSkillVO.skill_index)) {
				// The slot receives the bag item for the configured material, not the held skill.
				ToolVO temp = PackListUtil.getInstance().getVoInBag(needID.ToString(),false);
				packDic[addSkillVO.skill_index].setData(temp);
				if (skillList.IndexOf (addSkillVO.skill_id) == -1) {
					skillList.Add (addSkillVO.skill_id);
				}
			}

		}

		
        if (isSlotFull())
        {
            OperateAlert.getInstance().show(LanUtil.getValue("105496")); 
        }
        else
        {
            isGetSkillClick = true;
            if (buySomething.Selected)
            {
                yesHandler();
            }
            else
            {
                if (needMoney != null && needMoney.need_gold > 0)
                {
                    // The confirmation dialog only calls yesHandler on accept, so the guard stays
                    // open in case the dialog is dismissed.
                    isCanGrow = true;
                    MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("105495"), needMoney.need_gold), yesHandler, LanUtil.getValue("105494"), null,0,false,24,450,250, 480, true);
                }
                else
                {
                    isCanGrow = false;
                    getSkill.enable = false;
                    isGetSkillClick = true;
                    AppFacade.getInstance().SendNotification("sRealizePetSkill", 0);
                }
            }
        }
       
    }
    /// <summary>
    /// Sends the learn request with mode 1 and locks the button and the guard until a reply or an
    /// error unlocks them.
    /// </summary>
    void yesHandler()
    {
        isCanGrow = false;
        getSkill.enable = false;
        isGetSkillClick = true;
        AppFacade.getInstance().SendNotification("sRealizePetSkill", 1);
    }
	/// <summary>
	/// Toggles lock mode and applies it.
	/// </summary>
	public void onBtnClick(GameObject go)
    {
        PetSkillDataCenter.isLockState = !PetSkillDataCenter.isLockState;
        lockStateFun();
    }

    /// <summary>
    /// In lock mode the slot panel and lock button are moved under CutePetWindow.shadowContent, and
    /// each gets its own UIPanel two or three depths above the window so they draw over the shadow.
    /// Leaving lock mode destroys those panels and moves both back under content. The two effects
    /// are loaded only the first time and are toggled after that.
    /// </summary>
    public void lockStateFun()
    {
        
        if (PetSkillDataCenter.isLockState)
        {

            if (lockEffectAni == null)
            {
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_chongWu_suoDing","effects/petMount"),loadLockEffectComplete,null,loadError);
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_chongWu_suoDingAnNiu","effects/petMount"),loadBtnEffectComplete,null,loadError);
            }
            else
            {
                lockEffectAni.SetActive(true);
                btnEffectAni.SetActive(true);
            }
            skillPackPanel.transform.parent = CutePetWindow.shadowContent.transform;
            lockBtn.transform.parent = CutePetWindow.shadowContent.transform;
            skillPackPanel.AddComponent<UIPanel>();
            skillPackPanel.GetComponent<UIPanel>().depth = CutePetWindow.depth + 2;
            lockBtn.gameObject.AddComponent<UIPanel>();
            lockBtn.gameObject.GetComponent<UIPanel>().depth = CutePetWindow.depth+3;
        }
        else
        {
            if (lockEffectAni != null)
            {
                lockEffectAni.SetActive(false);
            }
            if (btnEffectAni != null)
            {
                btnEffectAni.SetActive(false);
            }
            Destroy(skillPackPanel.GetComponent<UIPanel>());
            Destroy(lockBtn.gameObject.GetComponent<UIPanel>());
            skillPackPanel.transform.parent = content.transform;
            lockBtn.transform.parent = content.transform;
        }
        CutePetWindow.setShadow();
    }
   
    void setSkillCellDepth(int depth)
    {
        foreach (KeyValuePair<int, PetSkillPackCell> item in packDic)
        {
            item.Value.setProDepth(depth);
        }
    }
    /// <summary>
    /// Replaces any earlier instance and puts the lock effect under this object. It hides the
    /// effect if lock mode was turned off while it loaded, then frees the loaded bundle.
    /// </summary>
    void loadLockEffectComplete(LoadParam param)
    {
        if (lockEffectAni != null)
        {
            GameObject.Destroy(lockEffectAni);
        }
		lockEffectAni = GameObject.Instantiate(param.assetbundle.Load("GUI_chongWu_suoDing",typeof(GameObject))
            , this.transform.localPosition
            , Quaternion.identity) as GameObject;
        lockEffectAni.transform.parent = this.transform;
        lockEffectAni.transform.localScale = new Vector3(1f, 1f, 1f);
        lockEffectAni.transform.localPosition = new Vector3(138f, -170f, -20f);
        lockEffectAni.transform.eulerAngles = new Vector3(0, 0, 0);
		EffectUtil.resetShader(lockEffectAni.transform,false,true);
        if (!PetSkillDataCenter.isLockState)
        {
            lockEffectAni.SetActive(false);
        }
        LoadManager.getInstance().removeResource(param.url);
    }
    /// <summary>
    /// On a failed effect load, hides whichever lock effects already exist.
    /// </summary>
    void loadError(LoadRequest request)
    {
        if (btnEffectAni != null)
        {
            btnEffectAni.SetActive(false);
        }
        if (lockEffectAni != null)
        {
            lockEffectAni.SetActive(false);
        }
    }
    /// <summary>
    /// Same pattern as loadLockEffectComplete for the button effect.
    /// </summary>
    void loadBtnEffectComplete(LoadParam param)
    {
        if (btnEffectAni != null)
        {
            GameObject.Destroy(btnEffectAni);
        }
        btnEffectAni = GameObject.Instantiate(param.assetbundle.Load("GUI_chongWu_suoDingAnNiu", typeof(GameObject))
            , this.transform.localPosition
            , Quaternion.identity) as GameObject;
        btnEffectAni.transform.parent = this.transform;
        btnEffectAni.transform.localScale = new Vector3(1f, 1f, 1f);
        btnEffectAni.transform.localPosition = new Vector3(140f, -166f, -10f);
        btnEffectAni.transform.eulerAngles = new Vector3(0, 0, 0);

		EffectUtil.resetShader(btnEffectAni.transform,false,true);

        if (!PetSkillDataCenter.isLockState)
        {
            btnEffectAni.SetActive(false);
        }
        LoadManager.getInstance().removeResource(param.url);
    }
    /// <summary>
    /// Asks for the current money cost, shares the list with EatUtil, and fills each slot whose
    /// skill_index is a known slot; entries with other indexes are skipped.
    /// </summary>
    public void setPackListData(List<ProtoBeastSkill> listSkill)
    {
        petUtils.requestMoney(int.Parse(needID), needCount, copperCount);
        EatUtil.listSkill = listSkill;
        int endInt = listSkill.Count;
        for (int i = 0; i < endInt; i++)
        {
            if (packDic.ContainsKey (listSkill [i].skill_index)) {
				packDic [listSkill [i].skill_index].setData (listSkill [i]);
				
				if (skillList.IndexOf (listSkill [i].skill_id) == -1) {
					skillList.Add (listSkill [i].skill_id);
				}
			}
        }
    }
    /// <summary>
    /// Clears all four scheme cells before refilling them. Each skill_index must be 0 to 3, because
    /// the indexer is used without a check.
    /// </summary>
    public void setListData(List<ProtoBeastSkill> listSkill)
    {
        int endInt = listSkill.Count;
        //初始化容器信息
        for (int i = 0; i < 4; i++)
        {
            listDic[i].resetData();
        }
        for (int i = 0; i < endInt; i++)
        {
            listDic[listSkill[i].skill_index].setData(listSkill[i]);

			if (skillList.IndexOf (listSkill [i].skill_id) == -1) {
				skillList.Add (listSkill [i].skill_id);
			}
        }
        
    }
    public void rEatPetSkillList(PetSkillFuseVO vo)
    {

    }
    public void rEatPetSkillPack(PetSkillFuseVO vo)
    {

    }
    public void rEatPetSkill(PetSkillFuseVO vo)
    {

    }
    public void rListEatList(ProtoSkillCombine vo)
    {

    }
    public void setMoney()
    {
        copperLab.setText(MoneyConfig.makeMoneyString(copperCount, 1, true));
        setNeedMoneyLabel();
    }
    public void setPanelMoney(Proto51400152 data)
    {
        needMoney = data;
        setNeedMoneyLabel();
    }
    /// <summary>
    /// Does nothing until setPanelMoney has supplied a cost.
    /// </summary>
    void setNeedMoneyLabel()
    {
        if (needMoney != null)
        {
            moneylab.setText(MoneyConfig.makeMoneyString(needMoney.need_gold, 3, true));
        }
    }
    /// <summary>
    /// Refreshes the material and copper labels on every reply. During a learn request the skill is
    /// held and the learn effect is started; otherwise the slot is updated at once. Either way the
    /// check box is set again from the saved auto-buy flag.
    /// </summary>
    public void changePackSkill(ProtoBeastSkill vo)
    {
		desLab.text = LanUtil.getValue("105405") + "：" + ToolUtil.makeMaterialString(needID, needCount, desLab);
		copperLab.setText(MoneyConfig.makeMoneyString(copperCount,1,true));
        if (isGetSkillClick)
        {
            addSkillVO = vo;
            setNeedMoneyLabel();
            moneyCost.gameObject.SetActive(buySomething.Selected);
            moneylab.gameObject.SetActive(buySomething.Selected);
            playLearnEffect();
			
        }
        else
        {
            if (packDic.ContainsKey(vo.skill_index))
            {
                packDic[vo.skill_index].setData(vo);
				if (skillList.IndexOf (vo.skill_id) == -1) {
					skillList.Add (vo.skill_id);
				}
            }
        }
		buySomething.Selected = MountAndPetDataCenter.petSkillAutoBuy;
    }
    /// <summary>
    /// Reloads the pet model and the book when the selected model changed or the model was never
    /// loaded; those loads continue to endLearnEffect from loadPetModelComplete. Otherwise the
    /// existing objects are shown again and the effect goes on at once.
    /// </summary>
    void playLearnEffect()
    {


        AudioUtil.playPetSkillGet();
        if (currentModel != MountAndPetDataCenter.currentSelectPetModel || actionAni == null)
        {
            // currentModel records the id before a zero is replaced by the default model, so a
            // zero selection compares unequal on later calls and reloads each time.
            currentModel = MountAndPetDataCenter.currentSelectPetModel;
            if (MountAndPetDataCenter.currentSelectPetModel == 0)
            {
                MountAndPetDataCenter.currentSelectPetModel = 70000001;
            }
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(MountAndPetDataCenter.currentSelectPetModel.ToString(), "mounts"), loadPetModelComplete);
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_chongWu_bookAni","effects/petMount"), loadBookComplete);
        }
        else
        {
            bookAni.SetActive(true);
            actionAni.SetActive(true);
            actionAni.animation.Play("wait");
            endLearnEffect();
        }
    }
    /// <summary>
    /// Looks up the held skill's quality in the config and picks effectNameList[quality - 1]; for
    /// example quality 1 picks index 0. A failed load goes through loadError2 to switchOutEnd, so
    /// the request still finishes.
    /// </summary>
    void endLearnEffect()
    {
        int kArrInt = JsonUtil.getInt(MountEvolutionConfig.getSkillConfig(), addSkillVO.skill_id+".skillQuality");
        //技能光波
        skillEffectName = effectNameList[kArrInt - 1];
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(skillEffectName,"effects/petMount"), loadSkillEffectComplete,null,loadError2);
    }
   
    void loadError2(LoadRequest request)
    {
        switchOutEnd();
    }
    /// <summary>
    /// Places the glow at ten times scale, moves it over 2 seconds toward the slot panel area, and
    /// schedules switchOutEnd on the frame timer to end the sequence.
    /// </summary>
    void loadSkillEffectComplete(LoadParam param)
    {
        if (skillEffectAni != null)
        {
            GameObject.Destroy(skillEffectAni);
        }
        skillEffectAni = GameObject.Instantiate(param.assetbundle.Load(skillEffectName)
             , this.transform.localPosition
             , Quaternion.identity) as GameObject;
        skillEffectAni.transform.parent = this.gameObject.transform;
        skillEffectAni.transform.localScale = new Vector3(10f, 10f, 10f);
        skillEffectAni.transform.localPosition = new Vector3(168, -188, -20f);
        skillEffectAni.transform.eulerAngles = new Vector3(50, 120, 0);
		EffectUtil.resetShader(skillEffectAni.transform,false,true);

        iTween.MoveTo(skillEffectAni, iTween.Hash("position"
            , new Vector3(384, -121, -1f), "time"
            , 2, "islocal", true));
        FrameTimerManager.getInstance().add(30
            , 1
            , switchOutEnd);
        LoadManager.getInstance().removeResource(param.url);
    }
    /// <summary>
    /// Ends the learn sequence: it hides the model and book, destroys the glow, asks for the money
    /// cost again and writes the held skill into its slot. It then clears addSkillVO and unlocks
    /// the button and the guard for the next request.
    /// </summary>
    void switchOutEnd()
    {
		if (bookAni != null)
			bookAni.SetActive(false);
		if (actionAni != null)
			actionAni.SetActive(false);
        isGetSkillClick = false;
        GameObject.Destroy(skillEffectAni);
        if (packDic.ContainsKey(addSkillVO.skill_index))
        {
            petUtils.requestMoney(int.Parse(needID), needCount, copperCount);
            packDic[addSkillVO.skill_index].setData(addSkillVO);
			if (skillList.IndexOf (addSkillVO.skill_id) == -1) {
				skillList.Add (addSkillVO.skill_id);
			}
        }
        addSkillVO = null;
        getSkill.enable = true;
        isCanGrow = true;
    }
    /// <summary>
    /// Loads the model under the current id, plays its "wait" animation and continues to
    /// endLearnEffect, so the glow starts only after the model has loaded.
    /// </summary>
    void loadPetModelComplete(LoadParam param)
    {
        if (actionAni != null)
        {
            GameObject.Destroy(actionAni);
        }
        actionAni = GameObject.Instantiate(param.assetbundle.Load(MountAndPetDataCenter.currentSelectPetModel.ToString())
            , this.transform.localPosition
            , Quaternion.identity) as GameObject;
        actionAni.transform.parent = this.gameObject.transform;
        actionAni.transform.localScale = new Vector3(120f, 120f, 120f);
        actionAni.transform.localPosition = new Vector3(186f, -230f, -80f);
        actionAni.transform.eulerAngles = new Vector3(30f, 177f, 0f);
        actionAni.animation.Play("wait");
        endLearnEffect();
        LoadManager.getInstance().removeResource(param.url);
    }
    /// <summary>
    /// Only places the book; unlike the model load, it does not go on to the glow effect.
    /// </summary>
    void loadBookComplete(LoadParam param)
    {
        if (bookAni != null)
        {
            GameObject.Destroy(bookAni);
        }
        bookAni = GameObject.Instantiate(param.assetbundle.Load("GUI_chongWu_bookAni")) as GameObject;
        bookAni.transform.parent = this.transform;
        bookAni.transform.localScale = new Vector3(1f, 1f, 1f);
        bookAni.transform.eulerAngles = new Vector3(22, 23, 16);
        bookAni.transform.localPosition = new Vector3(186, -250, -180);
        LoadManager.getInstance().removeResource(param.url);
    }
    public void deletePackSkill(int skillIndex)
    {
        if (packDic.ContainsKey(skillIndex))
        {
            packDic[skillIndex].resetData();
        }
    }
    /// <summary>
    /// Called when a learn request fails; it clears the pending flag and unlocks the button and the
    /// guard.
    /// </summary>
    public void getSkillError()
    {
        isGetSkillClick = false;
        getSkill.enable = true;
        isCanGrow = true;
    }
    /// <summary>
    /// Builds the UI on the first call only. It asks for the scheme list only when a pet is
    /// selected, and asks for the slot pack list every time.
    /// </summary>
    public void init()
    {
        if (!isCreateCom)
        {
            createUI();
        }
        if (MountAndPetDataCenter.currentSelectPet != 0)
        {
            AppFacade.getInstance().SendNotification("sGetPetSkillList");
        }
        AppFacade.getInstance().SendNotification("sGetPetSkillPackList");
    }
    /// <summary>
    /// Stops any pending ActiveClick, resets the scheme cells if the UI was built, and frees the
    /// loaded effect, model and per-skill resources. It then destroys the effect objects and
    /// empties the shared skillList.
    /// </summary>
    public void dispose()
    {
       FrameTimerManager.getTimer("default").remove(ActiveClick);
       if (bgList != null && bgList.Count > 0)
       {
           DestoryUtil.disposeUIAtlasSimpleBg(bgList);
       }
        // imgConteng is set only by createUI, so this check skips the reset when the UI was never
        // built.
        if (imgConteng != null)
        {
            for (int i = 0; i < 4; i++)
            {
                listDic[i].resetData();
            }
        }
        if (getSkill != null)
        {
            getSkill.enable = true;
        }
        isGetSkillClick = false;

        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongWu_suoDing","effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongWu_suoDingAnNiu","effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongWu_bookAni","effects/petMount"));
        for (int i = 0; i < 4; i++)
        {
            LoadManager.getInstance().removeResource(UrlManager.ModelPath(effectNameList[i],"effects/petMount"));
        }
        skillEffectName = "";
        LoadManager.getInstance().removeResource(UrlManager.ModelPath(MountAndPetDataCenter.currentSelectPetModel.ToString(),"mounts"));
        disposeObj();
		int endInt = skillList.Count;
		for (int i = 0; i < endInt; i++) {
			LoadManager.getInstance ().removeResource(UrlManager.ModelPath(skillList [i].ToString(),"effects/petMount"));

		}
		// skillList is static, so clearing it also empties it for any other instance.
		skillList.Clear ();

        if (clickDescPanel != null)
        {
            clickDescPanel.dispose();
            clickDescPanel = null;
        }
    }
    /// <summary>
    /// Destroys each effect object that exists and sets its field to null, so later loads and
    /// checks start from scratch.
    /// </summary>
    void disposeObj()
    {
        if (bookAni != null)
        {
            GameObject.Destroy(bookAni);
            bookAni = null;
        }
        if (actionAni != null)
        {
            GameObject.Destroy(actionAni);
            actionAni = null;
        }
        if (skillEffectAni != null)
        {
            GameObject.Destroy(skillEffectAni);
            skillEffectAni = null;
        }
        if (lockEffectAni != null)
        {
            GameObject.Destroy(lockEffectAni);
            lockEffectAni = null;
        }
        if (btnEffectAni != null)
        {
            GameObject.Destroy(btnEffectAni);
            btnEffectAni = null;
        }
    }
    public bool isCreated()
    {
        return isCreateCom;
    }
	 public string getTitle()
	{
		return LanUtil.getValue("105478");
	}
	public string getEnglishTitle()
	{
		return "PetSkill";
	}
}
