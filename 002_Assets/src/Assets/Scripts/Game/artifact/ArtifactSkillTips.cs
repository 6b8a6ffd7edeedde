/*
 * Tooltip for one artifact skill. SetOpenData must set tipsVO before OnStart runs, because InitUI
 * builds the widgets and fills them from tipsVO straight away. The description is desc, plus a
 * cooldown line when cd is positive, plus lockDesc when the stored crit grade is below openGrade.
 * The background is then resized to fit the text.
 */
using UnityEngine;


public class ArtifactSkillTips : HintWindow
{
    public ArtifactSkillVO tipsVO;

    private SkillItem skillItem;
    private UILabel labName;
    private UILabel labOrigin;
    private UILabel labDesc;

    private UISprite bgA;
    protected override void OnStart()
    {
        base.OnStart();
        InitUI();
    }

    private void InitUI()
    {
        this.z = -300;
        this.hideBg = true;
        updateReaderQ(3500);

        bgA = UICreate.createUISprite(content, "tips", 0, 0);
        bgA.pivot = UIWidget.Pivot.Top;
        bgA.depth = -3;

        skillItem = UICreate.create<SkillItem>(bgA.gameObject, -80, -55, 0);
        skillItem.skillSize = 74;
        skillItem.skillBgSize = 70;
        skillItem.BgPot = new Vector3(1.5f, -1f, 0);
        // Starts with id 0; UpdateData, at the end of InitUI, sets the real id.
        skillItem.SetSkillID(0);

        labName = UICreate.createLabelType(bgA.gameObject, "", 101, -24, -75, 100, 30, 24);
        labOrigin = UICreate.createLabelType(bgA.gameObject, "", 101, -24, -35, 100, 30, 20);

        labDesc = UICreate.createLabelType(bgA.gameObject, "", 101, 0, -140, 2, 1, 20);
        labDesc.pivot = UIWidget.Pivot.Top;
        labDesc.width = 270;
        // ResizeHeight lets the label grow with its text, so UpdateData can size the background
        // from labDesc.height.
        labDesc.overflowMethod = UILabel.Overflow.ResizeHeight;
        labDesc.alignment = NGUIText.Alignment.Left;
        labDesc.spacingY = 10;
        UISprite spr = UICreate.createUISprite(bgA.gameObject, "tipsj", 0, -110);
        spr.SetDimensions(297, 34);
        UpdateData();
    }

    private void UpdateData()
    {
        skillItem.SetSkillID(tipsVO.id);
        labName.text = tipsVO.name;
        labOrigin.text = tipsVO.origin;
        string desc = tipsVO.desc;
        if (tipsVO.cd > 0)
            desc = desc + "\n" + string.Format(LanUtil.getValue(113016), "[41ff00]", tipsVO.cd);
        ArtifactVO vo = ArtifactManager.GetInstance().GetDataCrit();
        if (tipsVO.openGrade > vo.grade)
            desc = desc + "\n" + tipsVO.lockDesc;
        labDesc.text = desc;
        // The height is 150 plus the text height; a 60-pixel label gives 298 by 210. With the Top
        // pivot, placing the top edge at half the height (105) centers the box on the content
        // origin.
        bgA.SetDimensions(298, 150 + labDesc.height);
        bgA.transform.localPosition = new Vector3(0, bgA.height / 2, 0);
    }

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        tipsVO = data as ArtifactSkillVO;
    }
}
