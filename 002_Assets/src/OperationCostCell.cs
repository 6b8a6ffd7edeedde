/*
 * Shows one tier of a spending ranking in a drag list: a title with the tier number, a board, the
 * icon of the tier's first reward, a name line from OperationManager, and a shine effect on tier
 * 1. setData builds the widgets once through Todata and sets isCreate. Later updateData calls
 * reuse those widgets, refresh the icon and name, and switch the effect on or off. Until isCreate
 * is set, updateData only stores the data.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 资源消耗单个选项
/// </summary>
public class OperationCostCell : DragNewCell
{
    /// <summary>
    /// Set only at the end of a completed Todata; it keeps updateData from touching widgets that
    /// were never built.
    /// </summary>
    private bool isCreate = false;
    private UILabel labDesc = null;
    private OperationCostRankOne m_data = null;
    private ToolImage m_tooleImage = null;
    private UILabel m_labelName = null;
    private OperationCostRankOne m_oldData = null;

    private ToolVO m_vo = null;
    private UIEffect m_effect = null;
    protected override void setData(object data)
    {
        Todata(data);
    }

    public override void updateData(object data)
    {
        m_oldData = m_data;
        m_data = data as OperationCostRankOne;

        if (m_data == null)
        {
            return;
        }
        if (isCreate)
        {
            UpdataPanel();
            UIeffectCreat();
        }
       
      

    }


    /// <summary>
    /// On null or a value that is not an OperationCostRankOne this returns before building
    /// anything, so isCreate stays false.
    /// </summary>
    void Todata(object data)
    {
        if (data == null)
        {
            return;
        }
        m_data = data as OperationCostRankOne;
        if (m_data == null)
        {
            return;
        }
        labDesc = UICreate.createLabelType(this.gameObject, LanUtil.getValue(275011), 116, 0, 0, 250, 60, 30);
        labDesc.name = "RankDes";
        labDesc.pivot = UIWidget.Pivot.Center;
        labDesc.transform.localPosition = new Vector3(0, 0, 0);
        labDesc.applyGradient = true;
        // The title is a prefix, the tier number, then a suffix; for example, tier 2 gives prefix
        // + "2" + suffix.
        labDesc.text = LanUtil.getValue(310628) + m_data.m_index.ToString() + LanUtil.getValue(310629);
        UISprite spr = UICreate.createUISprite(this.gameObject, "board4_1", -20, 0, null, MyUISettings.atlas4);
        spr.SetDimensions(550, 110);


        m_tooleImage = UICreate.create<ToolImage>(this.gameObject, -222, 0);
        m_tooleImage.setDepth(2);
        m_tooleImage.onClick = OnClickImage;
        // Only the first reward is shown; an empty reward list leaves the icon without a value.
        if (m_data.m_rewardL.Count > 0)
        {
            m_vo = MoreUtil.getVoById(m_data.m_rewardL[0].m_itemId);
            if (m_vo == null)
            {
                Debug.LogError("道具表里面没有id" + m_data.m_rewardL[0].m_itemId);
                // An unknown item id stops here, before the name label, gradient and effect are
                // made and before isCreate is set.
                return;
            }
            m_vo.counts = m_data.m_rewardL[0].m_itemCount;
            m_tooleImage.Value = m_vo;
        }

        m_labelName = UICreate.createLabelType(this.gameObject, OperationManager.GetInstance().ReturnNameShow(m_data.m_index), 124, 188, 0, 1, 1, 25);

    
       
        // Tiers 1 to 3 each get their own top and bottom gradient colours; other tiers keep the
        // label type's defaults.
        switch (m_data.m_index)
        {
            case 1:
                labDesc.gradientTop = new Color(1, 0.9607843f, 0.7058824f);
                labDesc.gradientBottom = new Color(1, 0.9411765f, 0.2745098f);
                break;
            case 2:
                labDesc.gradientTop = new Color(1, 1, 1);
                labDesc.gradientBottom = new Color(0.8431373f, 0.8431373f, 0.8431373f);
                break;
            case 3:
                labDesc.gradientTop = new Color(0.9215686f, 1, 1);
                labDesc.gradientBottom = new Color(0.5098039f, 0.9019608f, 0.9803922f);
                break;
        }
     
        m_labelName.depth = 2;

        UIeffectCreat();
        isCreate = true;
       
    }

    /// <summary>
    /// Looks the first reward's item up again by id and opens its detail view.
    /// </summary>
    private void OnClickImage(GameObject obj)
    {

        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, MoreUtil.getVoById(m_data.m_rewardL[0].m_itemId));

    }

    /// <summary>
    /// Only refreshes existing widgets; the title label keeps the tier number it was built with.
    /// </summary>
    void UpdataPanel()
    {
        if (m_data.m_rewardL.Count > 0)
        {
            m_vo = MoreUtil.getVoById(m_data.m_rewardL[0].m_itemId);
            m_vo.counts = m_data.m_rewardL[0].m_itemCount;
            m_tooleImage.Value = m_vo;

        }
        m_labelName.text = OperationManager.GetInstance().ReturnNameShow(m_data.m_index);
    }

    /// <summary>
    /// The effect is created the first time a tier-1 cell needs it and after that only shown or
    /// hidden. A reused cell that moves off tier 1 therefore hides the effect instead of destroying
    /// it.
    /// </summary>
    private void UIeffectCreat()
    {
        if (m_data.m_index == 1)
        {
            if (m_effect == null)
            {
                m_effect = UICreate.createEffect(this.gameObject, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), -400.6f, -155.6f, 0, null, true);
            }
            else
            {
                m_effect.gameObject.SetActive(true);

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
}
