/*
 * Drives one card in a flip-card grid. setData and updateData both pass through Todata, which
 * clears any leftover rotation and redraws the card from m_state. State 0 shows the back. State 1
 * shows either a lucky icon with its own panel and effect, or the first award item with its
 * coloured name. A click on an unflipped card checks gold and a flag shared across cards in
 * ActivityManager, takes that flag and sends "fanpaiOne" with the card index. CreatEffect turns
 * the card 180 degrees. showpaiReward then sends update notifications and frees the flag 0.2
 * seconds later.
 */
using UnityEngine;
using PureMVC.Interfaces;
using msg;

public class FlopLeftCell : DragNewCell
{
    private UISprite m_noHit;                   //未翻开
    private UISprite m_hadHit;                  //已经翻开
    private UISprite m_fuIcon;                  //元宝
    private UISprite m_effsp;
    /// <summary>
    /// Created only for a face-up card that is not lucky.
    /// </summary>
    public PackImage item;
    public PaiInfo m_data;
    public PaiInfo celldata;
    private UIEffect m_effect;
    private UIPanel m_panelM;

    private UILabel itemLab;
    protected override void createChildren()
    {
        onClick = OnClickGet;
        base.createChildren();
    }

    protected override void setData(object data)
    {
        Todata(data);
    }

    public override void updateData(object data)
    {
        Todata(data);
    }

    private void Todata(object data)
    {       
        if (data == null) { return; }

        m_data = data as PaiInfo;
        // Clears the 180-degree Y turn that CreatEffect leaves on the card.
        gameObject.transform.localEulerAngles = Vector3.zero;
        updateCell(m_data);
    }

    private void updateCell(PaiInfo data)
    {
        if (data == null) { return; }

        // The back sprite is hidden and forgotten on every update, so state 0 always creates a
        // fresh one.
        if (m_noHit != null)
        {
            m_noHit.gameObject.SetActive(false);
            m_noHit = null;
        }
        
        switch (data.m_state)
        {
            case 0:
                if (m_noHit == null)
                {
                    m_noHit = UICreate.createUISprite(this.gameObject, "fpjf_k3", 0, 0,null);
                    m_noHit.SetDimensions(106, 152);
                    if (m_fuIcon != null)
                    {
                        m_fuIcon.gameObject.SetActive(false);
                    }
                }
                else
                {
                    m_noHit.gameObject.SetActive(true);
                }
                // In state 0 the face sprite is hidden and its reference dropped, so a later state
                // 1 builds it again.
                if (m_hadHit != null)
                {
                    m_hadHit.gameObject.SetActive(false);
                    if (m_fuIcon != null)
                    {
                        m_fuIcon.gameObject.SetActive(false);
                    }
                    m_hadHit = null;
                }
                break;
            case 1:
                // The face is built only when none exists. An existing face is just shown again
                // with its earlier content.
                if (m_hadHit == null)
                {
                    if (data.m_lucky == true)   //中奖显示元宝
                    {
                        m_hadHit = UICreate.createUISprite(this.gameObject, "fpjf_k1", 0, 0, null);                 //底框
                        m_hadHit.SetDimensions(106, 152);                                                           //图片大小

                        m_fuIcon = UICreate.createUISprite(this.gameObject, "fpjf_k4", 0, 13, null);                //获奖精灵图            
                        m_fuIcon.SetDimensions(79, 78);
                        m_fuIcon.gameObject.SetActive(true);

                        

                        // A separate panel whose render queue starts at 3500 and whose depth sits
                        // 3 above a new popup depth, so the icon is drawn in its own batch.
                        m_panelM = m_fuIcon.gameObject.AddComponent<UIPanel>();
                        m_panelM.renderQueue = UIPanel.RenderQueue.StartAt;
                        m_panelM.startingRenderQueue = 3500;
                        m_panelM.depth = PopupUtil.getNewDepth() + 3;


                        m_effect = UICreate.createEffect(m_hadHit.gameObject, UrlManager.ModelPath("GUI_fu", "effects/mainUI"), -44f, -12f, 0f);
                        m_effect.gameObject.SetActive(true);
                    }
                    else  //普通框
                    {                                                                                               //显示物品                
                        m_hadHit = UICreate.createUISprite(this.gameObject, "fpjf_k2", 0, 0, null);                 //普通框
                        m_hadHit.SetDimensions(106, 152);
                        item = UICreate.createGameObject(m_hadHit.gameObject, 0, 16f, 0).AddComponent<PackImage>();  //物品     
                        item.setPackImageDepth(3);
                        item.setSize(67, 67);
                        item.setFrameSize(78, 78);
                        item.onClick = onAllClick;


                        itemLab = UICreate.createLabel(m_hadHit.gameObject, "", 0, -27, 100, 30, 20);   //托
                        itemLab.overflowMethod = UILabel.Overflow.ResizeHeight;
                        itemLab.pivot = UIWidget.Pivot.Top;
                        itemLab.transform.localPosition = new Vector3(0, -27f, 0);

                        // Only the first award entry of itemList is shown, both as the image and
                        // as the name.
                        if (data.itemList != null)
                        {
                            item.Value = MoreUtil.getVoById(data.itemList.awardList[0].itemId.ToString());
                            item.name = data.itemList.awardList[0].itemId.ToString();
                            item.counts = data.itemList.awardList[0].count;

                            ToolVO tool = MoreUtil.getVoById(data.itemList.awardList[0].itemId.ToString());
                          string showstr=  ToolUtil.getItemNameWithColor(tool);
                            itemLab.text = showstr;
                            // Names of five characters or fewer get a width of 90; longer names
                            // get 85.
                            if (showstr.Length <= 5)
                            {
                                itemLab.width = 90;
                            }
                            else
                            {
                                itemLab.width = 85;
                            }
                        }
                    }
                }
                else
                {
                    m_hadHit.gameObject.SetActive(true);
                }
                if (m_noHit != null)
                {
                    m_noHit.gameObject.SetActive(false);
                }             

                break;
        }
    }

    private void UpdataMoney()
    {
    }

    private void OnClickGet(GameObject obj)  //翻牌
    {
        // Only unflipped cards can be bought; flipped cards show a notice instead.
        if (m_data.m_state == 0)                                                                             //没翻牌
        {
            if (!MoneyConfig.isEnoughMoney(ActivityManager.GetInstance().ActivityFanpai.gold, 3))
            {
                ChargePromptWindow.getInstance().ShowWindow(ActivityManager.GetInstance().ActivityFanpai.gold, 1);
            }
            else
            {
                // isOneOk is a lock shared by all cards. It is cleared here before sending and set
                // again in ShowtopReward, so one card is in progress at a time.
                if (ActivityManager.GetInstance().isOneOk == true)
                {
                    ActivityManager.GetInstance().isOneOk = false;
                    SengMessge();
                }
            }
           
        }
        else
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(283004));  //已经翻开
        }
    }

    public void onAllClick(GameObject go)
    {
        ToolVO vo = MoreUtil.getVoById(go.name);

        AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, vo);
    }
    public void CreatEffect()
    {
        // When all prizes have been collected and FanpaiLuckyCount is not zero, only cards not
        // already face-up turn. Otherwise every call turns the card. Each turn adds a new
        // TweenRotation component.
        if (ActivityManager.GetInstance().isGetAllFu==true && ActivityManager.GetInstance().FanpaiLuckyCount != 0)
        {
            if (m_data.m_state != 1)
            {
                TweenRotation tweenRota = this.gameObject.AddComponent<TweenRotation>();
                tweenRota.from = Vector3.zero;
                tweenRota.to = new Vector3(0, 180, 0);
                tweenRota.duration = 0.3f;
                tweenRota.SetOnFinished(onFinish);
            }
        }
        else
        {
            TweenRotation tweenRota = this.gameObject.AddComponent<TweenRotation>();
            tweenRota.from = Vector3.zero;
            tweenRota.to = new Vector3(0, 180, 0);
            tweenRota.duration = 0.3f;
            tweenRota.SetOnFinished(onFinish);
        }



    }
    
    private void onFinish()
    {
        // Waits 0.2 seconds after the turn before handling the reward.
        Invoke("showpaiReward", 0.2f);

    }
    private void showpaiReward()
    {
        // In the collect-all case, FanpaiALLcount is zeroed and the window refreshed, and
        // ShowReward runs 5 seconds later. Otherwise a prize effect plays on this card.
        if (ActivityManager.GetInstance().isGetAllFu == true)
        {
            ActivityManager.GetInstance().FanpaiALLcount = 0;
            AssemblyCSharp.AppFacade.getInstance().SendNotification("updateFanpaiAllValue");
            Invoke("ShowReward", 5);
        }
        else
        {
            UICreate.createEffect(this.gameObject, UrlManager.ModelPath("GUI_getPrize", "effects/mainUI"), 0f, 0f, 0f);
            AssemblyCSharp.AppFacade.getInstance().SendNotification("updateFanpaiValue");
        }
        // "updatereward" is sent only when lucky counts remain and the top prize holds at least
        // one award.
        if (ActivityManager.GetInstance().FanpaiLuckyCount != 0 )
        {
            if (ActivityManager.GetInstance().ActivityFanpaiTopPrizeValue != null)
            {
                if (ActivityManager.GetInstance().ActivityFanpaiTopPrizeValue.topPrize.awardList.Count != 0)
                {
                    AssemblyCSharp.AppFacade.getInstance().SendNotification("updatereward");
                }
            }
        }
        // The shared lock is released 0.2 seconds after the reward handling.
        Invoke("ShowtopReward", 0.2f);
    }
    private void ShowtopReward()
    {
        ActivityManager.GetInstance().isOneOk = true;
    }
    /// <summary>
    /// Only drops the reference to the lucky effect; the effect object itself is left as is.
    /// </summary>
    private void ShowReward() {
        if (m_effect != null) {
            m_effect = null;

        }
    }
    private void SengMessge()
    {

        // The card index is the notification body.
        AssemblyCSharp.AppFacade.getInstance().SendNotification("fanpaiOne", m_data.m_index);

    }
}
