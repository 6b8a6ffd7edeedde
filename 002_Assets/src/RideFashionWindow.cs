/*
 * Shows the ride grades whose type is 1 in a horizontal drag list, and shows the selected grade as
 * a rotating model beside either a stat-comparison panel (type 0) or an unlock/level-up panel
 * (type 1). Selection comes through the static RideDisplayCell.OnClick callback into SelectRide.
 * SelectRide stores curGradeVO, loads or swaps the model, and calls UpdateData, which builds
 * whichever panel it needs on first use and refreshes it. Buttons share one OnClick handler that
 * tells them apart by GameObject name and sends facade notifications. The mediator is registered
 * in OnStart and removed by name in destroy. SetOpenData may set a forced ride id, which InitUI
 * reads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class RideFashionWindow : SubWindow
{
    private DragList dragList;
    private UILabel labName;
    private Button btnChange;
    private Button btnUnlock;
    private Button btnLevelUp;
    private Button btnLevelUpAuto;

    /// <summary>
    /// Grade shown by the right-hand panels. It stays null until the first selection, and
    /// UpdateData and OnClick return early while it is null.
    /// </summary>
    private RideGradeVO curGradeVO;
    /// <summary>
    /// Cell currently highlighted. SelectRide turns its selection off before another cell takes its
    /// place.
    /// </summary>
    public RideDisplayCell selectedCell;

    /// <summary>
    /// Created on the first selection with SetRideEffect as its load callback, then reused through
    /// ChangeModel for later selections.
    /// </summary>
    private RotationModel ratationModel;

    private PropertyCeil propertyHP;
    private PropertyCeil propertyAttack;
    private PropertyCeil propertyDefense;
    private PropertyCeil propertyMoveSpeed;
    
    private UILabel labTitleProperty;
    private UILabel labTitleItem;
    private UILabel labLevelCur;
    private UILabel labLevelNext;
    private UISprite sprLevelJian;
    private UILabel labHPCur;
    private UILabel labHPNext;
    private UISprite sprHPJian;
    private UILabel labSpeedCur;
    private UILabel labSpeedNext;
    private UISprite sprSpeedJian;
    private UILabel labExp;

    private RideFashionMediator mediaor;
    private UILabel labItemName;
    private ToolImage toolItem;

    private GameObject propertyContainer;
    private GameObject magicContainer;
    /// <summary>
    /// Parented to content rather than magicContainer, so hiding magicContainer does not hide it.
    /// Only UpdateMagicData sets its visibility.
    /// </summary>
    private GameObject wainingContainer;
    
    private UISprite itemRedPoint;

    /// <summary>
    /// Root of the loaded model. SelectRide clears it, so effect loads that finish before the new
    /// model arrives see null in loadMountEffect and attach nothing.
    /// </summary>
    private GameObject _avatar;
    
    /// <summary>
    /// One stat row: a caption, the current value, and a second line with an arrow for the gain.
    /// The gain line appears only when the gain is positive.
    /// </summary>
    private class  PropertyCeil
    {
        public UILabel   labText;
        public UILabel   labValue;
        public UILabel   labNextValue;
        public UISprite  sprJian;
        public GameObject content;
        
        public PropertyCeil(GameObject parent,int x, int y)
        {
            content = UICreate.createGameObject(parent, x, y);
            
            labText = UICreate.createLabelType(content, "", 107, -130, 0, 200, 30, 22);
            labValue = UICreate.createLabelType(content, "", 106, -20, 0, 200, 30, 22);
            labNextValue = UICreate.createLabelType(content, "", 108, -20, -40, 200, 30, 22);
            sprJian = UICreate.createUISprite(content, "up_arrow", -50f, -40f);
            // Turns the arrow sprite by -90 degrees about Z. CreateMagic turns its three arrows
            // the same way.
            sprJian.transform.localEulerAngles = new Vector3(0,0,-90);
            sprJian.gameObject.SetActive(false);
        }
        
        public void SetValue(string text, int value, int nextValue)
        {
            labText.text  = text + " :";
            labValue.text = value.ToString();
            // A zero or negative gain blanks the second line and hides the arrow. Example: value
            // 100 with nextValue 20 shows "100" and "+20"; nextValue -10 shows only "100".
            if (nextValue <= 0)
            {
                sprJian.gameObject.SetActive(false);
                labNextValue.text = "";
            }
            else
            {
                sprJian.gameObject.SetActive(true);
                labNextValue.text = "+" + nextValue;
            }
        }
    }
    
    protected override void OnStart()
    {
        z = -400;
        InitUI();
        // The mediator is built after InitUI, so the window's widgets already exist when it is
        // registered. destroy removes it by the name "RideFashionMediator".
        mediaor = new RideFashionMediator(this);
        AppFacade.getInstance().RegisterMediator(mediaor);
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // Resets content to the parent origin once the base later-start step has run.
        content.transform.localPosition = Vector3.zero;
    }

    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        base.destroy();
        // The drag list is disposed and nulled after the base teardown, and the null check makes a
        // repeated destroy skip it.
        if (dragList != null)
        {
            dragList.dispose();
            dragList = null;
        }
        AppFacade.getInstance().RemoveMediator("RideFashionMediator");
    }

    private void ShowSkillbyindex()
    {
    }

    private void UpdateDragList()
    {
        // Reads the "grade" map from the ride config, parses each key as an int grade id and keeps
        // only grades of type 1. A key that is not an integer makes int.Parse throw. List order
        // follows the dictionary's key enumeration.
        Dictionary<string,object> config = RideManager.GetInstance().GetConfig();
        Dictionary<string,object> gradeMap = JsonUtil.getMiniObject(config, "grade") as Dictionary<string, object>;
        List<object> gradeVOList  = new List<object>();
        RideGradeVO gradeVO;
        foreach (string key  in gradeMap.Keys)
        {
            gradeVO = RideManager.GetInstance().GetGradeVO(int.Parse(key));
            if (gradeVO.type == 1)
                gradeVOList.Add(gradeVO);
        }
        
        dragList.setListData(gradeVOList);
    }
    
    /// <summary>
    /// Builds the four stat rows once, stacked 80 units apart. Later calls return at once because
    /// propertyContainer is set.
    /// </summary>
    private void CreateNormal()
    {
        if (propertyContainer != null)
            return;
        propertyContainer = UICreate.createGameObject(content, 700, -45, -400);
        propertyContainer.transform.name = "PropertyContainer";
        
        propertyHP = new PropertyCeil(propertyContainer, 0, 0);
        propertyAttack = new PropertyCeil(propertyContainer, 0, -80);
        propertyDefense = new PropertyCeil(propertyContainer, 0, -160);
        propertyMoveSpeed = new PropertyCeil(propertyContainer, 0, -240);
    }
    
    /// <summary>
    /// Builds the unlock/level-up panel once. The placeholder label texts are overwritten by
    /// UpdateMagicData on every refresh.
    /// </summary>
    private void CreateMagic()
    {
        if(magicContainer != null)
            return;
        
        magicContainer = UICreate.createGameObject(content, 660, -50, -400);
        
        labTitleProperty = createTitle(magicContainer,"",0,0);
        
        var labCurText = UICreate.createLabelType(magicContainer, LanUtil.getValue("현재Lv:"), 101, -107, -45, 200, 30, 20);
        labLevelCur = UICreate.createLabelType(magicContainer, "1级", 101, -13, -45, 200, 30, 20);
        labLevelNext = UICreate.createLabelType(magicContainer, "2级", 108, 70, -45, 200, 30, 20);
        sprLevelJian = UICreate.createUISprite(magicContainer, "up_arrow", 43f, -45f);
        sprLevelJian.transform.localEulerAngles = new Vector3(0, 0, -90);
        
        var labMoveSpeedText = UICreate.createLabelType(magicContainer, LanUtil.getValue("이속증가:"), 101, -107, -75, 200, 30, 20);
        labSpeedCur = UICreate.createLabelType(magicContainer, "234", 101, -13, -75, 200, 30, 20);
        labSpeedNext = UICreate.createLabelType(magicContainer, "234", 108, 70, -75, 200, 30, 20);
        sprSpeedJian = UICreate.createUISprite(magicContainer, "up_arrow", 43f, -75f);
        sprSpeedJian.transform.localEulerAngles = new Vector3(0, 0, -90);
        
        var labHPText = UICreate.createLabelType(magicContainer, LanUtil.getValue("HP추가:"), 101, -107, -105, 200, 30, 20);
        labHPCur = UICreate.createLabelType(magicContainer, "12345678", 101, -13, -105, 200, 30, 20);
        labHPNext = UICreate.createLabelType(magicContainer, "12345678", 108, -13, -130, 200, 30, 20);
        sprHPJian = UICreate.createUISprite(magicContainer, "up_arrow", -30f, -130f);
        sprHPJian.transform.localEulerAngles = new Vector3(0, 0, -90);
        
        labExp = UICreate.createLabelType(magicContainer, LanUtil.getValue("해제아이템:0"), 101, -107, -160, 225, 60, 20);
        
        labTitleItem = createTitle(magicContainer,"",0,-200);
        // Item slot that shows the unlock item while locked and the level-up item once unlocked,
        // each with its owned and needed counts.
        toolItem = UICreate.create<ToolImage>(magicContainer, 0, -275, 0);
        toolItem.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        toolItem.cellType = PackConfig.cellClickType.DEFAULT;
        
        // Red dot drawn 5 depth units above the item slot so it renders on top.
        itemRedPoint = UICreate.createUISprite(toolItem.gameObject, "hongdian", 35f, 35f);
        itemRedPoint.depth = toolItem.getDepth() + 5;
        
        wainingContainer = UICreate.createGameObject(content, 30f, -415f);
        UISprite sprInfo = UICreate.createUISprite(wainingContainer, "th", 0, 0);
        UILabel labInfo = UICreate.createLabelType(wainingContainer, LanUtil.getValue("해제후 추가속성 및 탈것외형 획득"), 101, 15, 0, 325, 30, 20);
        
        //按钮---------------
        btnUnlock = UICreate.createButton(magicContainer, LanUtil.getValue("해제"),  53, -362, 154, 56, 28);
        // OnClick matches this name, so the button name and the string compared there must stay
        // the same; the same holds for the two buttons below.
        btnUnlock.name = "BtnUnlock";
        btnUnlock.onClick = OnClick;
        
        btnLevelUp = UICreate.createButton(magicContainer, LanUtil.getValue("육성"),  -107, -363, 154, 56, 28);
        btnLevelUp.name = "BtnLevelUp";
        btnLevelUp.onClick = OnClick;
        btnLevelUpAuto = UICreate.createButton(magicContainer, LanUtil.getValue("자동 길들이기"),  -264, -363, 154, 56, 28);
        btnLevelUpAuto.name = "BtnLevelUpAuto";
        btnLevelUpAuto.onClick = OnClick;
    }
    
    private void UpdateMagicData()
    {
        CreateMagic();
        // A null fashion VO for this grade means the grade is not yet unlocked.
        RideFashionVO curFashionVO = RideManager.GetInstance().GetFashionVO(curGradeVO.id);

        // True when no fashion VO exists, which is the locked state. The locked branch below runs
        // when this is true.
        bool isFashionUnlock       = curFashionVO == null; //未解锁
        
        wainingContainer.SetActive(isFashionUnlock);    //解锁提示
        labExp.gameObject.SetActive(!isFashionUnlock);  //经验显示
        
        btnUnlock.gameObject.SetActive(isFashionUnlock);
        btnChange.gameObject.SetActive(!isFashionUnlock);

        // Re-enables btnChange and restores OnClick, because UpdateNormalData may have greyed it
        // and pointed it at ShowTips.
        btnChange.SetBtnGray(false);
        btnChange.onClick = OnClick;
        
        if(isFashionUnlock)
        {
            ToolVO vo = MoreUtil.PackVo(curGradeVO.unlockItem);
            toolItem.Value = vo;
            toolItem.showItemCount = false;
            
            // Red dot shows once the owned count meets the need. Example: with 5 needed, owning 5
            // shows it and owning 4 hides it.
            int itemCount = (int)PackListUtil.getInstance().getDragInfoVO(curGradeVO.unlockItem, true).counts;
            toolItem.SetNeedCount(itemCount, curGradeVO.unlockItemCount);

            labTitleProperty.text = LanUtil.getValue("해제속성");
            labTitleItem.text = LanUtil.getValue("해제아이템");

            labLevelCur.text = "[ff1400]" + LanUtil.getValue("미해제");
            labExp.text  = "";
            labLevelNext.text = "";
            
            btnLevelUp.gameObject.SetActive(false);
            btnLevelUpAuto.gameObject.SetActive(false);
            sprLevelJian.gameObject.SetActive(false);
            
            itemRedPoint.gameObject.SetActive(curGradeVO.unlockItemCount <= itemCount);

            // While locked, the current stats read 0 and the "next" stats preview level 1, taken
            // from index 0 of each list.
            labHPCur.text = "0";
            labSpeedCur.text = "0";
            
            labHPNext.text = curGradeVO.hpList[0].ToString();
            labSpeedNext.text = curGradeVO.moveSpeedList[0].ToString();
        }
        else
        {
            ToolVO vo = MoreUtil.PackVo(RideManager.GetInstance().levelUpItem);
            toolItem.Value = vo;

            int itemCount = (int)PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true).counts;
            // Levelling needs one level-up item per step, so the slot shows the owned count
            // against 1.
            toolItem.SetNeedCount(itemCount, 1);
            string levelText = LanUtil.getValue("레벨");
            
            labTitleProperty.text = LanUtil.getValue("속성증가");
            labTitleItem.text = LanUtil.getValue("육성아이템");

            // At max level the next-level labels, the arrows and both level-up buttons are hidden,
            // and a max message replaces the experience text.
            bool isMaxLevel = curFashionVO.level == curGradeVO.maxLevel;
            
            sprHPJian.gameObject.SetActive(!isMaxLevel);
            sprSpeedJian.gameObject.SetActive(!isMaxLevel);
            
            btnLevelUp.gameObject.SetActive(!isMaxLevel);
            btnLevelUpAuto.gameObject.SetActive(!isMaxLevel);
            
            sprLevelJian.gameObject.SetActive(!isMaxLevel);
            itemRedPoint.gameObject.SetActive(!isMaxLevel && itemCount > 0);
            
            labLevelCur.text = curFashionVO.level + levelText;
            
            // Level is 1-based: level 3 reads index 2 for current stats and index 3 for next.
            // Index level is read only below max, so each list needs maxLevel entries.
            labSpeedCur.text = curGradeVO.moveSpeedList[curFashionVO.level - 1].ToString();
            labHPCur.text = curGradeVO.hpList[curFashionVO.level - 1].ToString();
            
            if(isMaxLevel)
            {
                labLevelNext.text = "";
                labHPNext.text = "";
                labSpeedNext.text = "";
                labExp.text = "[41ff00]" + LanUtil.getValue("해당 탈것 변환 Max");
            }
            else
            {
                labLevelNext.text = (curFashionVO.level + 1) + levelText;
                
                labHPNext.text = curGradeVO.hpList[curFashionVO.level].ToString();
                labSpeedNext.text = curGradeVO.moveSpeedList[curFashionVO.level].ToString();
                labExp.text = LanUtil.getValue("다음Lv 필요: ") + curFashionVO.nextExp;
            }
        }
    }

    private void InitUI()
    {
        setSize(800, 450);
        abt = LanUtil.getValue("탈것코스튬");

        // Raises the window's render-queue base. The model and effect queues set later in
        // SetRideEffect and loadMountEffect sit at or above it.
        updateReaderQ(3403);
        //底
        Image bgImageLeft = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/zqdz.png"), 365, -200, 308, 324);
        bgImageLeft.setEnable(false);
        bgImageLeft.setGray(false);
        bgImageLeft.setDepth(-1);

        //左列表
        Image bgImageRight = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/zqdz2.png"), 520, -140, 49, 214);
        bgImageRight.setEnable(false);
        bgImageRight.setGray(false);
        bgImageRight.setDepth(0);

        //右侧内容
        Image bgImage3 = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/fq_bg.png"), 400, -195, 775, 364);
        bgImage3.setEnable(false);
        bgImage3.setGray(false);
        bgImage3.setDepth(-2);


        labName = UICreate.createLabelType(bgImageLeft.gameObject, "", 101, 155, 70, 1, 1, 20);
        labName.depth = 1;

        // Horizontal list with one row of cells. OnComplete clears the forced ride id once the
        // list finishes.
        dragList = new DragList(content, new Vector4(0f, -135f, 206f, 360f), DragList.Horizontal, "dragList");
        dragList.setCell<RideDisplayCell>(78, 206, 1, 1, 0f);
        dragList.setLocation(110, -60, -400);
        dragList.setBarVisible(false);
        int depth = getParentDepth() + 1;
        dragList.depth = depth;
        dragList.dragable(true);
        dragList.onComplete = OnComplete;

        // OnClick and isSelectFirst are static on RideDisplayCell, so this window overwrites
        // whatever handler was set before. The first cell is auto-selected unless a forced ride
        // was requested or showGrade is 1000 or more. isForecing is consumed here, so it only
        // matters if SetOpenData ran before InitUI.
        RideDisplayCell.OnClick = SelectRide;
        RideDisplayCell.isSelectFirst = !isForecing && RideManager.GetInstance().showGrade  < 1000;
        isForecing = false;
        
        // Lives on content rather than on either panel, so it stays visible in both modes. Its
        // click handler is set by the panel refresh methods.
        this.btnChange = UICreate.createButton(content, LanUtil.getValue(112001),  710, -413, 154, 56, 28);
        btnChange.name = "BtnChange";

        UpdateDragList();
    }
    
    /// <summary>
    /// Reloads the list data from the ride config.
    /// </summary>
    public void UpdateShow()
    {
        UpdateDragList();
    }
    
    /// <summary>
    /// Compares the selected grade (gradeVO) with the player's current grade (the local curGradeVO,
    /// which shadows the field). Each row shows the current value and the gain. Example: current hp
    /// 500 and selected hp 650 show "500" and "+150".
    /// </summary>
    private void UpdateNormalData()
    {
        CreateNormal();
        btnChange.gameObject.SetActive(true);
        
        RideGradeVO gradeVO = this.curGradeVO;
        // Below the grade's needLevel the button is greyed and a click only shows a tip.
        bool isActive = RideManager.GetInstance().level >= gradeVO.needLevel;
        btnChange.SetBtnGray(!isActive);
        
        if (isActive)
        {
            btnChange.onClick = OnClick;
        }
        else
        {
            btnChange.onClick = ShowTips;
        }

        RideGradeVO curGradeVO = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().grade);
        
        propertyHP.SetValue(LanUtil.getValue(112002), curGradeVO.hp, gradeVO.hp - curGradeVO.hp);
        propertyAttack.SetValue(LanUtil.getValue(112003), curGradeVO.attack, gradeVO.attack - curGradeVO.attack);
        propertyDefense.SetValue(LanUtil.getValue(112004), curGradeVO.defense, gradeVO.defense - curGradeVO.defense);
        propertyMoveSpeed.SetValue(LanUtil.getValue(112005), curGradeVO.moveSpeed, gradeVO.moveSpeed - curGradeVO.moveSpeed);
    }

    /// <summary>
    /// Refreshes every visible cell, then the panel for the grade type, then shows only the
    /// matching container. Each container is null-checked because only one may have been built.
    /// </summary>
    public void UpdateData()
    {
        if(curGradeVO == null)
            return;
        
        List<ListCell> list = dragList.getTileList.cellList;
        for (int i = 0; i < list.Count; i++)
        {
            (list[i] as RideDisplayCell).UpdateData();
        }
        
        if (curGradeVO.type == 0)
            UpdateNormalData();
        else
            UpdateMagicData();

        if (propertyContainer)
            propertyContainer.SetActive(curGradeVO.type == 0);

        if(magicContainer)
            magicContainer.SetActive(curGradeVO.type == 1);
    }

    /** 切换坐骑 */
    private void SelectRide(RideDisplayCell cell, RideGradeVO gradeVO)
    {
        if (selectedCell) selectedCell.SetSelectState(false);
        cell.SetSelectState(true);
        // Only the first selection scrolls the list to the chosen cell. Later clicks leave the
        // scroll position alone.
        if(startSelect)
        {
            dragList.jumpToVerticalPage(cell.cellSeqIndex, false);
            startSelect = false;
        }
        selectedCell = cell;

        curGradeVO = gradeVO;

        //名称
        string[] chars = System.Text.RegularExpressions.Regex.Split(gradeVO.gradeName, "");
        labName.text = string.Join("\n", chars);

        string strPath = UrlManager.ModelPath(gradeVO.resName, "mounts");
        // Cleared before the model changes so effect loads still pending for the previous model
        // find no avatar.
        _avatar = null;
        if (ratationModel == null)
        {
            ratationModel = UICreate.createRotationModel(content, strPath, 0, 0, 0, null);
            ratationModel.SetLocation(365, -310, -130);
            ratationModel.setColliderCenter(76, 140, 0);
            ratationModel.rotationY = 130;
            ratationModel.loadFinishCallback = SetRideEffect;
        }
        else ratationModel.ChangeModel(strPath);

        UpdateData();
    }

    /// <summary>
    /// Runs when the model finishes loading. Each effect-point entry is a list of [hook path, child
    /// effect name, UI effect asset name, ?, [rx, ry, rz]]. For each entry the child at hook/name
    /// is hidden. If the UI effect name is not empty, that asset is loaded with the data packed
    /// into a string dictionary, which loadMountEffect parses back.
    /// </summary>
    private void SetRideEffect(GameObject go)
    {
        _avatar = go;
        EffectUtil.SetRenderQueue(_avatar.transform, 3401);

        // 四大骑士变着色有问题，强制设置判断一波
        if (go.name == "600000003")
        {
            string effectName = "ZQ_3_JYTLJ_TX";
            var trans = go.transform.FindChild(effectName);
            // The child is looked up only directly under the model root, and a missing child is
            // skipped.
            if (trans)
            {
                if (trans.renderer != null && trans.renderer.material != null)
                {
                    for (int i = 0; i < trans.renderer.materials.Length; i++)
                    {
                        trans.renderer.materials[i].renderQueue = 5400;
                    }
                }
            }
        }
        
        List<object> effectList = RideManager.GetInstance().GetEffectPoint(curGradeVO.resName);
        if (effectList != null)
        {
            int count = effectList.Count;

            string name;
            string effectName;
            string uieffectName;
            for (int i = 0; i < count; i++)
            {
                List<object> curList = effectList[i] as List<object>;
                
                effectName = curList[0].ToString();
                name = curList[1].ToString();
                uieffectName = curList[2].ToString();
                
                // Paths like "2.4.1" address entry 2, slot 4, element 1, which is the y rotation.
                float ex = JsonUtil.getFloat(effectList, i + ".4.0");
                float ey = JsonUtil.getFloat(effectList, i + ".4.1");
                float ez = JsonUtil.getFloat(effectList, i + ".4.2");

                var trans = _avatar.transform.Find(effectName + "/" + name);
                if (trans)
                {
                    trans.gameObject.SetActive(false);
                }

                if (uieffectName != "")
                {
                    Dictionary<string,string> cusParam = new Dictionary<string, string>();
                    cusParam["effectName"] = name;
                    cusParam["effectPoint"] = effectName;
                    cusParam["uieffectName"] = uieffectName;
                    cusParam["rx"] = ex.ToString();
                    cusParam["ry"] = ey.ToString();
                    cusParam["rz"] = ez.ToString();
                    string uiEffectUrl = UrlManager.ModelPath(uieffectName, "effects/mainUI");
                    LoadManager.getInstance().LoadSceneUnity3d(uiEffectUrl, loadMountEffect, cusParam, null, null, 2);
                }
            }
        }
    }

    /// <summary>
    /// Load callback for one UI effect. It parses the rotation back from the strings, finds the
    /// hook under the current avatar and attaches a new instance with unit scale, zero position and
    /// that rotation. The loaded resource is released in both the found and the missing-hook case.
    /// Nothing happens if the avatar was cleared meanwhile.
    /// </summary>
    public void loadMountEffect(LoadParam param)
    {
        Dictionary<string,string> cusParam = param.customParam as Dictionary<string,string>;
        string effectName = cusParam["effectPoint"];
        float ex = float.Parse(cusParam["rx"]);
        float ey = float.Parse(cusParam["ry"]);
        float ez = float.Parse(cusParam["rz"]);
        Vector3 localeAngle = new Vector3(ex,ey,ez);
        if (_avatar != null)
        {
            Transform hookTransform = _avatar.transform.Find(effectName);
            if (hookTransform == null)
            {
                LoadManager.getInstance().removeResource(param.url);
                Debug.Log("找到不坐骑特效挂点：" + effectName);
            }
            else
            {
                GameObject effGo = Instantiate(param.assetbundle.Load(cusParam["uieffectName"], typeof(GameObject))) as GameObject;
                effGo.name = cusParam["uieffectName"];
                effGo.transform.parent = hookTransform;
                effGo.transform.localScale = Vector3.one;
                effGo.transform.localPosition = Vector3.zero;
                effGo.transform.localEulerAngles = localeAngle;
                
                EffectUtil.resetShader(effGo.transform);
                EffectUtil.SetRenderQueue(effGo.transform, 3405);
                
                LoadManager.getInstance().removeResource(param.url);
            }
        }
    }

    /// <summary>
    /// Set as btnChange's click handler while the player is below the grade's needLevel.
    /// </summary>
    private void ShowTips(GameObject go)
    {
        FloatTextControl.Show(LanUtil.getValue(112006));
    }
    
    private void OnClick(GameObject go)
    {
        if(curGradeVO == null)
            return;
        string name = go.transform.name;
        if (name == "BtnChange")
        {
            var changeRide = new msg.RideShow();
            // Type 1 grades are sent as a fashion display and other types as a normal grade
            // display.
            changeRide.showFashion = curGradeVO.type == 1;
            changeRide.showGrade = (uint)curGradeVO.grade;
            AppFacade.getInstance().SendNotification("sChangeShow", changeRide);
        }
        else if(name == "BtnUnlock")
        {
            AppFacade.getInstance().SendNotification("sRideFashionActive", curGradeVO.grade);
        }
        else if (name == "BtnLevelUp")
        { 
            PackInfoVO levelupItemInfo = PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true);
            int itemCount = (int) levelupItemInfo.counts;
            // With no level-up item owned, a message shows and quick-buy opens for that item
            // instead of sending the request.
            if (itemCount == 0)
            {
                FloatTextControl.Show(LanUtil.getValue("탈것단 부족"));
                // 跳转道具的途径
                MallConfig.QuickBuy(RideManager.GetInstance().levelUpItem);
            }
            else
                AppFacade.getInstance().SendNotification("sRideFashionLevelUp", curGradeVO.grade);
        }
        else if (name == "BtnLevelUpAuto")
        {
            PackInfoVO levelupItemInfo = PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true);
            int itemCount = (int) levelupItemInfo.counts;
            if (itemCount == 0)
            {
                FloatTextControl.Show(LanUtil.getValue("탈것단 부족"));
                // 跳转道具的途径
                MallConfig.QuickBuy(RideManager.GetInstance().levelUpItem);
            }
            else
                AppFacade.getInstance().SendNotification("sRideFashionLevelUpAuto", curGradeVO.grade);
        }
    }
    
    private void OnComplete(GameObject go)
    {
        // Clears the forced ride id once the list completes, so later list builds do not force
        // that ride again.
        RideDisplayCell.forceShowRideID = 0;
    }
    
    private  void OnBtnClick(GameObject go)
    {
        destroy();
    }

    /// <summary>
    /// Title bar with a 220x44 background sprite. It returns only the label, whose text callers set
    /// later.
    /// </summary>
    private UILabel createTitle(GameObject parent,string title,float x = 0, float y = 0)
    {
        GameObject go = UICreate.createGameObject(parent, x, y);
        go.name = "di";
        UISprite spriteBg = UICreate.createUISprite(go, "title", 0f, 0f);
        spriteBg.depth = 1;
        UILabel label = UICreate.createLabelType(go, title, 101024, 0, 0, 1, 1, 20);
        spriteBg.SetDimensions(220, 44);
        return label;
    }
    
    /// <summary>
    /// True until the first SelectRide, which scrolls the list and then clears it.
    /// </summary>
    private bool startSelect = true;
    private bool isForecing = false;
    /// <summary>
    /// The forced ride id is reset and then parsed from data's string form. A failed parse leaves
    /// 0, so isForecing stays false. Example: "12" forces ride 12; "abc" forces none.
    /// </summary>
    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        if (data == null)
            return;

        RideDisplayCell.forceShowRideID = 0;
        int.TryParse(data.ToString(), out RideDisplayCell.forceShowRideID);
        isForecing = RideDisplayCell.forceShowRideID != 0;
    }
    
    /// <summary>
    /// Only item additions of the level-up item are handled. The count and red dot are refreshed,
    /// and the dot shows only while btnLevelUp is visible. toolItem is null until the fashion panel
    /// exists.
    /// </summary>
    internal void ChangeItems(UpdateVO updateVO)
    {
        if (toolItem == null)
            return;
        
        if (updateVO.type == UpdateConfig.ADD)
        {
            for (int i = 0; i < updateVO.uList.Count; ++i)
            {
                var changeData = updateVO.uList[i];
                if(ToolUtil.equalsId(changeData.id, RideManager.GetInstance().levelUpItem))
                {
                    int itemCount = (int)PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true).counts;
                    toolItem.SetNeedCount(itemCount, 1);
                    itemRedPoint.gameObject.SetActive(btnLevelUp.gameObject.activeSelf && itemCount > 0);
                }
            }
        }
    }
}
