/*
 * Hint window for unlocking one soul. SetOpenData loads its SoulVO from SoulManager, and
 * OnLaterStart builds the name, the unlock requirements with met or unmet status, and an unlock
 * button. Clicking the button sends sSoulOpen with the soul id.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using PureMVC.Interfaces;

public class SoulOpenWindow : HintWindow
{
    private SoulVO soulVO;

    protected override void OnStart()
    {
        z = -550;
        InitUI();
    }


    public override void destroy()
    {
        AssemblyCSharp.LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    protected override void OnLaterStart()
    {
        // Reads soulVO throughout, so SetOpenData must have run first.
        base.OnLaterStart();

        bg.spriteName = "tips";
        UISprite jianbian = UICreate.createUISprite(bg.gameObject, "tips_jianbian", 0, 120, null, null);
        jianbian.SetDimensions(300, 60);
        UILabel nameLabel = UICreate.createLabelType(bg.gameObject, soulVO.cellName, 139, 0, 110, 280, 30, 24);
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.transform.localPosition = new Vector3(0, 110, 0);
        nameLabel.depth = 2;

        UILabel describeLabel = UICreate.createLabelType(content, LanUtil.getValue(310743), 139, 0, 70, 1, 1, 20);
        describeLabel.pivot = UIWidget.Pivot.Center;
        describeLabel.transform.localPosition = new Vector3(0, 70, 0);
        string describe = "";
        List<SoulCellOptVO> opts = soulVO.opts;
        // Each requirement compares its required level with the current level of soul vo.id, which
        // falls back to a fresh SoulVO when none is stored. Unmet lines use red text and met lines
        // green.
        for (int i = 0; i < opts.Count; i++)
        {
            SoulCellOptVO vo = soulVO.opts[i];
            string needLevel = SoulUtil.GetNameLevel(vo.level);
            string tempName = SoulUtil.GetNameCell(vo.id);
            string isComplete;
            if (vo.level > SoulManager.GetInstance().GetSoulLevel(vo.id))
            {
                isComplete= "[e61e1e]" + LanUtil.getValue(295005);
            }
            else
            {
                isComplete= "[007819]" + LanUtil.getValue(295006);
            }
            isComplete += "[-]";
            // Adds a newline between entries but not after the last, so the label ends without a
            // trailing break.
            if (i != (opts.Count - 1))
                isComplete += "\n";

            describe += string.Format("[b4c8d2]{0} {1}({2}{3})[-] {4}",
                tempName, needLevel, vo.level, LanUtil.getValue(295007), isComplete);
        }
        UILabel curlabel = UICreate.createLabelType(content, describe, 10, 35, -80, 255, 150, 20);
        curlabel.spacingY = 10;
        curlabel.effectStyle = UILabel.Effect.None;
        curlabel.pivot = UIWidget.Pivot.Center;
        curlabel.transform.localPosition = new Vector3(0, -25, 0);

        Button okBtn = UICreate.createButton(content, LanUtil.getValue(295008),
             222, -121, 154, 56, 28);
        okBtn.name = "BtnOpen";
        okBtn.setDepth(2);
        okBtn.onClick = OnBtnClick;

        // Enabled and styled ButtonAutono only when canUnlock; otherwise disabled and ButtonGray.
        okBtn.enable = soulVO.canUnlock;
        string style;
        style = "ButtonGray";
        if (soulVO.canUnlock)
        {
            style = "ButtonAutono";
        }
        okBtn.styleName = style;

        
    }

    private void InitUI()
    {
       
        updateReaderQ(3500);

        setSize(300, 300);

    }

    private void OnBtnClick(GameObject go)
    {
        AppFacade.getInstance().SendNotification("sSoulOpen", soulVO.id);
    }

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        // int.Parse throws if data is not numeric, and a null data throws on ToString.
        int id = int.Parse(data.ToString());
        soulVO = SoulManager.GetInstance().GetSoulVO(id);
    }
}
