/*
 * Hint window showing one skill's icon, name, origin and description. InitUI builds the layout and
 * calls UpdateData once, so skillID must be set before OnStart, either through SetOpenData or
 * directly. UpdateData reads IDs with one prefix from ChangeoccManager and all others from
 * SkillConfig, then grows the background to fit the text.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class SkillTips : HintWindow
{
    public int skillID = 0;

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
        z = -500;
        hideBg = true;
        updateReaderQ(3400);
        bgA = UICreate.createUISprite(content, "tips", 0, 0);
        bgA.pivot = UIWidget.Pivot.Top;
        bgA.depth = -3;

        skillItem = UICreate.create<SkillItem>(bgA.gameObject, -80, -65);
        skillItem.skillSize = 74;
        skillItem.skillBgSize = 73;
        skillItem.BgPot = new Vector3(1, -1, 0);
        // The item has not started yet, so this only stores 0; UpdateData sets the real ID.
        skillItem.SetSkillID(0);

        labName = UICreate.createLabelType(bgA.gameObject, "", 139, -24, -75, 100, 30, 24);
        labOrigin = UICreate.createLabelType(bgA.gameObject, "", 139, -24, -35, 100, 30, 20);

        labDesc = UICreate.createLabelType(bgA.gameObject, "", 139, 0, -140, 2, 1, 20);
        labDesc.pivot = UIWidget.Pivot.Top;
        labDesc.width = 270;
        labDesc.overflowMethod = UILabel.Overflow.ResizeHeight;
        labDesc.alignment = NGUIText.Alignment.Left;
        labDesc.spacingY = 10;
        
        UISprite line = UICreate.createUISprite(bgA.gameObject, "tipsj", 0, -110);
        line.SetDimensions(297, 34);
        UpdateData();
    }

    private void UpdateData()
    {

        // IDs whose decimal form starts with this prefix come from ChangeoccManager's list. If
        // none matches, the labels stay empty.
        if (skillID.ToString().StartsWith("4210031"))
        {
            var skills = ChangeoccManager.GetInstance().skillAttrVO.skillAttrList;
            ChangeoccSkillAttrCellVO vo = skills.Find(s => s.skillID == skillID);
            if (vo != null)
            {
                skillItem.SetSkillID(vo.skillID);
                labName.text = vo.name;
                labOrigin.text = vo.origin;
                string desc = vo.desc;
                if (vo.level == 0)
                {
                    // At level 0 the lock description is appended.
                    desc += "\n" + vo.lockDesc;
                }
                labDesc.text = desc;
            }
        }
        else
        {
            SkillTipsVO vo = SkillConfig.GetSkillTipsVO(skillID);
            skillItem.SetSkillID(vo.skillID);
            labName.text = vo.name;
            labOrigin.text = vo.origin;
            string desc = vo.desc;
            if (vo.cd > 0)
                desc += "\n" + string.Format(LanUtil.getValue(113016), "[41ff00]", vo.cd);

            // The obtain-way text is added only when SkillConfig reports the skill's open option
            // as met.
            if (SkillConfig.IsOpen(vo.openOpt))
                desc += "\n" + vo.getWay;

            labDesc.text = desc;
        }
        // The label resizes its height, so the background is 150 plus the label height. A 120-high
        // label gives 270, and y = 135 places the top-pivot sprite so it is centred on the parent.
        bgA.SetDimensions(298, 150 + labDesc.height);
        bgA.transform.localPosition = new Vector3(0, bgA.height / 2, 0);
    }

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        // data must be a boxed int; any other type throws InvalidCastException.
        skillID = (int)data;
    }
}
