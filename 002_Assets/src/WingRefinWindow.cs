/*
 * Builds and drives the wing refining window, which shows the equipped wing's growth ("refin")
 * percentage, HP and damage bonuses, and a 3D model of the wing. OnStart registers a mediator,
 * loads the equipped wing into the shared WingRefinData singleton, picks the plumage set for the
 * wing's grade and builds the UI. The lower panel shows one of three views: plumage cells that add
 * growth, a requirements panel for activating or upgrading to the next wing, or a max-grade
 * banner. Server replies come back through ActiveWingOrUP_back and RefinWing_back, which reload
 * the equipped wing and rebuild the affected UI. The model's hidden parts and effects are switched
 * from the config's "surface" entries.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class WingRefinWindow : Window {

    private LuaButtonList buttonList;
    private UILabel hpTxt;
    private UILabel hurtAttachTxt;
    private bool ishavewing;
    private GameObject WingModel;
    private string RefinMaterialid;
    private int Refinneed;
    public static WingRefinWindow _instance;
    private int oldratio;
    private string modelindex;
    private WingRefinMediator mediator;
    private SimpleBg wingBG;
    private UILabel tishi;
    private WingRefinData wingRefinData;
    private Button RefinBtn;
    private Button getWings;
    private UIAtlasImage maxMsg;
    private UIAtlasImage number;
    private Dictionary<string, RefinValue> refinList;
    /// <summary>
    /// The three canActive flags are written by SetActiveOrUpUI and read by OnBtnClick, which
    /// checks them in the order level, class change, item.
    /// </summary>
    private bool canActive_Lv = true;  //等级是否满足
    private bool canActive_Occ = true;  //转职是否满足
    private bool canActive_Item = true;  //物品是否足够

    private EquipVO nextWing;
    private int currentId;
    /// <summary>
    /// Maps each plumage item id to the growth amount it adds, as given in the "refine" config row
    /// for the current wing grade.
    /// </summary>
    private Dictionary<string, object> useRefinPlumages;  // 透出什么技术翅膀
    private List<PlumageRefinCell> cellList;  //技术翅膀

    private NumberImage fightingImage;
    private UILabel ActiveParentLab;
    /// <summary>
    /// Growth is a fraction, so 1 means 100% and every "&gt;= 1" check below treats the wing as
    /// fully grown.
    /// </summary>
    private float CurrentRefin;  //当前翅膀技术等级
    private UILabel notActiveParentLab;

    private UILabel refinTxt;
    private string refinStr;
    private string hpStr;
    private string hurtStr;
    private UILabel wingName;
    private List<object> hpData;
    private List<object> hurtData;
    private UILabel gradeLab;
    private ToolVO needItem;
    private float totleRefin;
    private GameObject activeEffect;
    private UIEffect effect;

    protected override void OnStart()
    {
        // The mediator is registered before any UI exists and is removed again in destroy.
        mediator = new WingRefinMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);

        z = -550;
        // The wing data must be loaded before GetWingUIConfig and InitUI, because both read
        // Nowwingdata's id.
        wingRefinData = WingRefinData.getInstance();

        GetBodyWingData();
        GetWingUIConfig();
        InitUI();
    }

    private void GetWingUIConfig()
    {
        // The "refine" config is a list with one dictionary per wing grade, mapping plumage ids to
        // growth values.
        List<object> configs = wingRefinData.ReadWingConfig("refine");
        int grade = GetWingGrade();
        // Grade is 1-based, so a wing whose grade digit is 3 reads index 2; a grade of 0 would
        // index -1 and throw.
        object param = configs[grade - 1];  // 读取的时候是从0位置
        useRefinPlumages = param as Dictionary<string, object>;
    }

    public override void destroy()
    {
        // Clears the static handle so callers stop reaching this window after it closes.
        _instance = null;
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
    }


    //创建UI
    private void InitUI()
    {
        // Publishes this window through the static _instance before any child control is created.
        _instance = this;

        setSize(1000,540);

        GameObject buttongo = new GameObject();
        buttonList = buttongo.AddComponent<LuaButtonList>();
        buttongo.name = "ButtonList";
        buttongo.layer = content.layer;
        buttongo.transform.parent = content.transform;

        buttonList.setType(4, "WingRefinWindow", "ButtonSwitch");

        wingBG = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/chibang2.png"), 500, -235, 964, 440);

        hpTxt=UICreate.createLabel(content, "", 260, -416, 100, 30, 20);
        hurtAttachTxt=UICreate.createLabel(content, "", 260, -383, 100, 30, 20);

        // Moves both labels to z -300 after creation, since createLabel only takes x and y.
        hpTxt.transform.localPosition = new Vector3(260, -416, -300);
        hurtAttachTxt.transform.localPosition = new Vector3(260, -383, -300);

        // Must run after hpTxt and hurtAttachTxt exist, because Tosetshowdata writes the base HP
        // and damage text into them.
        Tosetshowdata(wingRefinData.Nowwingdata);

        UICreate.createUISprite(this.gameObject, "yiwen", 40, -568);

        tishi = UICreate.createLabel(this.gameObject, "", 70, -575, 100, 30, 20);
        tishi.effectStyle = UILabel.Effect.Outline;
        tishi.spacingY = 10;

        RefinBtn = UICreate.createButton(content, LanUtil.getValue(282000), 906, -496, 154, 56, 28);
        RefinBtn.name = "RefinBtn";
        RefinBtn.setDepth(2);
        RefinBtn.onClick = OnBtnClick;

        getWings =UICreate.createButton(content, LanUtil.getValue(282012), 725, -496, 154, 56, 28);
        getWings.name="getWingsBtn";
        getWings.setDepth(2);
        getWings.onClick = OnGetPlumageClick;

        // GotoInitData and InitData reload the equipped wing and then load or refresh the 3D
        // model.
        ishavewing = true;

        GotoInitData();
        InitData();
        
    }

    //更新提示信息
    private void UpdateTiShiTxt()
    {
        
        // A class-change value below 5 is shown as 5; otherwise the name comes from the occupation
        // type mapped from the next wing's grade digit.
        int oldOcc = ChangeoccManager.GetInstance().GetnewOcc();
        string nameStr = "";
        if (oldOcc < 5)  //5转后默认为5无限
        {
            oldOcc = 5;
            nameStr = ItemCommand.getInstance().NumberToChinese(oldOcc);
        }
        else
        {
            // The fifth character of a wing id is its grade digit, the same rule GetWingGrade
            // uses.
            string st = nextWing.id.Substring(4, 1);
            int newId = ChangeoccManager.GetInstance().GetOccType(int.Parse(st));
            nameStr = ItemCommand.getInstance().NumberToChinese(newId);
        }

        tishi.text = string.Format(LanUtil.getValue(282001), nameStr, nextWing.name);
    }

    /// <summary>
    /// Shows the max-grade banner, then hides the requirements title and the refine button.
    /// </summary>
    private void SetMaxWingUI()
    {
        int grade;

        // The banner is created once; later calls only swap the grade number image inside it.
        if (maxMsg == null)
        {
            maxMsg = UICreate.createUIAtlasImage(content, UrlManager.ModuleAtlasPath("Intensify", "chibang_txt1"), 790, -300, 192, 74);
            maxMsg.setDepth(wingBG.depth + 1);

            // The number image shows grade + 1, so a grade-3 wing shows image "baizetxt_4".
            grade = GetWingGrade() + 1;
            number = UICreate.createUIAtlasImage(maxMsg.gameObject, UrlManager.ModuleAtlasPath("hell", "baizetxt_" + grade), -83, -24, 26, 26);
            number.setDepth(wingBG.depth + 1);
        }
        else
        {
            grade = GetWingGrade() + 1;
            number.Url = UrlManager.ModuleAtlasPath("hell", "baizetxt_" + grade);
        }

        if (ActiveParentLab != null)
        {
            ActiveParentLab.gameObject.SetActive(false);
        }
        RefinBtn.gameObject.SetActive(false);
    }

   //获取技术翅膀 物品
    private void OnGetPlumageClick(GameObject go)
    {
        // Default item used when useRefinPlumages is empty and the loop below never runs.
        ToolVO item=MoreUtil.getVoById("4010020000001");
        List<string> strList = new List<string>();
        foreach (KeyValuePair<string, object> one in useRefinPlumages)
        {
            strList.Add(one.Key);
        }
        //逆序找到是自己可以穿的
       for(int i=strList.Count-1;i>=0;i--)
       {
           item = MoreUtil.getVoById(strList[i]);
           string grade = item.gainList[0][1];
           if (PlayerData.getInstance().data.lvl >= int.Parse(grade))
           {
               break;
           }
       }

        // OnGetWingsClick opens the acquire detail for needItem, so it must be set first.
        needItem = item;
        OnGetWingsClick(go);
    }

    /// <summary>
    /// Returns false once the stored growth plus every pending plumage value reaches 100%. For
    /// example, CurrentRefin 0.6 with pending values 0.3 and 0.1 gives 1.0, so no more plumage can
    /// be added.
    /// </summary>
    public bool isCanAddPlumage()
    {
        float otherTotleRefin = 0;  //其他已加过成长率
        // refinList is only created in CreaterRefinUI, so this needs that view to have been built.
        foreach (KeyValuePair<string, RefinValue> param in refinList)
        {
            otherTotleRefin += param.Value.val;
        }

        //是否超过100%
        float totleRefin = CurrentRefin + otherTotleRefin;
        if (totleRefin >= 1)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Records a plumage cell's new pending value and count, and previews the total growth on the
    /// three labels. The id must be a key added in CreaterRefinUI, or the indexer throws.
    /// </summary>
    public void ChangeRefin(string id, float val,int count)
    {
        float totleRefin = 0;  //总成长
        // The total uses the new val for this id and the stored values for the rest. With another
        // entry at 0.1 and val 0.2, the total is 0.3 and the label shows "（+30.00%）".
        foreach (KeyValuePair<string, RefinValue> one in refinList)
        {
            if(one.Key == id)
            {
                totleRefin += val;
            }
            else
            {
                totleRefin += one.Value.val;
            }
            
        }

        refinList[id].val = val;
        refinList[id].count = count;

        
        if (totleRefin > 0)
        {

                string addRefin = string.Format("[00ff00]（+{0:N2}%）[-]", totleRefin * 100);
                refinTxt.text = refinStr + addRefin;

                // The HP bonus is the total growth times the range hpData[1] - hpData[0]. For 100
                // to 500 and a total of 0.3, it shows +120.
                float hpVal = float.Parse(hpData[1].ToString()) - float.Parse(hpData[0].ToString());
                hpTxt.text = hpStr + string.Format("[00ff00]（+{0}）[-]", totleRefin * hpVal);

                float hurtVal = float.Parse(hurtData[1].ToString()) - float.Parse(hurtData[0].ToString());
                // Damage is a fraction range, so it is scaled by 100 and shown as a percentage
                // with two decimals.
                hurtAttachTxt.text = hurtStr + string.Format("[00ff00]（+{0:N2}%）[-]", totleRefin * hurtVal * 100);
                
        }
        else
        {
            // A total of zero or less shows the base strings with no green suffix.
            refinTxt.text = refinStr;
            hpTxt.text = hpStr;
            hurtAttachTxt.text = hurtStr;
        }
    }

    //创建激活 信息 ui
    private void CreateActiveUI()
    {
        // CreateAtrrData loads hp and hurt ranges from attr row 0; the next-wing row read below
        // replaces them.
        CreateAtrrData();  //翅膀框

        // GetNextWing fills nextWing and returns the config index used for the attr row and, plus
        // one, for the upgrade requirements.
        currentId = wingRefinData.GetNextWing(ref nextWing);
        object param = wingRefinData.ReadWingConfig("attr")[currentId];
        
        hurtData=JsonUtil.getMiniObject(param,"hurtAttach") as List<object>;
        hpData = JsonUtil.getMiniObject(param, "hp") as List<object>;

        wingName=UICreate.createLabel(wingBG.gameObject, "[FF7800]"+wingRefinData.Nowwingdata.name, 190, 110, 100, 30, 20);
        string grade = ItemCommand.getInstance().NumberToChinese(GetWingGrade());
        gradeLab = UICreate.createLabel(wingBG.gameObject, string.Format(LanUtil.getValue(282017), grade), 190, 80, 100, 30, 20);

        // The next wing equals the current one only at the top of the chain, so full growth there
        // shows the max banner. Full growth below the top shows upgrade requirements, and anything
        // less shows the plumage list.
        if (nextWing.id == wingRefinData.Nowwingdata.id && CurrentRefin >= 1)
        {
            getWings.gameObject.SetActive(false);
            SetMaxWingUI();
        }else if(CurrentRefin >= 1)
        {
            SetActiveOrUpUI(LanUtil.getValue(282030),currentId +1);
            getWings.gameObject.SetActive(false);
        }
        else
        {
           CreaterRefinUI();
        }

    }

       // 设置激活和升阶UI 
      private  void SetActiveOrUpUI(string title,int index)
       {
            // Removes the plumage list so the two panels never show together.
            if (ActiveParentLab != null)
            {
                GameObject.Destroy(ActiveParentLab.gameObject);
            }
          
           notActiveParentLab=UICreate.createLabel(wingBG.gameObject,title ,175, 10, 100, 30, 22);
           notActiveParentLab.gameObject.name = "notActiveParentLab";

          
           //需要的等级
           object param = wingRefinData.ReadWingConfig("active")[index];
           // The required level comes from the "wingWear" config list at the same index as the
           // "active" entry.
           int needLvl = int.Parse(wingRefinData.ReadWingConfig("wingWear")[index].ToString());
           string showColor = "";
           if (PlayerData.getInstance().data.lvl >= needLvl)
           {
               showColor = "[00ff00]";
               canActive_Lv = true;
           }
           else
           {
               showColor = "[ff0000]";
               canActive_Lv = false;
           }
           UILabel lvLab=UICreate.createLabel(notActiveParentLab.gameObject, showColor + string.Format(LanUtil.getValue(282023), needLvl), 25, -30, 100, 30, 20);

          
            if(canActive_Lv)
            {
                UISprite sp=UICreate.createUISprite(notActiveParentLab.gameObject, "icon_right", 220, -30);
                sp.depth=wingBG.depth+1;
            }
            else
            {
                UILabel goUp = UICreate.createLabel(lvLab.gameObject, "[u]" + LanUtil.getValue(LanUtil.getValue(310340)) + "[/u]", 175, 0, 100, 30, 20);
                // The link label gets a collider 1.5 times its size, with its center moved half a
                // width to the right, so the whole text is clickable.
                BoxCollider bc = goUp.gameObject.AddComponent<BoxCollider>();
                bc.size = goUp.localSize*1.5f;
                bc.center = new Vector2(goUp.width / 2, 0);
                UIEventListener.Get(goUp.gameObject).onClick = OnGoUpLvClick;

            }

           //需要的转职
           int nowOcc = ChangeoccManager.GetInstance().GetnewOcc();
           // An occ value of 0 means no class-change requirement, so the flag is set true and no
           // row is drawn.
           int needOcc = JsonUtil.getInt(param, "occ");
           if (needOcc != 0)
           {
               if (nowOcc >= needOcc)
               {
                   showColor = "[00ff00]";
                   canActive_Occ = true;
               }
               else
               {
                   showColor = "[ff0000]";
                   canActive_Occ = false;
               }
           }

           else
           {
               canActive_Occ = true;
           }

           if (needOcc != 0)
           {
               UILabel occLab = UICreate.createLabel(notActiveParentLab.gameObject, showColor + string.Format(LanUtil.getValue(282024), ItemCommand.getInstance().NumberToChinese(needOcc)), 25, -60, 100, 30, 20);

               if (canActive_Occ)
               {
                   UISprite sp = UICreate.createUISprite(notActiveParentLab.gameObject, "icon_right", 220, -60);
                   sp.depth = wingBG.depth + 1;
               }
               else
               {
                   UILabel goUp = UICreate.createLabel(occLab.gameObject, "[u]" + LanUtil.getValue(LanUtil.getValue(310341)) + "[/u]", 175, 0, 100, 30, 20);
                   BoxCollider bc = goUp.gameObject.AddComponent<BoxCollider>();
                   bc.size = goUp.localSize * 1.5f;
                   bc.center = new Vector2(goUp.width / 2, 0);
                   UIEventListener.Get(goUp.gameObject).onClick = OnGoOccClick;

               }
           }

            //需要的物品                  
            string itemId = JsonUtil.getInt64(param,"itemId").ToString();
            needItem = MoreUtil.getVoById(itemId);
            int needCount = JsonUtil.getInt(param,"count");
            UILabel itemLab = UICreate.createLabel(notActiveParentLab.gameObject, LanUtil.getValue(282025) + needItem.name+ " X"+needCount, 25, -90, 100, 30, 20);

            ToolImage tool = UICreate.create<ToolImage>(notActiveParentLab.gameObject, 70, -160);
            tool.Value = needItem;
            long count = PackListUtil.getInstance().getDragInfoVO(itemId, true).counts;
            // ToolImage shows owned versus needed counts, and a shortfall adds a red row with a
            // link to the acquire detail.
            tool.SetNeedCount(count, needCount);

            if (count < needCount)
            {
                UILabel goUp = UICreate.createLabel(itemLab.gameObject, "[u]" + LanUtil.getValue(282028) + "[/u]", 175, 0, 100, 30, 20);
                BoxCollider bc = goUp.gameObject.AddComponent<BoxCollider>();
                bc.size = goUp.localSize * 1.5f;
                bc.center = new Vector2(goUp.width / 2, 0);
                UIEventListener.Get(goUp.gameObject).onClick = OnGetWingsClick;
                canActive_Item = false;
                itemLab.color = Color.red;
            }
            else
            {
                canActive_Item = true;
                itemLab.color = Color.green;
            }

            // For index 0 the button keeps its existing name and text.
            if (index != 0)
            {
                RefinBtn.setText(LanUtil.getValue(282032));
                RefinBtn.gameObject.name = "OKActive";
            }
       }


      //转生
      private void OnGoOccClick(GameObject go)
      {
          AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChangeLifeWindow", 0));
      }

      //升级
      private void OnGoUpLvClick(GameObject go)
      {
          //打开任务界面
          AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("DailyTask", 0));
          this.destroy();
      }

      

    //  翅膀阶数
      private int GetWingGrade()
      {
          // Reads the single grade digit at position 4 of the equipped wing id; a non-digit there
          // makes int.Parse throw.
          string grade = wingRefinData.Nowwingdata.id.Substring(4, 1);

          return int.Parse(grade);
          
      }

     //创建技术翅膀激活
      private void CreaterRefinUI()
      {
          // Builds the plumage list view and a fresh refinList, which drops any pending values
          // from before.
          ActiveParentLab=UICreate.createLabel(wingBG.gameObject, LanUtil.getValue(282019), 175, 15, 100, 30, 22);
          ActiveParentLab.gameObject.name = "ActiveParentLab";

          //技术翅膀 安放位置
          UIScrollView scrollView=UICreate.create<UIScrollView>(ActiveParentLab.gameObject, 50, -60);
          scrollView.gameObject.name = "scrollView";
          scrollView.movement = UIScrollView.Movement.Vertical;
          scrollView.panel.depth = getParentDepth() + 1;
          // The panel clips to a 270 by 220 area, and the grid below stacks one cell per row, 90
          // units apart, so the list scrolls vertically.
          scrollView.panel.baseClipRegion = new Vector4(85, -64, 270, 220);
          scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
          
          UIGrid grid = UICreate.create<UIGrid>(scrollView.gameObject,0,0,0);
          grid.cellHeight = 90;
          grid._maxPerLine = 1;
          grid.gameObject.name = "grid";

          //创建技术翅膀
          refinList = new Dictionary<string, RefinValue>();
          cellList = new List<PlumageRefinCell>();
          // Reloads the plumage config so the list matches the current grade after an upgrade.
          GetWingUIConfig();
          foreach (KeyValuePair<string, object> one in useRefinPlumages)
          {
              refinList.Add(one.Key, new RefinValue());
              PlumageRefinCell cell=UICreate.create<PlumageRefinCell>(grid.gameObject,0,0,0);
              // Each config value is the plumage's growth amount, which is parsed as a float for
              // the cell.
              cell.SetUIData(one.Key, float.Parse(one.Value.ToString()));
              cellList.Add(cell);
          }


      }

      /// <summary>
      /// Creates the shared header: title, fight power number on its background, and the growth
      /// label with its base text.
      /// </summary>
      private void CreateAtrrData()
      {
          UICreate.createLabel(wingBG.gameObject, LanUtil.getValue(282015), 175, 190, 100, 30, 22);
          //背景图
          SimpleBg power = UICreate.createSimpleBg(wingBG.gameObject, UrlManager.GetImagesPath("bg/bg_zhanli.png"), 290, 155, 310, 47);
          power.depth = wingBG.depth+1;

          UISprite txt = UICreate.createUISprite(power.gameObject, "txt_zhandouli", -93, -4, null, MyUISettings.number);
          txt.depth = wingBG.depth + 2;
          fightingImage=UICreate.create<NumberImage>(power.gameObject,0,0,0);
          fightingImage._depth = wingBG.depth + 2;
          fightingImage.gameObject.name = "fightingImage";
          fightingImage.numWidth = 14;
          fightingImage.setDimensions(18, 22);
          fightingImage.prefix = "gd";
          fightingImage.setNum(wingRefinData.Nowwingdata.wingFight, "");
          fightingImage.setLocation(-31, -5, 0);

          //翅膀成长
          object readData=wingRefinData.ReadWingConfig("attr")[0];
          hurtData = JsonUtil.getMiniObject(readData, "hurtAttach") as List<object>;
          hpData = JsonUtil.getMiniObject(readData, "hp") as List<object>;
          // Growth is shown as a percentage with two decimals; 0.456 becomes "45.60%".
          string refinValue = string.Format("{0:N2}", CurrentRefin * 100) + "%";
          refinStr = LanUtil.getValue(282018) + refinValue;
          refinTxt=UICreate.createLabel(wingBG.gameObject, refinStr, 190, 50, 100, 30, 20);

        

      }

    //创建未能激活的UI
      void CreateNotActiveUI()
      {
          
          CreateAtrrData();
          wingName=UICreate.createLabel(wingBG.gameObject, "[FF7800]"+wingRefinData.Nowwingdata.name+ LanUtil.getValue(282021), 190, 110, 100, 30, 20);

          string grade = ItemCommand.getInstance().NumberToChinese(GetWingGrade());
          gradeLab = UICreate.createLabel(wingBG.gameObject, string.Format(LanUtil.getValue(282017), grade), 190, 80, 100, 30, 20);

          SetActiveOrUpUI(LanUtil.getValue(282022), 0);

      }

      //获取翅膀  点击去获取翅膀
    private void OnGetWingsClick(GameObject go)
    {
        // Opens the item detail in acquire mode for needItem, which must be set by
        // OnGetPlumageClick or SetActiveOrUpUI beforehand.
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, needItem);
    }

    /// <summary>
    /// Copies the equipped wing into the shared data. With no wing equipped, Nowwingdata keeps its
    /// earlier value.
    /// </summary>
    public void GetBodyWingData()
    {
        EquipVO datainfo = PlayerData.getInstance().getEquipPart_Copy(ToolUtil.PART_WING, true);
        if (datainfo != null)
        {
            wingRefinData.Nowwingdata = datainfo;
            // Only wings whose limitTime is 0 reach this branch. It sets oldratio to -1, which
            // makes refreshList rebuild the model.
            if(datainfo.limitTime == 0)
            {
                ishavewing = true;
                oldratio = -1;
                ToSetList();
            }
        }
        
    }

    private void ToSetList()
    {
        List<object> strs=new List<object>();
        for (int i = 3; i >= 0; i--) {
			strs.Add(i);
		}
    
    }

    //激活或升阶
    private void OnBtnClick(GameObject go)
    {
        if (go.name == "OKActive")
        {
            // For an unfilled wing the "OKActive" click does nothing here.
            if (CurrentRefin < 1)
            {
            }
            else
            {

                if (canActive_Lv && canActive_Occ && canActive_Item)  
                {
                    //升级
               
                    int active = GetWingGrade() + 1;
                    // The upgrade request carries the target grade, one above the current grade.
                    AppFacade.getInstance().SendNotification("sActiveWing",active);
                }
                else if (!canActive_Lv)  //等级不足
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310342)));
                }
                else if (!canActive_Occ)  //转职不足
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310343)));
                }
                else //物品不足
                {
                    // Missing items open the acquire detail rather than showing a message.
                    OnGetWingsClick(null);
                }
            }
        }
        else if (go.name == "notActive")
        {
            //激活
            if (canActive_Lv && canActive_Occ && canActive_Item)  //技术翅膀材料转生
            {
                // First activation always requests grade 1.
                AppFacade.getInstance().SendNotification("sActiveWing", 1);
            }
            else if (!canActive_Lv)  //等级不足
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310342)));
            }
            else if (!canActive_Occ)  //转职不足
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310343)));
            }
            else //物品不足
            {
                OnGetWingsClick(null);
            }
        }
    }

    //激活或升阶_back
    public void ActiveWingOrUP_back()
    {
         UpdateWingInfo();
    }

    
    /// <summary>
    /// Polls about once a frame until UpdateBodyOver reports a wing equip change, then refreshes.
    /// The flag is reset afterwards so the next wait blocks again.
    /// </summary>
    IEnumerator LvUpWing()
    {

        while (!isUpdateBodyOver)
        {
            yield return new WaitForSeconds(0.001f);
        }

        UpdateWingInfo();

        isUpdateBodyOver = false;

    }

    //更新角标
    private void UpdateWingInfo()
    {
        
        // Reloads the equipped wing and resets the base labels and model before the effects and
        // panels are rebuilt.
        GotoInitData();

        InitData();

       // A full wing plays two burst effects, while a partial one plays an effect whose parts are
       // set up by LoadFinishLock after loading.
       if(CurrentRefin>=1)
       {
           UICreate.createEffect(content, UrlManager.ModelPath("GUI_TYbaoza", "effects/mainUI"), 195, -250, 0, null, true);
           UICreate.createEffect(content, UrlManager.ModelPath("GUI_ZTjinjie", "effects/mainUI"), 250, -250, 0, null, true);
       }
       else
       {
          activeEffect =UICreate.createEffect(this.gameObject, UrlManager.ModelPath("GUI_fsJS", "effects/mainUI"), 625, -310, 0, LoadFinishLock, true).gameObject;
       }

       int nowOcc = ChangeoccManager.GetInstance().GetnewOcc();
           // Each label keeps only the text before its first '+', which drops the green bonus
           // preview.
           string temphp = hpTxt.text;
           string[] tempRef =temphp.Split('+');
           hpTxt.text = tempRef[0];

           string temphurtAttach = hurtAttachTxt.text;
           tempRef = temphurtAttach.Split('+');
           hurtAttachTxt.text = tempRef[0];

       // Replaces the requirements panel with a new plumage list and resets the button to the
       // refine label under the "OKActive" name.
       if (notActiveParentLab != null)
           GameObject.Destroy(notActiveParentLab.gameObject);
           
       CreaterRefinUI();
       RefinBtn.setText(LanUtil.getValue(282000));
       RefinBtn.gameObject.name = "OKActive";
       getWings.gameObject.SetActive(true);
       UpdateUIData();

       TempFourMonthed();

    }


      /// <summary>
      /// 临时 
      /// 四转
      /// </summary>
    private void TempFourMonthed()
    {
        if (wingRefinData.Nowwingdata.id.Substring(4, 1) == "4" && CurrentRefin >= 1)
        {
            tishi.text = LanUtil.getValue(LanUtil.getValue(310344));
            RefinBtn.gameObject.SetActive(false);
            return;
        }
        else
        {
            // The next wing and currentId are refreshed here, and ExcuteUpdate uses currentId
            // later.
            currentId = wingRefinData.GetNextWing(ref nextWing);
            string st = nextWing.id.Substring(4, 1);
            int newId = ChangeoccManager.GetInstance().GetOccType(int.Parse(st));
            string nameStr = ItemCommand.getInstance().NumberToChinese(newId);

            tishi.text = tishi.text = string.Format(LanUtil.getValue(282001), nameStr, nextWing.name);
        }
       
        
    }

    // 更新ui
    private void UpdateUIData()
    {
            // Zeroes pending growth values but leaves counts alone, then redraws fight power,
            // name, growth and grade from the reloaded wing.
            foreach (KeyValuePair<string, RefinValue> param in refinList)
            {
               param.Value.val = 0;
            }
      
            totleRefin = 0;

            fightingImage.setNum(wingRefinData.Nowwingdata.wingFight, "");
            wingName.text = "[FF7800]" + wingRefinData.Nowwingdata.name;

            string refinValue = string.Format("{0:N2}", CurrentRefin * 100) + "%";
            refinStr = LanUtil.getValue(282018) + refinValue;
            refinTxt.text = refinStr;

            string grade = ItemCommand.getInstance().NumberToChinese(GetWingGrade());
            gradeLab.text = string.Format(LanUtil.getValue(282017), grade);
           

    }

    //刷新 _back
    public void RefinWing_back()
    {

        ExcuteUpdate();  
       
    }

    /// <summary>
    /// Refreshes after a refine: reloads data, lets each cell update itself, clears all pending
    /// values and counts, and reloads base labels. It then plays the growth effect and picks the
    /// next panel from the new growth and next wing.
    /// </summary>
    private void ExcuteUpdate()
    {

        GotoInitData();

        for (int i = 0; i < cellList.Count; i++)
        {
            cellList[i].ChangeData();
        }

        foreach (KeyValuePair<string, RefinValue> param in refinList)
        {
            param.Value.count = 0;
            param.Value.val = 0;
        }
        
        InitData();

        //升成长特效 
        if (effect != null)
        {
            // Only one growth effect is kept; the previous one is destroyed before the new one is
            // created.
            GameObject.Destroy(effect.gameObject);
        }
        effect = UICreate.createEffect(content, UrlManager.ModelPath("GUI_ZJMguangdian", "effects/mainUI"), 850, -375, 0, null, true);

        wingRefinData.GetNextWing(ref nextWing);

        // Full growth with a higher wing available shows upgrade requirements at currentId + 1. At
        // the top it shows the max banner, and below full growth the plumage list stays.
        if (CurrentRefin >= 1 && nextWing.id !=wingRefinData.Nowwingdata.id)
        {
            SetActiveOrUpUI(LanUtil.getValue(282030), currentId + 1);

            getWings.gameObject.SetActive(false);

            UpdateTiShiTxt();
            
        }
        else if (CurrentRefin >= 1 && nextWing.id == wingRefinData.Nowwingdata.id)
        {
            getWings.gameObject.SetActive(false);

            SetMaxWingUI();
        }
        else  //只有提升技术翅膀
        {
            
        }

        UpdateUIData();

        TempFourMonthed();
    }

    /// <summary>
    /// Same wait-then-refresh pattern as LvUpWing, but runs the refine refresh.
    /// </summary>
    IEnumerator UpdateWingUI()
    {
        while (!isUpdateBodyOver)
        {
            yield return new WaitForSeconds(0.001f);
        }

        ExcuteUpdate();

        isUpdateBodyOver = false;
    }

    public void showWingModel()
    {
        if(WingModel != null)
        {
            WingModel.gameObject.SetActive(true);
        }
        
    }

    /// <summary>
    /// Resets the base stat text, refreshes the red-dot state, then loads or rebuilds the model.
    /// </summary>
    public void InitData()
    {
       
            Tosetshowdata(wingRefinData.Nowwingdata);
            wingRefinData.checkred();

                ToSetList();
                refreshList();
                return;
        
    }

    /// <summary>
    /// Takes the base stats for the wing's generation from "gradeproperty.&lt;generation&gt;", each
    /// list's first entry being the base value. Damage is a fraction shown as a percentage, so 0.05
    /// becomes "5.00%". RefinMaterial holds [item id, count]; a missing list makes these reads
    /// throw.
    /// </summary>
    private void Tosetshowdata(EquipVO RefinwingData)
    {
        int generation = JsonUtil.getInt(PackConfig.getItemByID(RefinwingData.id.ToString()),"generation");
        List<object> hurtAttach = JsonUtil.getMiniObject(wingRefinData.WingData,"gradeproperty."+generation+".hurtAttach") as List<object>;
		hurtStr = string.Format("{0:N2}%", float.Parse(hurtAttach[0].ToString()) * 100);
		hurtAttachTxt.text = hurtStr;
        List<object> hp = JsonUtil.getMiniObject(wingRefinData.WingData, "gradeproperty." + generation + ".hp") as List<object>;
		hpStr = hp[0].ToString();
		hpTxt.text = hpStr;
		List<object> material = JsonUtil.getMiniObject(wingRefinData.WingData, "gradeproperty." + generation + ".RefinMaterial") as List<object>;
        RefinMaterialid=material[0].ToString();
        Refinneed = int.Parse(material[1].ToString());
    }

    /// <summary>
    /// Refreshes red-dot state before reloading the equipped wing.
    /// </summary>
    public void GotoInitData()
    {
        wingRefinData.checkred();
        GetBodyWingData();
    }

    /// <summary>
    /// Loads the model if none exists. When oldratio is -1, it destroys the model and its "Model"
    /// holder and loads again; otherwise it keeps the current model.
    /// </summary>
    public void refreshList()
    {
        if(WingModel != null)
        {
            if (oldratio==-1)
            {
                UnityEngine.Object.Destroy(WingModel);
                UnityEngine.Object.Destroy(WingModel.transform.parent.gameObject);
                WingModel = null;

                creatmodel();
            }
            else
            {

            }
        }
        else
        {
            creatmodel();
        }
    }

	private void creatmodel() 
    {
        // The bundle is named by the wing's _srcCid under "roles" and loads asynchronously;
        // WingModel stays null until LoadWingComplete runs.
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath( wingRefinData.Nowwingdata._srcCid, "roles"), LoadWingComplete, null, null, null, 2);
		
		
	}
    
    private void LoadWingComplete(LoadParam param)
    {
        // A new "Model" holder is made for each load, and refreshList destroys it together with
        // the model.
        GameObject parentobj = UICreate.createGameObject(this.gameObject,0,0,0);
        parentobj.name = "Model";
        parentobj.AddComponent<UILabel>();
        WingModel = UnityEngine.Object.Instantiate(param.assetbundle.Load(wingRefinData.Nowwingdata._srcCid,typeof(GameObject))) as GameObject;
        WingModel.name = wingRefinData.Nowwingdata._srcCid;
        WingModel.transform.parent = parentobj.transform;
        // The model is turned 180 degrees about Y, scaled by 1.5 and placed at a fixed spot in the
        // window.
        WingModel.transform.localEulerAngles = new Vector3(0,180);
        WingModel.transform.localScale = new Vector3(1.5f,1.5f,1.5f);
		WingModel.transform.localPosition = new Vector3(365,-335,-200);
        EffectUtil.resetShader(WingModel.transform, false, true);
    }

    /// <summary>
    /// Picks the model look for a growth ratio, and only acts when the ratio changes.
    /// "surface.&lt;srcCid&gt;.level" holds [threshold, index] pairs and the first with threshold
    /// &lt;= ratio wins. With [[80,"b"],[40,"a"]] and ratio 50, index "a" is chosen. With no match
    /// the index is "".
    /// </summary>
    private void Setshowmodelbyratio(int ratio)
    {
        if(oldratio != ratio)
        {
            oldratio = ratio;
            string newidx = "";
            List<object> levels = JsonUtil.getMiniObject(wingRefinData.WingData,"surface."+wingRefinData.Nowwingdata._srcCid+".level") as List<object>;
            for (int i = 0; i < levels.Count; i++)
            {
                List<object> level = levels[i] as List<object>;
                if (ratio >= int.Parse(level[0].ToString()))
                {
                    newidx = level[1].ToString();
                    break;
                }
                
            }

            // A change of look first restores the base model so parts and effects from the old
            // look do not stack.
            if (modelindex != newidx) {
			    retsetminlevelmodel();
                this.modelindex = newidx;
            }
            ToSetshowmodelbyratio(modelindex);
        }
    }

    /// <summary>
    /// Applies one look to the loaded model: hides the children named in no_active and attaches
    /// each [effect name, child path] entry as "GUI_"+name under that child. Does nothing while the
    /// model is still loading.
    /// </summary>
    private void ToSetshowmodelbyratio(string index)
    {
        if(this.WingModel != null)
        {
            List<object> no_actives = JsonUtil.getMiniObject(wingRefinData.WingData, "surface." + wingRefinData.Nowwingdata._srcCid + "."+index+".no_active") as List<object>;
            List<object> effects = JsonUtil.getMiniObject(wingRefinData.WingData, "surface." + wingRefinData.Nowwingdata._srcCid + "." + index + ".effect") as List<object>;
            if(no_actives != null)
            {
                for (int i = 0; i < no_actives.Count; i++)
                {
                    WingModel.transform.FindChild(no_actives[i].ToString()).gameObject.SetActive(false);
                }
            }

            if (effects != null)
            {
                for (int i = 0; i < effects.Count; i++)
                {
                    List<object> effect = effects[i] as List<object>;

                    UIEffect UIeffect = UICreate.createEffect(WingModel.transform.FindChild(effect[1].ToString()).gameObject,UrlManager.ModelPath("GUI_" + effect[0].ToString(), "effects/wingEffect"), 0, 0, 0, null, true);
                    UIeffect.transform.localScale = Vector3.one;
                    UIeffect.transform.localPosition = Vector3.zero;
                    // Resets the effect's local transform so it sits exactly on the child it is
                    // attached to.
                    UIeffect.transform.localRotation = new Quaternion(0, 0, 0, 0);
                }
            }
        }
    }

     //还原回最低级   需要删除最高级做的装饰
    private void retsetminlevelmodel()
    {
        List<object> levels = JsonUtil.getMiniObject(wingRefinData.WingData, "surface." + wingRefinData.Nowwingdata._srcCid + ".level") as List<object>;

        if (levels != null && levels.Count > 0)
        {
            List<object> maxlevel = levels[levels.Count - 1] as List<object>;

            List<object> no_actives = JsonUtil.getMiniObject(wingRefinData.WingData, "surface." + wingRefinData.Nowwingdata._srcCid + "." + maxlevel[1] + ".no_active") as List<object>;
            if (no_actives != null)
            {
                for (int i = 0; i < no_actives.Count; i++)
                {
                    WingModel.transform.FindChild(no_actives[i].ToString()).gameObject.SetActive(true);
                }
            }

            List<object> minlevel = levels[0] as List<object>;
            List<object> effects = JsonUtil.getMiniObject(wingRefinData.WingData, "surface." + wingRefinData.Nowwingdata._srcCid + "." + minlevel[1] + ".effect") as List<object>;
            if (effects != null)
            {
                for (int i = 0; i < effects.Count; i++)
                {
                    List<object> effect = effects[i] as List<object>;
                    GameObject eff=WingModel.transform.FindChild(effect[1].ToString()).gameObject;

                    foreach (Transform tran in eff.transform)
                    {
                        if (tran.name == "GUI_"+effect[0])
                        {
                            GameObject.Destroy(tran.gameObject);
                        }
                    }
                    
                }
            }
        }
    }
    /// <summary>
    /// Needs the surface level list to exist for the current skin, and returns "s1".
    /// </summary>
    public string GetNowindex()
    {
        List<object> levels = JsonUtil.getMiniObject(wingRefinData.WingData, "surface." + wingRefinData.Nowwingdata._srcCid + ".level") as List<object>;

        string nowIndex = "s1";
        for (int i = 0; i < levels.Count; i++)
        {
			List<object> level = levels[i] as List<object>;
               
        }
        return nowIndex;
    }

    /// <summary>
    /// Shows the look for a given index, resetting to the base look first; does nothing while the
    /// model is still loading.
    /// </summary>
    public void ChangemodelbyCell(string index)
    {
        if(WingModel != null)
        {
            retsetminlevelmodel();
            ToSetshowmodelbyratio(index);
        }
    }

     private void LoadFinishLock(GameObject go)
     {
         
         // Runs after the activation effect loads. It sets its render queue, then hides its
         // "jingjiefq_tmqiu" child and shows "GUI_SFbaoza". activeEffect ends up holding that
         // hidden child.
         EffectUtil.SetRenderQueue(go.transform,3399);
         activeEffect = go.GetComponent<UIEffect>().content.transform.FindChild("jingjiefq_tmqiu").gameObject;
              
         activeEffect.SetActive(false);
         go.GetComponent<UIEffect>().content.transform.FindChild("GUI_SFbaoza").gameObject.SetActive(true);
     }

     /// <summary>
     /// Set by UpdateBodyOver and cleared by LvUpWing or UpdateWingUI after they refresh.
     /// </summary>
     bool isUpdateBodyOver = false;
     /// <summary>
     /// Marks the wing equip update as arrived. body is either an UpdateVO, whose items are checked
     /// for a wing-part equip, or a value whose string equals ToolUtil.PART_WING's string.
     /// </summary>
     internal void UpdateBodyOver(object body)
     {
         UpdateVO update = body as UpdateVO;
         if (update == null)
         {
             if (body.ToString() == ToolUtil.PART_WING.ToString())
             {
                 isUpdateBodyOver = true;
             }
         }
         else
         {
             for (int i = 0; i < update.uList.Count; i++)
             {
                 EquipVO equip = MoreUtil.equip(update.uList[i].id) as EquipVO;
                 if (equip!=null)
                 {
                     if (equip.part == ToolUtil.PART_WING)
                     {
                         isUpdateBodyOver = true;
                         break;
                     }
                 }
             }
         }
     }

    /// <summary>
    /// Pending plumage input for one id: val is the fractional growth shown in the preview and
    /// count is the number of items. ChangeRefin sets both, and the refresh methods clear them.
    /// </summary>
    public class RefinValue
    {
        public float val;
        public int count;
    }

}
