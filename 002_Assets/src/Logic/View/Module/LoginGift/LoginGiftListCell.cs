/*
 * Renders one row of the login-gift list: a day label, five item icons, a VIP requirement label
 * and a claim button that sends sGetLoginGift with the row's day. setData fills the icons from the
 * row's LoginGiftListVO and takes the VIP requirement from the fifth item. It then sets the
 * button's text and enabled state from LoginGiftDataCenter's login days, claimed days and
 * VIP-claimed days. Took marks the row as fully claimed and detaches the click handler. The window
 * calls Took after a confirmed claim and reads CanGet to find the first claimable row.
 */
using Proto;
using AssemblyCSharp;
using UnityEngine;

public class LoginGiftListCell : DragListCell
{
    public const int THING_NUM = 5;
    private LoginGiftListVO vo;
    private UILabel lblDay;
    private UILabel lblVipType;
    private Button btnGet;
    private ToolImage[] tool;
    private UIEffect[] effects;
    /// <summary>
    /// Reset to 100 on each setData before the fifth item overrides it; the label shows vipType -
    /// 99.
    /// </summary>
    int vipType = 100;
    
    public override void clean()
    {
        if (tool != null)
        {
            // The loop runs a fixed 5 times, matching THING_NUM and the size of the array built in
            // createChildren.
            for (int i = 0; i < 5; i++) 
            {
                tool[i].Clean();
                tool[i] = null;
            }
            tool = null;
        }
    }

    protected override void createChildren()
    {
        lblDay = UICreate.createLabel(gameObject, "", 16, 0, 100, 30, 20);
        lblDay.fontSize = 25;
        lblDay.applyGradient = true;
        lblDay.gradientBottom = new Color(253 / 255f, 220 / 255f, 80 / 255f);
        lblDay.effectStyle = UILabel.Effect.Outline;
        lblDay.spacingX = 5;

        lblVipType = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lblVipType.pivot = UIWidget.Pivot.Center;
        lblVipType.transform.localPosition = new Vector3(800, 27);

        btnGet = UICreate.createButton(gameObject, LanUtil.getValue("101187"), 800, -10, 155, 55, 28);
        btnGet.styleName = "Button_yellow";
        btnGet.setDepth(5);
        btnGet.gameObject.AddComponent<UIDragPanelContents>();

        btnGet.onClick = delegate(GameObject go) {
            AudioUtil.playClickBtnSound();
            // vo is read when the click happens, so the button always claims the day of the data
            // last bound to this cell.
            AppFacade.getInstance().SendNotification("sGetLoginGift", vo.day);
        };

        int posX = 170;
        tool = new ToolImage[5];
        effects = new UIEffect[5];
        for (int i = 0; i < 5; i++)
        {
            tool[i] = UICreate.create<ToolImage>(gameObject, posX, 0);
            tool[i].name = i.ToString();
            tool[i].setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            tool[i].gameObject.AddComponent<UIDragPanelContents>();
            tool[i].setPackImageDepth(5);
            // Icons step 90 apart, with a 180 gap after the fourth, giving x positions 170, 260,
            // 350, 440 and 620.
            posX += i == 3 ? 180 : 90;
        }

        base.createChildren();
    }

    void ActiveCollider()
    {
        bgCollider.enabled = true;
    }

    protected override void setData(object data)
    {
        this.vo = data as LoginGiftListVO;
        lblDay.text = string.Format(LanUtil.getValue(14), vo.day);
        vipType = 100;
        for (int i = 0; i < 5; i++)
        {
            TipsItem item = vo.giftsData[i];
            ToolVO tmp;
            // Ids below 4 take their icon from the toolIcon atlas with color 4, while other ids
            // are built by PackVo with the default click type; both then get type, count and bind
            // below.
            if (item.id < 4)
            {
                tmp = new ToolVO();
                tmp.url = UrlManager.ModuleAtlasPath("toolIcon", item.id.ToString());
                tmp.color = 4;
            }
            else
            {
                tmp = MoreUtil.PackVo(item.id.ToString());
                tool[i].cellType = PackConfig.cellClickType.DEFAULT;
            }
             
            tmp.type = JsonUtil.getInt(PackConfig.getItemByID(item.id.ToString()), "type");
            tmp.counts = item.amount;
            tmp.bind = item.extra_1;
            tool[i].Value = tmp;
            if (item.is_special == 1)
                effects[i] = UICreate.createEffect(tool[i].gameObject, UrlManager.ModelPath("GUI_qianghua_gold", "effects/equipEffect"), 0, 0, 0);

            if (i == 4)
            {
                vipType = vo.giftsData[i].vip_type;
                // For example, vip_type 103 is shown as 4 in text 101186, in red when the player's
                // VIP level is below 103 and in green otherwise.
                string name = string.Format(LanUtil.getValue("101186"), vipType - 99);
                lblVipType.text = HtmlUtil.Color(name, VipInfoVO.getInstance().vipLevel < vipType? "ff0000" : "00ff00");
			}
		}

		// Starting text is 101187 below the VIP requirement and 101188 at or above it; the day
		// checks below may change it.
		if (VipInfoVO.getInstance().vipLevel < vipType)
			btnGet.setText(LanUtil.getValue(101187));
		else
			btnGet.setText(LanUtil.getValue(101188));

		// Days not yet reached disable the button. A reached day found in drawDays that is also in
		// drawVips goes to Took and returns. Otherwise it gets text 101188 and is disabled when
		// the VIP level is below the requirement. Example: loginDays 3, row day 2, drawDays [2],
		// drawVips empty and VIP level 101 against a requirement of 103 gives text 101188 and a
		// disabled button.
		if (LoginGiftDataCenter.loginDays >= vo.day)
		{
			int length = LoginGiftDataCenter.drawDays.Count;
			for (int i = 0; i < length; i++)
			{
				if(LoginGiftDataCenter.drawDays[i] == vo.day)
				{
					for(int j = 0; j < LoginGiftDataCenter.drawVips.Count; j++)
					{
						if(LoginGiftDataCenter.drawVips[j] == vo.day)
						{
							Took();
							return;
						}
					}

					btnGet.setText(LanUtil.getValue(101188));

					if(VipInfoVO.getInstance().vipLevel < vipType)
					{
						btnGet.enable = false;
					}

					break;
				}
			}
		}
		else
		{
			btnGet.enable = false;
		}
    }

    public void Took()
    {
		// Final text is 101188 below the VIP requirement and "15" otherwise; the button is
		// disabled either way.
		if (VipInfoVO.getInstance().vipLevel < vipType)
			btnGet.setText(LanUtil.getValue(101188));
		else
			btnGet.setText(LanUtil.getValue("15"));

        btnGet.enable = false;
        btnGet.onClick = null;
    }

    public bool CanGet()
    {
        // The window's AutoLocation scrolls to the first row whose button is still enabled.
        return btnGet.enable;
    }

    public override void showEffect(bool show)
    {
        // effects is null until createChildren runs, so calls made before then do nothing.
        if (effects == null) return;
        for (int i = 0; i < 5; i++)
        {
			if(effects[i] != null)
			{
				effects[i].gameObject.SetActive(show);
			}
        }
    }
}
