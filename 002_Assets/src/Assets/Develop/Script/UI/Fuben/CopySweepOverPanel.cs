/*
 * Builds the panel shown after a copy is quick-cleared and decides what its next button does.
 * sweepInit reads FuBenManager's sweepData, curSweepCopyName and curSweepUseItemID to draw the
 * reward icons and a pack count out of 3. onNext reads the same sweepData. If attempts remain, it
 * sends "sSweepCopy". If not, it compares the lsSweepVip table with the times already bought and
 * shows a message, a buy prompt or a VIP prompt. While either prompt is open, isSweepPopUpStop
 * stays true until onCountDown clears it.
 */
using AssemblyCSharp;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CopySweepOverPanel : MonoBehaviour
{
    private List<string> goodsID = new List<string>();
    private GameObject Parent;
    private UIAtlas atlas;

    private void Start()
    {
    }
    /// <summary>
    /// Must run before onNext, because it sets Parent and atlas. Reward icons sit 90 units apart
    /// from x=114, so the third (i=2) lands at x=294.
    /// </summary>
    public void sweepInit(GameObject p, UIAtlas atlas)
    {
        Parent = p;
        this.atlas = atlas;
        UICreate.createUISprite(Parent.gameObject, "shengli", -263, 16, null, atlas);
        UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006) + FuBenManager.getInstance().curSweepCopyName, 101, -263, -87, 1, 1, 24);

        UILabel lable = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181008), 101, 0, 0, 1, 1, 20);
        lable.fontSize = 22;
        lable.pivot = UIWidget.Pivot.TopLeft;
        lable.transform.localPosition = new Vector3(-37, 73);
        for (int i = 0; i < FuBenManager.getInstance().sweepData.itemList.Count; i++)
        {
            ToolImage icon = UICreate.create<ToolImage>(Parent.gameObject, 114 + i * 90, 34, 0);
            icon.Value = MoreUtil.PackVo(FuBenManager.getInstance().sweepData.itemList[i].itemId.ToString());
            icon.usePackSize = false;
            icon.counts = FuBenManager.getInstance().sweepData.itemList[i].count;
            icon.setDepth(2);
        }

        UICreate.createUISprite(Parent.gameObject, "SAODANG", -202, -180, null, atlas);
        UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181009), 107, -268, -186, 1, 1, 24);
        long powder = PackListUtil.getInstance().getDragInfoVO("3200030000001", true).counts;
        long useItemCount = PackListUtil.getInstance().getDragInfoVO(FuBenManager.getInstance().curSweepUseItemID, true).counts;
        // The two pack counts are summed and compared with 3, and a sum below 3 is wrapped in a
        // colour tag. For example, 1 and 1 show "[ff1400]2[-]/3", while 2 and 2 show "4/3".
        string numColor = (powder + useItemCount >= 3) ? (powder + useItemCount).ToString() : "[ff1400]" + (powder + useItemCount) + "[-]";
        UICreate.createLabelType(Parent.gameObject, numColor + "/" + 3, 101, -182, -186, 100, 24, 24);


        // This line appears only when powder is positive, and the formatted value is capped at 3:
        // powder 5 shows 3, powder 2 shows 2.
        if (powder > 0)
        {
            UICreate.createLabelType(Parent.gameObject, string.Format(LanUtil.getValue(181066), powder >= 3 ? 3 : powder), 107, -8, -186, 1, 1, 24);
        }
    }
    /// <summary>
    /// Parses the lsSweepVip entry for the level from its string form. Any level at or past the end
    /// of the list yields 0.
    /// </summary>
    private int GetVipTimes(int vipLV)
    {
        return vipLV < FuBenManager.getInstance().lsSweepVip.Count ? int.Parse(FuBenManager.getInstance().lsSweepVip[vipLV].ToString()) : 0;

    }
    /// <summary>
    /// True when the current level's allowance minus vipBuyTimes is zero or less. For example,
    /// allowance 2 with 2 already bought gives 0.
    /// </summary>
    private bool isCurVipTimesZero()
    {
        return GetVipTimes(VipInfoVO.getInstance().vipLevel) - FuBenManager.getInstance().sweepData.copyInfo.vipBuyTimes <= 0;
    }
    /// <summary>
    /// Checks levels above the current one, up to 13, and returns the first with a strictly larger
    /// allowance. For example, at level 3 with allowance 2, and allowances 2, 2, 4 for levels 4, 5,
    /// 6, it returns 6. If none is larger, it returns -1.
    /// </summary>
    private int getNextVipUpgrate()
    {
        for (int i = VipInfoVO.getInstance().vipLevel + 1; i < 14; i++)
        {
            if (GetVipTimes(i) > GetVipTimes(VipInfoVO.getInstance().vipLevel))
            {
                return i;
            }
        }
        return -1;
    }
    private bool isNoVipTimesLeftAfterUpgrate()
    {
        return getNextVipUpgrate() == -1;
    }


    public void onNext(GameObject go)
    {
        msg.CopyQuickFinishResult vo = FuBenManager.getInstance().sweepData;
        // Remaining attempts are totalTimes minus times. Only below 1 does the button show a
        // prompt instead of sending a sweep.
        if ((vo.copyInfo.totalTimes - vo.copyInfo.times) < 1)
        {
            FuBenManager.getInstance().isNextClose = false;
            if (isCurVipTimesZero())
            {
                if (isNoVipTimesLeftAfterUpgrate())
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(181010));
                }
                else
                {
                    // The next qualifying level is formatted into the text. onCountDown is handed
                    // to the alert and resets the flag.
                    FuBenManager.getInstance().isSweepPopUpStop = true;
                    MyAlert.getInstance().showWindow(String.Format(LanUtil.getValue(181124), getNextVipUpgrate()), openVip, "", onCountDown);
                }
            }
            else
            {
                FuBenManager.getInstance().isSweepPopUpStop = true;
				// buyTimes is the alert's action; after sending the purchase request it calls
				// onCountDown itself.
				MyAlert.getInstance().showWindow(String.Format(LanUtil.getValue(181104), 50, FuBenManager.getInstance().curSweepCopyName), buyTimes, "", onCountDown);
            }
        }
        else
        {
            FuBenManager.getInstance().isNextClose = true;
            // The body joins sweepMapID and 0 with a bar, e.g. "5001|0" for map 5001.
            AppFacade.getInstance().SendNotification("sSweepCopy", FuBenManager.getInstance().sweepMapID + "|" + 0);
        }
    }
    private void buyTimes()
    {
        AppFacade.getInstance().SendNotification("sBuyExpFubenTime", FuBenManager.getInstance().sweepData.copyInfo.entry);
        onCountDown();
    }
    private void onCountDown()
    {
        FuBenManager.getInstance().isSweepPopUpStop = false;
    }
    /// <summary>
    /// Clears the static MyAlert.closeBack before asking for the VIP privilege Lua module.
    /// </summary>
    private void openVip()
    {
        MyAlert.closeBack = null;
        AppFacade.getInstance().SendNotification("menuOpen",
          LuaUtil.getModuleParam("Lua_VipprivilegeWindow", 0, 0, null, null));
    }
    /// <summary>
    /// Reopens the window named by sweepCopyWindow, passing openData as the last ModuleParam
    /// argument when it is set and null otherwise.
    /// </summary>
    public void onExit(GameObject go)
    {
        if (FuBenManager.getInstance().openData != null)
        {
            AppFacade.getInstance().SendNotification(
               "menuOpen",
                  new ModuleParam(FuBenManager.getInstance().sweepCopyWindow, 0, 0, null,
                  FuBenManager.getInstance().openData
                   )
               );
        }
        else
        {
            AppFacade.getInstance().SendNotification(
                   "menuOpen",
                      new ModuleParam(FuBenManager.getInstance().sweepCopyWindow, 0, 0, null, null
                       )
                  );
        }
    }
}
