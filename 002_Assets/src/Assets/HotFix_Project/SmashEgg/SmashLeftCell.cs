/*
 * Draws one egg in the smash-egg left list and sends a hit request when a clickable egg is tapped.
 * createChildren builds the clickable egg image and its red dot once. setData and updateData both
 * pass through Todata, which swaps the egg sprite, toggles or lazily creates the status label,
 * cost widgets and rare effect, and places the egg by its index. OnClickGet acts only on state 0
 * eggs, and for paid eggs it checks the m_frashOneCount cost before sending s_hitOneEgg.
 */
using UnityEngine;
using AssemblyCSharp;

public class SmashLeftCell : DragNewCell
{
    private UIAtlasImage m_hadHit;
    private UILabel m_moneyLabel;
    private UISprite m_moneyIcon;
    private UILabel m_moneyOL;
    /// <summary>
    /// Current egg data. The click handler reads it, and SmashEggWindow.PlayerOneEffect matches
    /// cells by its m_index.
    /// </summary>
    public SmashEggInfo m_data;
    private UIEffect m_effect;
    private UISprite m_hongdianSpr;

    protected override void createChildren()
    {
        base.createChildren();
        // The background collider is turned off so that clicks reach the egg image, which carries
        // the OnClickGet handler.
        bgCollider.enabled = false;
        m_hadHit = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("activity", "zadan1"), -4, 14,94,118);
        m_hadHit.onClick = new UIEventListener.VoidDelegate(OnClickGet);
        m_hadHit.setDepth(10);
        m_hongdianSpr = UICreate.createUISprite(m_hadHit.gameObject,"hongdian", 30, -71);
        m_hongdianSpr.depth = 4;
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
        // Null data, or data that is not a SmashEggInfo, leaves the cell showing its previous
        // state.
        if (data == null)
        {
            return;
        }
        this.m_data = data as SmashEggInfo;
        if (m_data == null) return;

        // State 0 uses the zadan2 sprite and state 1 uses zadan1. Any other state keeps the
        // current sprite.
        switch (m_data.m_state)
        {
            case 0:
                m_hadHit.Url = UrlManager.ModuleAtlasPath("activity", "zadan2");
                break;
            case 1:
                m_hadHit.Url = UrlManager.ModuleAtlasPath("activity", "zadan1");
                break;         
        }

        // State 1 shows text 278009 and hides the cost, the rare effect and the red dot. In other
        // states, free eggs show text 278006 with the red dot, paid eggs show the cost icon and
        // count, and rare eggs also get the effect.
        if (m_data.m_state == 1)
        {
            // Child widgets are created on first need and afterwards only toggled, so one cell can
            // be reused for eggs in any state.
            if (m_moneyLabel == null)
            {
                m_moneyLabel = UICreate.createLabelType(m_hadHit.gameObject, LanUtil.getValue(278009), 107, -1, -83, 1, 1, 20);
            }
            else
            {
                m_moneyLabel.text = LanUtil.getValue(278009);
                m_moneyLabel.gameObject.SetActive(true);
            }

            if (m_moneyOL != null)
            {
                m_moneyOL.gameObject.SetActive(false);
                m_moneyIcon.gameObject.SetActive(false);
            }

            if (m_effect != null)
            {
                m_effect.gameObject.SetActive(false);
            }
            m_hongdianSpr.gameObject.SetActive(false);
        } else
        {
            if (m_data.m_freeEgg)
            {
                if (m_moneyLabel == null)
                {
                    m_moneyLabel = UICreate.createLabelType(m_hadHit.gameObject, LanUtil.getValue(278006), 107, -1, -83, 1, 1, 20);
                }
                else
                {
                    m_moneyLabel.text = LanUtil.getValue(278006);
                    m_moneyLabel.gameObject.SetActive(true);
                }

                if (m_moneyOL != null)
                {
                    m_moneyOL.gameObject.SetActive(false);
                    m_moneyIcon.gameObject.SetActive(false);
                }
                m_hongdianSpr.gameObject.SetActive(true);
            } else
            {
                if (m_moneyLabel != null)
                {
                    m_moneyLabel.gameObject.SetActive(false);
                }
                if (m_moneyOL != null)
                {
                    m_moneyOL.gameObject.SetActive(true);
                    m_moneyIcon.gameObject.SetActive(true);
                } else
                {
                    // The icon is created together with the cost label through UpdataMoney. That
                    // keeps m_moneyOL and m_moneyIcon both null or both set, which the toggles
                    // above rely on.
                    m_moneyIcon = UICreate.createUISprite(m_hadHit.gameObject, "money_3", -18f, -83f);
                    UpdataMoney();
                }
                m_hongdianSpr.gameObject.SetActive(false);
            }

            if (m_data.m_isRare)
            {
                if (m_effect != null)
                {
                    m_effect.gameObject.SetActive(true);
                }
                else
                {
                    m_effect = UICreate.createEffect(m_hadHit.gameObject, UrlManager.ModelPath("GUI_danke", "effects/mainUI"), 24, -44, 0f, null);
                }
            }
            else
            {
                if (m_effect != null)
                {
                    m_effect.gameObject.SetActive(false);
                }
            }
        }

        // Indexes 1 to 3 get fixed offsets for the egg image. Any other index keeps whatever
        // position the image already had.
        if (m_data.m_index == 1)
        {
            m_hadHit.gameObject.transform.localPosition = new Vector3(130f, 14.0f , 0f);

        }
        else if (m_data.m_index == 2)
        {
            m_hadHit.gameObject.transform.localPosition = new Vector3(-81f, -102f, 0f);

        }
        else if (m_data.m_index == 3)
        {
            m_hadHit.gameObject.transform.localPosition = new Vector3(-48f, -102f, 0f);

        }

    }

    private void UpdataMoney()
    {
        if (m_moneyOL == null)
        {
            // Cost text uses [3c646e] when m_frashOneCount is affordable and [ff1400] when it is
            // not.
            m_moneyOL = UICreate.createLabelType(m_hadHit.gameObject, "[3c646e]"+OperationManager.GetInstance().m_smashData.m_frashOneCount.ToString(), 101, 15, -83, 1, 1, 20);
        }
        if (MoneyConfig.isEnoughMoney(OperationManager.GetInstance().m_smashData.m_frashOneCount, 3))
        {
            m_moneyOL.text = "[3c646e]" + OperationManager.GetInstance().m_smashData.m_frashOneCount.ToString();
        }
        else
        {
            m_moneyOL.text = "[ff1400]" + OperationManager.GetInstance().m_smashData.m_frashOneCount.ToString();
        }
    }

    private void OnClickGet(GameObject obj)
    {
        // Only state 0 eggs react. Free eggs send the request at once; paid eggs open the charge
        // prompt instead when m_frashOneCount is not affordable.
        if (m_data.m_state == 0)
        {
            if (!m_data.m_freeEgg)
            {
                if (!MoneyConfig.isEnoughMoney(OperationManager.GetInstance().m_smashData.m_frashOneCount, 3))
                {
                    ChargePromptWindow.getInstance().ShowWindow(OperationManager.GetInstance().m_smashData.m_frashOneCount, 1, null);
                    return;
                }
            }            
                SengMessge();
        }
    }


    public void CreatEffect()
    {
       // Adds a new effect object under the cell on every call; nothing here removes it.
       UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_dansui", "effects/mainUI"), 0, 0, 0f, null);
    }

    private void SengMessge()
    {
        // Sends the egg's m_index as the notification body, identifying which egg was tapped.
        AppFacade.getInstance().SendNotification("s_hitOneEgg",m_data.m_index);
    }



}
