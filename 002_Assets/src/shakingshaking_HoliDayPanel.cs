/*
 * Builds and runs a holiday shake lottery panel: three vertically scrolling reel columns, gold and
 * item counters, one-draw and ten-draw buttons, a progress slider carrying reward boxes, and a
 * warehouse button. InitUI reads the YaoYaoLe data from HoliDayActivityManager and lays out the
 * widgets once. A draw goes from GiveBonusOne or GiveBonusTen through CheckGiveState, and
 * optionally a confirmation handled by GiveBonusOK, to SendGiveOK, which disables both buttons and
 * sends a notification. The result returns through GiveBonusBack, which either spins the reels or
 * opens the reward window at once, and OpenAwaredWindow re-enables the buttons. While isPlay is
 * set, warehouse opening and box clicks are refused.
 */
using UnityEngine;
using System.Collections.Generic;

public class shakingshaking_HoliDayPanel : HoliDayBasePanel
{
    public YaoYaoLe holidayData;
    UISprite currentBG;

    public SimpleBg activityBG;

    /// <summary>
    /// Set in OnStart so outside code can reach the live panel. The most recently started panel
    /// wins.
    /// </summary>
    public static shakingshaking_HoliDayPanel instance;

    GameObject bonus1;

    GameObject bonus2;

    GameObject bonus3;

    List<ShakingBonusCell> cellList;
    List<ShakingBoxCell> boxCellList;

    public int depth;

    UISprite mask;

    UIScrollView scroll1;

    UIScrollView scroll2;

    UIScrollView scroll3;

    /// <summary>
    /// Gold price of one draw item, rounded up, derived in InitUI from the single-draw cost.
    /// </summary>
    double cjq_price;

    Button wareHourewBtn;
    Button btnOne;
    Button btnTen;
    UISprite btnOneRedPoint;
    UISprite btnWareHouseRedPoint;
    /// <summary>
    /// True only from a draw sent with animation until OpenAwaredWindow runs.
    /// </summary>
    bool isPlay = false;
    UISlider slider;
    UILabel pushCount;

    /// <summary>
    /// Gold the current draw needs. Each button handler resets it to 0 before CheckGiveState fills
    /// it.
    /// </summary>
    int costMoney_CJ = 0;
    /// <summary>
    /// 1 or 10, set by the clicked button. GiveBonusBack reads it later to choose how the reels
    /// animate.
    /// </summary>
    int GiveCount;
    UILabel ItemTxt;

    UILabel goldTxt;
    
    CheckBox autoBuy;
    CheckBox jumpAnimation;

    FloprewardView m_view;

    public msg.ActivityAwardList GiveShaked_data;
    protected override void OnStart()
    {
        instance = this;
        base.type = HoliDayActivity_Enum.YaoYaoLe;
        base.OnStart();
        InitUI();
    }
	
    /// <summary>
    /// Layers widgets by depth: currentBG is 0, activityBG 1, mask 2, the machine image 3, and most
    /// labels and buttons use mask.depth + 1.
    /// </summary>
    public void InitUI()
    {
        holidayData = HoliDayActivityManager.getInstance().yaoYaoLeData;
        currentBG = UICreate.createUISprite(gameObject, "board2_cheng",  615f, -267f);
        currentBG.depth = 0;
        currentBG.SetDimensions(740, 510);

        activityBG = UICreate.createSimpleBg( currentBG.gameObject, UrlManager.GetImagesPath( "bg/hhsd_bj.png"), 0, 43, 731, 422);
        activityBG.depth = currentBG.depth + 1;

        mask = UICreate.createUISprite(activityBG.gameObject, "",  0, -25);
        mask.depth = currentBG.depth + 2; ;
       
        SimpleBg boi = UICreate.createSimpleBg( mask.gameObject, UrlManager.GetImagesPath( "bg/hhsd_laohuji.png"), -170, 58, 360, 275);
        boi.depth = mask.depth + 1;
        
        // The three reels get their own scroll panels at a depth taken from PopupUtil plus one.
        // Each panel is soft-clipped to a 70 by 235 window, so only part of a column shows.
        depth = PopupUtil.getNewDepth();
        scroll1 = UICreate.create<UIScrollView>(boi.gameObject, -103, 5);
        scroll1.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scroll1.gameObject.name = "scroll1";
        scroll1.panel.depth = depth + 1;
        scroll1.panel.baseClipRegion = new Vector4(0, 0, 70f, 235);
        scroll1.movement = UIScrollView.Movement.Vertical;
        bonus1 = UICreate.createGameObject(scroll1.gameObject, 0, 85);


        scroll2 = UICreate.create<UIScrollView>(boi.gameObject, -17, 5);
        scroll2.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scroll2.panel.depth = depth + 1;
        scroll2.panel.baseClipRegion = new Vector4(0, 0, 70f, 235);
        scroll2.movement = UIScrollView.Movement.Vertical;
        scroll2.gameObject.name = "scroll2";
        bonus2 = UICreate.createGameObject(scroll2.gameObject, 0, 85);

        scroll3 = UICreate.create<UIScrollView>(boi.gameObject, 68, 5);
        scroll3.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scroll3.panel.depth = depth + 1;
        scroll3.panel.baseClipRegion = new Vector4(0, 0, 70f, 235);
        scroll3.movement = UIScrollView.Movement.Vertical;
        scroll3.gameObject.name = "scroll3";
        bonus3 = UICreate.createGameObject(scroll3.gameObject, 0, 85);
        
        cellList = new List<ShakingBonusCell>();

        // Each bonusList key 1, 2 or 3 puts a ShakingBonusCell on the matching column, and any
        // other key falls back to bonus1. The cell is added to the column object itself, which is
        // then moved from y 85 to y 78.
        foreach (KeyValuePair<int, List<ShowBonus>> pair in holidayData.bonusList)
        {
            GameObject parent = bonus1;
            switch (pair.Key)
            {
                case 1:
                    parent = bonus1;
                    break;
                case 2:
                    parent = bonus2;
                    break;
                case 3:
                    parent = bonus3;
                    break;

            }
            ShakingBonusCell cell = parent.gameObject.AddComponent(typeof(ShakingBonusCell)) as ShakingBonusCell;
            parent.gameObject.transform.localPosition = new Vector2(0, 78);
            cell.SetUIData(pair.Key, pair.Value);

            // The order of cellList follows the enumeration of bonusList, and GiveBonusBack pairs
            // cell i with award i.
            cellList.Add(cell);
        }

        //description

        UISprite yiwen = UICreate.createUISprite(gameObject,  "yiwen",  37,  -480,onClick : yiwenonclik);
        yiwen.depth = 1;
       
        // ahk and simpleMsg belong to the base panel. Here they are only repositioned, and
        // simpleMsg is hidden.
        UpdateActivityTime(holidayData.baseInfo);
        ahk.transform.localPosition= new Vector2(63,-480);
        ahk.fontSize = 24;

        simpleMsg.transform.localPosition = new Vector2(260f,-95);
        simpleMsg.gameObject.SetActive(false);

        UILabel goldCaption = UICreate.createLabel(mask.gameObject, LanUtil.getValue(296003), 15, 100+20, 100, 30, 20);
        goldCaption.depth = mask.depth + 1;
        UISprite goldicon = UICreate.createUISprite(goldCaption.gameObject, "money_3",  70f, 0);
        goldicon.depth = mask.depth + 1;
        
        goldTxt = UICreate.createLabel(goldicon.gameObject, PlayerData.getInstance().data.moneyData.gold.ToString(), 25, 0, 100, 30, 20);
        goldTxt.depth = mask.depth + 1;

        UILabel itemCaption = UICreate.createLabel(mask.gameObject, LanUtil.getValue(296006), 220, 100+20, 100, 30, 20);
        itemCaption.depth = mask.depth + 1;
        UIAtlasImage daoju = UICreate.createUIAtlasImage(itemCaption.gameObject, UrlManager.ModuleAtlasPath("daoju6", "3170030010001"), 70, 0, 40, 40);
        daoju.setDepth(mask.depth + 1);
        // costCount is refreshed from the pack count of itemId before the item label displays it.
        holidayData.costCount = PackListUtil.getInstance().getDragInfoVO(holidayData.itemId, true).counts;

        ItemTxt = UICreate.createLabel(daoju.gameObject,holidayData.costCount.ToString(), 25, 0, 100, 30, 20);
        ItemTxt.depth = mask.depth + 1;

          jumpAnimation = UICreate.createCheckBox(mask.gameObject,
                               LanUtil.getValue(296004),
                                40,
                           50);

        jumpAnimation.styleName = "CheckBox";

        jumpAnimation.Selected = false;
        jumpAnimation.setDepth(mask.depth + 1);
        
        autoBuy = UICreate.createCheckBox(mask.gameObject,
          LanUtil.getValue(296005),
           230,
      50);

        autoBuy.styleName = "CheckBox";
        autoBuy.Selected = false;
        autoBuy.setDepth(mask.depth + 1);
        

        btnOne = UICreate.createButton(mask.gameObject, LanUtil.getValue(296007), 85, -30, 154, 56);
        btnOne.onClick = GiveBonusOne;
        btnOne.setDepth(mask.depth + 1);
        btnOne.styleName = "ButtonOrange";

        UIAtlasImage price1 = UICreate.createUIAtlasImage(btnOne.gameObject, UrlManager.ModuleAtlasPath("daoju6", "3170030010001"), -10, -50, 40, 40);
        price1.setDepth(mask.depth + 1);

        // costList is indexed by draw count, so this layout needs entries for 1 and 10.
        UILabel p1 = UICreate.createLabel(price1.gameObject,holidayData.costList[1].count.ToString(), 20 , 0, 100,30, 20);
        p1.depth = mask.depth + 1;

        btnTen = UICreate.createButton(mask.gameObject, LanUtil.getValue(296008), 260, -30, 154, 56);
        btnTen.onClick = GiveBonusTen;
        btnTen.setDepth(mask.depth + 1);
        btnTen.styleName = "ButtonOrange";

        UIAtlasImage price10 = UICreate.createUIAtlasImage(btnTen.gameObject, UrlManager.ModuleAtlasPath("daoju6", "3170030010001"), -10, -50 , 40, 40);
        price10.setDepth(mask.depth + 1);

        UILabel p10 = UICreate.createLabel(price10.gameObject, holidayData.costList[10].count.ToString(), 20, 0, 100, 30, 20);
        p10.depth = mask.depth + 1;

        UILabel des3 = UICreate.createLabel(mask.gameObject, LanUtil.getValue(LanUtil.getValue( 310151)), 150, -100-30, 100, 30, 20);
        des3.depth = mask.depth + 1;
        UIAtlasImage KD = UICreate.createUIAtlasImage(des3.gameObject, UrlManager.ModuleAtlasPath("daoju6", "3170030010001"), 70, 0, 40, 40);
        KD.setDepth(mask.depth + 1);

        UILabel price11 = UICreate.createLabel(KD.gameObject, "1", 20, 0, 100, 30, 20);
        price11.depth = mask.depth + 1;

        UISprite moneysprite = UICreate.createUISprite(des3.gameObject, "money_3", 145, 0);
        moneysprite.depth = mask.depth + 1;

        // Float division rounded up. For example, a single draw costing 25 gold or 2 items gives
        // ceil(12.5) = 13 gold per item.
        cjq_price = System.Math.Ceiling((float)holidayData.costList[1].gold / (float)holidayData.costList[1].count);

        UILabel price12 = UICreate.createLabel(moneysprite.gameObject, cjq_price.ToString(), 20, 0, 100, 30,20);
        price12.depth = mask.depth + 1;

        pushCount = UICreate.createLabel(currentBG.gameObject, string.Format(LanUtil.getValue(296010)," " + holidayData.PushCount + " "), -344,-138, 100, 30, 22);
        pushCount.depth = mask.depth + 1;

        //CreateprogerssUI
        slider = UICreate.create<UISlider>(currentBG.gameObject, -140, -116);

        UISprite backg = UICreate.createUISprite( slider.gameObject, "jinducao", 0, 0);
        backg.depth = currentBG.depth + 2;
        backg.SetDimensions(410, 8);
        backg.pivot = UIWidget.Pivot.Left;
        backg.transform.localPosition = new Vector2(-165, -6);
        ;
        UISprite forceg = UICreate.createUISprite(slider.gameObject, "jindutiao1", 0,0);
        forceg.depth = currentBG.depth + 3;
        forceg.SetDimensions(410, 8);
        forceg.pivot = UIWidget.Pivot.Left;
        forceg.transform.localPosition = new Vector2(-165, 0);

        slider.backgroundWidget = backg;
        slider.foregroundWidget = forceg;

        // The slider spans zero to the last milestone's totleCount, so with a final milestone of
        // 50 there are 50 steps.
        slider.numberOfSteps =   holidayData.myDataList[holidayData.myDataList.Count-1].totleCount;
      
        float val = holidayData.PushCount;

        // With 20 pushes out of 50 the bar is set to 0.4. Zero or fewer pushes leave it empty.
        if (val > 0)
        {
            slider.value = val / slider.numberOfSteps;
        }else{
            slider.value = 0;
        }
       
       boxCellList = new List<ShakingBoxCell>();
        for(int i = 0;i < holidayData.myDataList.Count;i++)
        {
            Player_YaoyaoLeData data = holidayData.myDataList[i];
            // Places a box along the 410-pixel bar, shifted 24 pixels left. A milestone at 25 of
            // 50 lands at 205 - 24 = 181, and the last one at 50 gets 19 more, giving 405.
            float xStart = data.totleCount / (float)slider.numberOfSteps * 410 - 24;

            // The first box uses icon1, the last icon3 and the rest icon2. With a single
            // milestone, i == 0 matches first, so that box gets icon1 and no shift.
            string iconName = "Bfnd_icon1";
            if (i == 0)
            {
                iconName = "Bfnd_icon1";
            }
            else if (i == holidayData.myDataList.Count - 1)
            {
                iconName = "Bfnd_icon3";
                xStart = xStart + 19;
            }else{
                iconName = "Bfnd_icon2";
            }

            ShakingBoxCell cell = UICreate.create<ShakingBoxCell>(forceg.gameObject, 0, 0);
            cell.SetUIData(data, iconName, xStart,i);
            cell.ChangeName();
            boxCellList.Add(cell);
        }

        wareHourewBtn = UICreate.createButton(currentBG.gameObject, LanUtil.getValue(296015), 280, -210, 154, 56);
        wareHourewBtn.styleName = "ButtonOrange";
        wareHourewBtn.onClick = OpenWareHoures;
        wareHourewBtn.setDepth(this.activityBG.depth+1);

        // Both red points are evaluated only after the buttons they attach to exist.
        UpdateBtnOneRedPointIcon();

        UpdateWareHouseRedPoint();
    }

    void yiwenonclik(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SystemMsgWindow", 0, 0, null, new SystemMsgData(LanUtil.getValue(287028), LanUtil.getValue(287014), "SubWindowActvity",580, 363, 0)));
    }

    void ShowMsgWindow(GameObject go)
    {
    }
    /// <summary>
    /// Puts each reel back at its creation position with a zero clip offset, so every spin starts
    /// from the same frame.
    /// </summary>
    void ReSetScrollViewPos()
    {
        scroll1.gameObject.transform.localPosition = new Vector3(-103, 5, 0);
        scroll1.panel.clipOffset = Vector2.zero;

        scroll2.gameObject.transform.localPosition = new Vector3(-17, 5, 0);
        scroll2.panel.clipOffset = Vector2.zero;

        scroll3.gameObject.transform.localPosition = new Vector3(68, 5, 0);
        scroll3.panel.clipOffset = Vector2.zero;
    }

    /// <summary>
    /// The dot shows when costCount is strictly greater than the item count of any cost entry. With
    /// one owned item and a single draw needing one, it stays hidden. The sprite is created once
    /// and later only toggled.
    /// </summary>
    public void UpdateBtnOneRedPointIcon()
    {
        ItemTxt.text = holidayData.costCount.ToString();
        foreach (KeyValuePair<int, soltCost> pair in holidayData.costList)
        {
            if (holidayData.costCount > pair.Value.count)
            {
                if (btnOneRedPoint == null)
                {
                    btnOneRedPoint = UICreate.createUISprite(btnOne.gameObject, "hongdian", 67, 18);
                    btnOneRedPoint.depth = mask.depth + 2;
                }
                else
                {
                    btnOneRedPoint.gameObject.SetActive(true);
                }
                return;

            }
        }
        if (btnOneRedPoint != null)
        {
            btnOneRedPoint.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the warehouse dot while cjItemList holds anything. The sprite is created on first need
    /// and later toggled.
    /// </summary>
    public void UpdateWareHouseRedPoint()
    {
        if (BonusWareHouse.GetInstance().cjItemList.Count > 0)
        {
            if (btnWareHouseRedPoint == null)
            {
                btnWareHouseRedPoint = UICreate.createUISprite(wareHourewBtn.gameObject, "hongdian", 67, 18);
                btnWareHouseRedPoint.depth = activityBG.depth + 2;
            }
            else
            {
                btnWareHouseRedPoint.gameObject.SetActive(true);
            }
        }
        else
        {
            if (btnWareHouseRedPoint != null)
            {
                btnWareHouseRedPoint.gameObject.SetActive(false);
            }
        }
    }

    void OpenWareHoures(GameObject go)
    {
        if (isPlay)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue (310152)));
        }else
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BonusWareHouseWindow", 0, 0, null, null));
    }

     void GiveBonusTen(GameObject go)
     {
         GiveCount = 10;
        costMoney_CJ = 0;
         if(CheckGiveState(GiveCount))
         {
            SendGiveOK();
         }
    }

    /// <summary>
    /// Checks run in order: warehouse room, then activity time, then cost. Each draw counts as
    /// three warehouse entries, so ten draws need 30 free slots beyond the current count.
    /// </summary>
    bool CheckGiveState(int count)
    {
       
        //背包是否已满
        if (BonusWareHouse.GetInstance().cjItemList.Count + count * 3 > BonusWareHouse.GetInstance().maxCount)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(296019));
            return false;
        }
         //活动是否还在进行
        if (endTime <= 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(296018));
            return false;
        }

         // With no items the full gold price of this cost entry is charged. Otherwise only the
         // shortfall is bought: needing 10 items with 7 owned costs 3 × cjq_price. Owning enough
         // leaves costMoney_CJ at the caller's 0.
         soltCost soltcost = holidayData.costList[count];
         //是否需要花钱
         if (holidayData.costCount == 0)
         {
             costMoney_CJ = soltcost.gold;
         }else{
            
            long has = holidayData.costCount;
            long needMax =  holidayData.costList[count].count;
            long ItemNeed =  needMax - has;
             int itemneedCount =(int)ItemNeed;
             if (itemneedCount > 0)
             {
                 costMoney_CJ = (int)cjq_price * itemneedCount;
             }
         }

        // When gold is needed and auto-buy is unchecked, a confirmation opens with GiveBonusOK as
        // its callback. Returning false stops the caller from sending now.
        if (costMoney_CJ > 0 && !autoBuy.Selected)
        {
			MyAlert.cancelEnable = true;
            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("296020"),costMoney_CJ),
                    GiveBonusOK, "", null, 0, false, 24, 450, 250, 480);
            return false;
        }
       
        return true;
    }
    
    /// <summary>
    /// Runs after the player confirms. If gold is short, the charge prompt opens for the full
    /// amount and the buttons stay enabled.
    /// </summary>
    void GiveBonusOK()
    {
        if (PlayerData.getInstance().data.moneyData.gold < costMoney_CJ)
        {
            ChargePromptWindow.getInstance().ShowWindow(costMoney_CJ, 1, null);
            return;
        }
        else
        {
            SendGiveOK();
            return;
        }
    }

    /// <summary>
    /// isPlay is set only when animation is not skipped. Both buttons stay disabled until
    /// OpenAwaredWindow, and the notification body is the draw count.
    /// </summary>
    void SendGiveOK()
    {
        if (!jumpAnimation.Selected)
        {
            isPlay = true;
        }
        btnOne.SetBtnGray(true);
        btnOne.enable = false;
        btnTen.SetBtnGray(true);
        btnTen.enable = false;
        AppFacade.getInstance().SendNotification("sHoliDayShakings_GetBonus", GiveCount);
    }

     void GiveBonusOne(GameObject go)
     {
         GiveCount = 1;
         costMoney_CJ = 0;
         if(CheckGiveState(GiveCount))
         {
             SendGiveOK();
         }
    }

    //极活动结束的时候回调
    public override void dispose()
    {
        
        // Hides the panel instead of destroying it, and only when InitUI has already built
        // currentBG.
        if (currentBG != null)
        {
            gameObject.SetActive(false);
        } 
    }
    
    /// <summary>
    /// The full award list is stored for the reward window. For a ten-draw, the last three awards
    /// become the reel targets, one per column: 30 awards give indices 27 to 29.
    /// </summary>
    internal void GiveBonusBack(msg.ActivityLuckyAward activityLuckyAward)
    {
        GiveShaked_data = activityLuckyAward.itemList;
        msg.ActivityAwardList awardlist = new msg.ActivityAwardList();
        if (GiveCount > 1)
        {
            awardlist = new msg.ActivityAwardList();
            List<msg.ActivityAward> temp = new List< msg.ActivityAward>();

            int n = holidayData.bonusList[1].Count - 1;
            for (int i = GiveShaked_data.awardList.Count - 3; i < GiveShaked_data.awardList.Count; i++)
            {
                msg.ActivityAward award = GiveShaked_data.awardList[i];
                temp.Add(award);
            }
            awardlist.awardList = temp;
        }

            if (!jumpAnimation.Selected)
            {
                ReSetScrollViewPos();
                for (int i = 0; i < cellList.Count; i++)
                {
                    if (GiveCount > 1)
                    {
                        // A ten-draw spins 14 rounds and a single draw 4. targetPos is (index + 1)
                        // × 75 + 5, so index 2 stops at 230. Each column passes a different value
                        // to StartPlay: 0.2, 1.2 and 2.2.
                        cellList[i].playCount = 14;
                        cellList[i].targetPos = (awardlist.awardList[i].index + 1) * 75 + 5;
                    }
                    else
                    {
                        cellList[i].playCount = 4;
                        cellList[i].targetPos = (GiveShaked_data.awardList[i].index + 1) * 75 + 5;
                    }
                    cellList[i].StartPlay(i + 0.2f);
                }
            }else
            {
                OpenAwaredWindow();
            }
        

        // Red points are refreshed right after the result arrives, before any reel animation ends.
        BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.YaoYaoLe,holidayData.GetRedPointState());
        UpdateWareHouseRedPoint();
    }

    /// <summary>
    /// The reward view is fetched once and reused. Re-enabling the buttons and clearing isPlay here
    /// ends the draw cycle whether the animation played or was skipped.
    /// </summary>
    void OpenAwaredWindow()
    {
        if (m_view == null)
        {
            m_view = FloprewardView.getInstance();
        }
        m_view.SetData(GiveShaked_data.awardList);

        btnTen.SetBtnGray(false);
        btnTen.enable = true;
        btnOne.SetBtnGray(false);
        btnOne.enable = true;
        isPlay = false;
    }

    /// <summary>
    /// After the rewards open, every reel column moves back to y 78, the position InitUI gave it.
    /// </summary>
    public void AnimationOver()
    {
        OpenAwaredWindow();

        for (int i = 0; i < cellList.Count; i++)
        {
            cellList[i].transform.localPosition = new Vector2(0,78);
        }
    }

    internal void CloseShakingPanel()
    {
        // A zero endTime makes CheckGiveState refuse any further draw.
        endTime = 0;
    }

    /// <summary>
    /// Refreshes the push label, pack count, item label and slider fraction, sends
    /// rUpdateHoliDayShaksOpen, and then rebuilds the box states.
    /// </summary>
    internal void UpdatePlayerShakingData()
    {

        pushCount.text = string.Format(LanUtil.getValue(296010)," " + holidayData.PushCount + " ");
        holidayData.costCount = PackListUtil.getInstance().getDragInfoVO(holidayData.itemId, true).counts;
        AppFacade.getInstance().SendNotification("rUpdateHoliDayShaksOpen");
        ItemTxt.text = holidayData.costCount.ToString();
        slider.value = holidayData.PushCount / (float)slider.numberOfSteps;

        GetShakingBoxAward_Back();
    }

    public override void UpdateMoney()
    {
        goldTxt.text = PlayerData.getInstance().data.moneyData.gold.ToString();
    }

    /// <summary>
    /// Dispatches box clicks by GameObject name. "OkGet" does nothing. Names starting with "NoGet"
    /// are parsed, taking character 5 as a single-digit cell index and the text after '_' as a
    /// state. Any other name is sent as the body of the claim notification.
    /// </summary>
    internal void GetShakingAwardClick(GameObject go)
    {
        if (isPlay) return;

        if (go.name == "OkGet")
        {
            return;
        }
        else
        {
            //中间cell

            if (go.name.Length > 4 && go.name.Substring(0, 5) == "NoGet")
            {
                int cellIndex = int.Parse(go.name.Substring(5, 1));
                int state = int.Parse(go.name.Split('_')[1]);

                // The message appears only while the milestone is still above the push count.
                if (holidayData.myDataList[cellIndex].totleCount > holidayData.PushCount)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310153)));   
                }

            }
            else
                AppFacade.getInstance().SendNotification("sHoliDayShakings_GetBonusBox", go.name); ;

        }
    }

    /// <summary>
    /// boxCellList and myDataList are walked with the same index, as InitUI built them. Each box
    /// gets its updated data, and ChangeName rebuilds the name that GetShakingAwardClick parses.
    /// </summary>
    public void GetShakingBoxAward_Back()
    {
        for (int i = 0; i < boxCellList.Count; i++)
        {
            ReSetAwardState(holidayData.myDataList[i]);
            boxCellList[i].data = holidayData.myDataList[i];
            boxCellList[i].ChangeName();
        }
       
        BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.YaoYaoLe,holidayData.GetRedPointState());
    }

    /// <summary>
    /// Copies the state of the stateList entry whose index matches. If several entries match, the
    /// last one wins, and if none matches the old state stays.
    /// </summary>
    void ReSetAwardState(Player_YaoyaoLeData player_YaoyaoLeData)
    {
        if (holidayData.myDataList != null)
        {
            for (int j = 0; j < holidayData.stateList.Count; j++)
            {
                if (holidayData.stateList[j].index == player_YaoyaoLeData.index)
                {
                    player_YaoyaoLeData.state = holidayData.stateList[j].state;
                }
            }
        }
    }
}
