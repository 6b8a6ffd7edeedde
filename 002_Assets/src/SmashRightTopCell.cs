/*
 * Shows one reward icon in a scrolling list, adds a flashing effect for the top prize, and opens
 * the item detail view when clicked. setData and updateData both resolve the item id into a ToolVO
 * and keep it in voT for the click handler. updateData also shows or hides the existing effect
 * instead of creating another one.
 */
using System;
using AssemblyCSharp;
using UnityEngine;
using Object = UnityEngine.Object;
public class SmashRightTopCell : DragNewCell
{
    private ToolImage icon;
    private UIEffect m_effect;
    private SmashEggRewardData m_data;
    private ToolVO voT;

    protected override void createChildren()
    {
        onClick = OnBtnClick;

        base.createChildren();

        icon = UICreate.create<ToolImage>(gameObject);
        icon.enable = false;
    }

    /// <summary>
    /// Uses voT from the last setData or updateData. Before either has run, voT is still null.
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, voT);
    }

    protected override void setData(object data)
    {
        if (data == null)
        {
            return;
        }

        m_data = data as SmashEggRewardData;
        if (m_data == null)
        {
            return;
        }

        // setData only creates the effect and never hides it. Hiding it for a cell that is not the
        // top prize happens only in updateData.
        if (m_data.m_isTopPrize)
        {
            if (m_effect == null)
            {
                m_effect = UICreate.createEffect(gameObject, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), -175 - 3, -155, 0, LoadFinish);
            }
        }

        voT = MoreUtil.getVoById(m_data.m_data.m_itemId);
        voT.counts = m_data.m_data.m_itemCount;
        icon.Value = voT;

    }

    public override void updateData(object data)
    {
        if (data == null)
        {
            return;
        }

        m_data = data as SmashEggRewardData;
        if (m_data == null)
        {
            return;
        }

        // The effect is created once and afterwards only shown or hidden, so reusing a cell does
        // not stack effects.
        if (m_data.m_isTopPrize)
        {
            if (m_effect == null)
            {
                m_effect = UICreate.createEffect(gameObject, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), -175 - 3, -155, 0, LoadFinish);
            }
            else
            {
                m_effect.gameObject.SetActive(true);
            }
        }
        else if (m_effect != null)
        {
            m_effect.gameObject.SetActive(false);
        }

        ToolVO cellVO = MoreUtil.getVoById(m_data.m_data.m_itemId);
        cellVO.counts = m_data.m_data.m_itemCount;
        icon.Value = cellVO;
        voT = cellVO;
    }

    /// <summary>
    /// Callback passed to createEffect. It receives the loaded effect object and passes it to
    /// EffectUtil.SetClip.
    /// </summary>
    void LoadFinish(GameObject go)
    {
        EffectUtil.SetClip(go);
    }
}
