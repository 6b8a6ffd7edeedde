/*
 * A DragList cell for one StrongPanelData row: description (with progress appended when asked),
 * name, a fight tip from StrongManager, a current-value label, an icon from the "strong" atlas,
 * and either a finished mark or a go button. createChildren builds the fixed widgets once and
 * setData fills them for each row. The button jumps through StrongToGo.ToGo with the row's
 * m_toType and flag 1.
 */
using System;
using UnityEngine;
using AssemblyCSharp;
#region 模块信息
/*==========================================
// 模块名：StrongCell
// 模块描述：强化面板子项
//==========================================*/
#endregion 模块信息
public class StrongCell : DragListCell
{
    public StrongPanelData m_strongPanel;
    private UILabel m_currentFLabel;
    private UILabel m_getDes;
    private UILabel m_fightLabel;
    private Button m_btnTogetResource;
    private UIAtlasImage boadSprite;
    private UIAtlasSimpleBg single_grid;
    private UIAtlasImage m_iconSpr;
    private FinishLabel m_accomplish;
    public OnclikOk m_clickOk;
    private UILabel m_labelName;

    public delegate void OnclikOk(ResourceData resourceData);

    protected override void createChildren()
    {
        base.createChildren();
        GameObject go = UICreate.createGameObject(this.gameObject, 0, 0, 0);
        UISprite bop = UICreate.createUISprite(go, "board3_1", 0, 0, null, MyUISettings.atlas4);
        bop.depth = -1;
        bop.SetDimensions(810, 100);

        m_currentFLabel = UICreate.createLabelType(go, "", 124, 0, 0, 262, 30, 19);
        m_currentFLabel.pivot = UIWidget.Pivot.Left;
        m_currentFLabel.transform.localPosition = new Vector3(-298, -27, 0);

        m_getDes = UICreate.createLabelType(go, "", 108, 0, 0, 403, 47, 18);
        m_getDes.pivot = UIWidget.Pivot.Left;
        m_getDes.transform.localPosition = new Vector3(-298, 0, 0);
        m_getDes.spacingY = 1;

        m_fightLabel = UICreate.createLabelType(go, LanUtil.getValue(310754), 124, -27, -27, 261, 47, 22);
        m_fightLabel.pivot = UIWidget.Pivot.Left;
        m_fightLabel.transform.localPosition = new Vector3(-12, -27, 0);
        m_fightLabel.spacingY = 1;

        // Finished mark; ShowHideBtton shows it or the go button, never both.
        m_accomplish = UICreate.createfinishlabel(go, 14, 313, 0, -0.01f);

        m_btnTogetResource = UICreate.createButton(go, LanUtil.getValue(171001), 309, 0, 154, 56, 28);
        m_btnTogetResource.name = "BtnGet";
        m_btnTogetResource.onClick = OnBtnClick;
        m_btnTogetResource.styleName = "ButtonOrange";

        // Grid frame at depth 3; setData places the row icon inside it at depth 6.
        single_grid = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("toolIcon", "single_grid"), -349, 0, 84, 84);
        single_grid.type = UISprite.Type.Simple;
        single_grid.setDepth(3);

        m_labelName = UICreate.createLabelType(go, LanUtil.getValue(310753), 124024, -250, 28, 1, 1, 20);
        m_labelName.depth = 7;
    }

    private void OnBtnClick(GameObject go)
    {
        StrongToGo.ToGo(m_strongPanel.m_toType, null, 1);
    }

    protected override void setData(object data)
    {
        // Null data leaves the previous contents in place.
        if (data == null) return;

        m_strongPanel = data as StrongPanelData;
        m_getDes.text = m_strongPanel.m_desDo;
        m_labelName.text = m_strongPanel.m_name;
        if (m_strongPanel.m_isShowProgress)
        {
            // When progress is shown, its text is appended directly to the description.
            m_getDes.text = m_strongPanel.m_desDo + m_strongPanel.showProgress;
        }

        // An empty tip selects the first branch, where the finished flag decides the text;
        // otherwise a positive currentFight decides it.
        string tip = StrongManager.GetInstance().ReturnFightShow(m_strongPanel);
        m_fightLabel.text = tip;
        if (tip == "")
        {
            m_currentFLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
            if (m_strongPanel.m_finished)//是否已完成
            {
                // Example: currentFight 1200 is put into text 171007 as {0}.
                m_currentFLabel.text = string.Format(LanUtil.getValue(171007), m_strongPanel.currentFight);
            }
            else//如果是未完成的
            {
                m_currentFLabel.gameObject.SetActive(true);
                m_currentFLabel.text = m_strongPanel.m_leveData.m_fReplace;
            }
        }
        else
        {           
            // A currentFight of 0 or less shows the level's replacement text instead of a number.
            if (m_strongPanel.currentFight > 0)//是一个数值，需要替换
            {
                m_currentFLabel.text = string.Format(LanUtil.getValue(171007), m_strongPanel.currentFight);
            }
            else//不需要替换
            {
                m_currentFLabel.text = m_strongPanel.m_leveData.m_fReplace;
            }
        }

        // The icon is created from the row's m_icon each time setData runs.
        m_iconSpr = UICreate.createUIAtlasImage(single_grid.gameObject, UrlManager.ModuleAtlasPath("strong", m_strongPanel.m_icon), 0, 0, 72, 72);
        m_iconSpr.setDepth(6);

        //不可以当做参数传进去，初始化的时候数据不确定，只能这样传
        ShowHideBtton(m_strongPanel.m_finished);
    }

    /// <summary>
    ///是否显示按钮或者已完成还必须隐藏
    /// </summary>
    /// <param name="isShowTip"></param>
    private void ShowHideBtton(bool isShowTip)
    {
        // true shows the finished mark and hides the button; false does the opposite.
        m_accomplish.gameObject.SetActive(isShowTip);
        m_btnTogetResource.gameObject.SetActive(!isShowTip);//设置显示隐藏按钮
    }
}
