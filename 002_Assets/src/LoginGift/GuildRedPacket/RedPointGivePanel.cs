/*
 * Runs the panel for giving a guild red packet, where the player picks a total gold amount and the
 * number of packets to split it into. The amount must be at least the packet count and at most the
 * manager's m_plusGiveGold. The count must be at least 1 and at most the amount or the guild
 * member count, whichever is smaller. Both values can be changed with the plus and minus buttons
 * or typed into the shared number input. Each change runs the same checks, and a rejected change
 * shows a floating message. Pressing the give button checks the limit and the player's money
 * again, then sends "sGiveRedPacket" and closes.
 */
using UnityEngine;
using PureMVC.Interfaces;
using msg;

public class RedPointGivePanel : HintWindow
{
    /// <summary>
    /// Number of packets; starts at 1 and never goes below 1.
    /// </summary>
    int m_countInt = 1;
    int m_minCount = 1;
    /// <summary>
    /// Highest total amount allowed, taken from the manager in SetData.
    /// </summary>
    int m_moneyMax = 1;
    /// <summary>
    /// Chosen total amount; its lower bound is the current packet count.
    /// </summary>
    int moneyCurrent = 1;
    int m_moneyCount;

    GameObject obj;

    int m_deth;

    UILabel m_countAll;
    int m_maxCount;
    /// <summary>
    /// Guild member count, read in SetData, used as the packet count limit when the amount is
    /// larger than it.
    /// </summary>
    int xianMeng;

    NumberInput m_numInput;
    UILabel m_countL;
    UILabel m_moneyNum;

    protected override void OnStart()
    {
        base.OnStart();
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("auction", "").Replace("?",""), null, null, null, null, 
            2);

        InitUI();
    }

    //设置数据
    void SetData()
    {
        // Reads the guild member count and the give limit. InitUI calls this first so the limits
        // are set before any button can change a value.
        xianMeng = FactionManager.GetInstance().MFactionInfo.introduce.memCount;
        m_moneyMax = GuildRedPacketManager.GetInstance().m_plusGiveGold;
    }

    /// <summary>
    /// 显示UI
    /// </summary>
    private void InitUI()
    {
        SetData();

        // All widget depths below are offsets from the parent depth, so the panel stacks above
        // whatever opened it.
        m_deth = getParentDepth();

        obj = UICreate.createGameObject(this.gameObject, 0, 0, 0);
        UIAtlasImage mbord = UICreate.createUIAtlasImage(obj, UrlManager.ModuleAtlasPath("league", "xmhb_bg3"), 0, 0, 291, 454);
        mbord.enable = false;
        mbord.setDepth(m_deth + 1);
        UIAtlasImage ClostBut = UICreate.createUIAtlasImage(obj, UrlManager.ModuleAtlasPath("charge", "bg_huodongqipao_3"), 115, 200,
                32, 34);
        ClostBut.setDepth(m_deth + 4);
        ClostBut.onClick = onClose;

        UILabel labelTip = UICreate.createLabelType(obj, LanUtil.getValue(272016), 123028, 0, 200, 1, 1, 20);
        labelTip.depth = m_deth + 3;
        GameObject obj_1 = UICreate.createGameObject(obj, 0, -27, 0);
        UILabel moneys = UICreate.createLabelType(obj_1.gameObject, LanUtil.getValue(272017), 132024, -94, 0, 1, 1, 20);
        moneys.depth = m_deth + 4;
        m_moneyNum = UICreate.createLabelType(obj_1.gameObject, moneyCurrent.ToString(), 116, 40, 0, 1, 1, 20);
        CustomInlayButton subMoney = UICreate.createCustomInlayButton(obj_1.gameObject, "btnSub", "down1", "down1", "", -35, 0,
            SubMoneyCount, "MyUISettings", false);
        subMoney.depth = m_deth + 4;
        CustomInlayButton addMoney = UICreate.createCustomInlayButton(obj_1.gameObject, "btnAdd", "btnsmall_up", "btnsmall_up", "", 114, 0,
            AddMoneyCount, "MyUISettings", false);
        addMoney.depth = m_deth + 4;
        subMoney.onPress = ButtonPress;
        addMoney.onPress = ButtonPress;
        CustomInlayButton moneyKuang = UICreate.createCustomInlayButton(obj_1.gameObject, "board9", "btnsmall_kuang", "btnsmall_kuang", "", 39, 0, OpenMoneyNum, "MyUISettings", false);
        moneyKuang.setSize(96, 34);
        moneyKuang.depth = m_deth + 4;

        UILabel moneyDes = UICreate.createLabelType(obj, string.Format(LanUtil.getValue(272009), GuildRedPacketManager.GetInstance().m_plusGiveGold, 
            1000), 116, 0, -66, 1, 1, 18);
        moneyDes.depth = m_deth + 4;
        GameObject obj_2 = UICreate.createGameObject(obj, 0, -108, 0);
        UILabel countA = UICreate.createLabelType(obj_2.gameObject, LanUtil.getValue(272018), 132024, -94, 0, 1, 1, 20);
        countA.depth = m_deth + 4;
        CustomInlayButton subCount = UICreate.createCustomInlayButton(obj_2.gameObject, "btnSub", "down1", "down1", "", -35, 0,
            SubCount, "MyUISettings", false);
        subCount.depth = m_deth + 4;
        CustomInlayButton addCount = UICreate.createCustomInlayButton(obj_2.gameObject, "btnAdd", "btnsmall_up", "btnsmall_up", "", 114, 0,
            AddCount, "MyUISettings", false);
        addCount.depth = m_deth + 4;
        subCount.onPress = ButtonPress;
        addCount.onPress = ButtonPress;
        CustomInlayButton countKuang = UICreate.createCustomInlayButton(obj_2.gameObject, "board9", "btnsmall_kuang", "btnsmall_kuang", "", 39, 0, OpenCountNum, "MyUISettings", false);
        countKuang.setSize(96, 34);
        countKuang.depth = m_deth + 4;

        m_countL = UICreate.createLabelType(obj_2.gameObject, m_countInt.ToString(), 116, 40, 0, 1, 1, 20);

        m_countL.depth = m_deth + 5;

        GameObject obj_3 = UICreate.createGameObject(obj, 0, -184, 0);
        UILabel countAll = UICreate.createLabelType(obj_3.gameObject, LanUtil.getValue(272008), 116, 0, 0, 1, 1, 20);
        countAll.depth = m_deth + 4;
        // Shows the total amount with a money icon anchored beside it. SetMoney keeps it equal to
        // m_moneyNum.
        m_countAll = UICreate.createLabelType(obj, "1", 116, -26, 18, 1, 1, 24);
        m_countAll.depth = m_deth + 3;
        UISprite countIcon = UICreate.createUISprite(m_countAll.gameObject, "money_3", 36f, -9f, null, null);
        countIcon.SetAnchor(m_countAll.gameObject, -1, -4, 49, 4);
        countIcon.leftAnchor.relative = 1f;
        countIcon.depth = m_deth + 3;

        UIAtlasImage giveBut = UICreate.createUIAtlasImage(obj, UrlManager.ModuleAtlasPath("league", "xmhb_fa"), 0, 103,
                118, 118);
        giveBut.setDepth(m_deth + 2);
        giveBut.onClick = OnClickGive;
    }

    void SubMoneyCount(GameObject go)
    {
        // The amount may not fall below the packet count. With 3 packets and an amount of 3, the
        // decrement gives 2, which is reset to 3 with a message, and the labels are left
        // unchanged.
        moneyCurrent--;
        if (moneyCurrent < m_countInt)
        {
            moneyCurrent = m_countInt;
            FloatTextControl.Show(LanUtil.getValue(272026));
        }
        else SetMoney();
    }

    void AddMoneyCount(GameObject go)
    {
        // The amount is capped at m_moneyMax. Going over resets it to the cap and shows a message
        // built from the manager's m_goldMax and m_plusGiveGold.
        moneyCurrent++;
        if (moneyCurrent > m_moneyMax)
        {
            moneyCurrent = m_moneyMax;
            FloatTextControl.Show(string.Format(LanUtil.getValue(272031), GuildRedPacketManager.GetInstance().m_goldMax, 
                GuildRedPacketManager.GetInstance().m_plusGiveGold));
        }
        else SetMoney();
    }

    void SetMoney()
    {
        m_countAll.text = moneyCurrent.ToString();
        m_moneyNum.text = moneyCurrent.ToString();
    }

    void SubCount(GameObject go)
    {
        m_countInt--;
        if (m_countInt < 1)
        {
            m_countInt = 1;
            FloatTextControl.Show(LanUtil.getValue(272020));            
        }
        m_countL.text = m_countInt.ToString();
    }

    void AddCount(GameObject go)
    {
        // The count limit depends on the amount. With an amount of 5 and 20 members, the count
        // stops at 5. With an amount of 30 and 20 members, it stops at 20. This keeps at least one
        // unit per packet and no more packets than members.
        m_countInt++;
        if (moneyCurrent > xianMeng)
        {
            if (m_countInt > xianMeng)
            {
                m_countInt = xianMeng;
                FloatTextControl.Show(LanUtil.getValue(272021));
                return;
            }
        }
        else
        {
            if (m_countInt > moneyCurrent)
            {
                m_countInt = moneyCurrent;

                FloatTextControl.Show(LanUtil.getValue(272022));
                return;
            }
        }
        m_countL.text = m_countInt.ToString();
    }

    void OpenMoneyNum(GameObject go)
    {
        // Opens the number input and points its static confirm handler here, so the next confirmed
        // number goes to OnMoneySure. Opening the count input replaces that handler.
        AppFacade.getInstance().SendNotification("menuOpen",
                       new ModuleParam("numberInput", 0, 0, null, null));
        NumberInput.confirmHandle = OnMoneySure;
    }
    void OpenCountNum(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen",
                       new ModuleParam("numberInput", 0, 0, null, null));
        NumberInput.confirmHandle = OnCountSure;
    }

    void OnMoneySure(int num)
    {
        // A typed amount faces the same bounds as the buttons, from the packet count up to
        // m_moneyMax. A rejected value keeps the old amount.
        if (num < m_countInt)
        {
            FloatTextControl.Show(LanUtil.getValue(272026));
        }
        else if (num > m_moneyMax)
        {
            FloatTextControl.Show(string.Format(LanUtil.getValue(272031), GuildRedPacketManager.GetInstance().m_goldMax, 
                GuildRedPacketManager.GetInstance().m_plusGiveGold));
        }
        else
        {
            moneyCurrent = num;
            SetMoney();
        }
    }
    void OnCountSure(int num)
    {
        if (num < 1)
        {
            FloatTextControl.Show(LanUtil.getValue(272020));
            return;
        }
        {
            // A typed count gets the same checks as AddCount, but it is rejected outright instead
            // of clamped, so the old count stays.
            if (moneyCurrent > xianMeng)
            {
                if (num > xianMeng)
                {
                    FloatTextControl.Show(LanUtil.getValue(272021));
                    return;
                }
            }
            else
            {
                if (num > moneyCurrent)
                {
                    FloatTextControl.Show(LanUtil.getValue(272022));
                    return;
                }
            }
            m_countInt = num;
            m_countL.text = m_countInt.ToString();
        }
    }

    void OnClickGive(GameObject objGameObject)
    {
        // The limit check comes before the money check. If the player is short of money, the
        // charge prompt opens with the amount instead of sending the packet.
        if (GuildRedPacketManager.GetInstance().m_plusGiveGold < moneyCurrent)
        {
            FloatTextControl.Show(LanUtil.getValue(272030));
        }
        else if (MoneyConfig.isEnoughMoney(moneyCurrent, 3))
        {
            msg.RedPacketGiveInfo tempInfo = new RedPacketGiveInfo();
            // The message carries the chosen amount and packet count. The panel closes right after
            // sending it, without waiting for a reply.
            tempInfo.type = 2;
            tempInfo.value = moneyCurrent;
            tempInfo.count = m_countInt;
            AppFacade.getInstance().SendNotification("sGiveRedPacket", tempInfo);
            onClose(this.gameObject);
        }
        else
        {
            ChargePromptWindow.getInstance().ShowWindow((int)this.moneyCurrent, 1, null);
        }
    }

    void ButtonPress(GameObject go, bool state)
    {
        if(state)
        {
            // Tints the plus or minus button pale yellow while it is held and white again on
            // release.
            go.GetComponent<UISprite>().color = new Color(1f, 1f, 0.5f);
        }
        else
        {
            go.GetComponent<UISprite>().color = UnityEngine.Color.white;
        }
    }

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
    }
}
