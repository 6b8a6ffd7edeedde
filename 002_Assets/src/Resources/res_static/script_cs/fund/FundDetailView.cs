/*
 * Draws one fund card: title background, price label, action button, and a label for remaining
 * claims or recharge, all added under its GameObject above baseDepth. CreateSubviews must run
 * before SetData, or before setting type while a vo exists, because both write to these widgets.
 * SetData copies a FundInfoVO into the widgets and the button. A click either opens the pay window
 * or sends S_FundGetAward for this card type, and first shows CardEndTip when one claim is left.
 */
using UnityEngine;

using AssemblyCSharp;

public class FundDetailView : MonoBehaviour {

    /// <summary>
    /// Added to each computed depth, so set it before CreateSubviews to lift all of this card's
    /// widgets.
    /// </summary>
    public int baseDepth = 0;
    UIAtlasSimpleBg bgSprite;
    UILabel priceLabel;
    Button button;
    UILabel leftTimeLabel;

    FundInfoVO vo;

    FundCardType _type;

    /// <summary>
    /// Changing the type resets the shown data to a disabled button, zero claims left and price 30,
    /// then redraws, so values from the previous type are not shown.
    /// </summary>
    public FundCardType type
    {
        get { return _type; }
        set
        {
            _type = value;
            if (vo != null)
            {
                //重置
                vo.buttonState = 2;
                vo.leftTimes = 0;
                vo.price = 30;

                SetData(vo);
            }
        }
    }

    /// <summary>
    /// Creates a placeholder vo in the disabled state, so a click before data arrives does nothing.
    /// Each depth is computed after the previous widget exists, so every new widget sits above the
    /// last.
    /// </summary>
    public void CreateSubviews()
    {
        vo = new FundInfoVO();
        vo.buttonState = 2;
        vo.leftTimes = 0;
        vo.price = 30;

        bgSprite = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("fund","bg_week"),
            0, 0, 1, 1, 0f);
        bgSprite.name = "BgSprite";
        bgSprite.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;

        priceLabel = UICreate.createLabel(gameObject, LanUtil.getValue(102505), 0, 0,
            100, 30, 20);
        priceLabel.name = "PriceLabel";
        priceLabel.pivot = UIWidget.Pivot.Center;
        priceLabel.effectStyle = UILabel.Effect.None;
        priceLabel.transform.localPosition = new Vector3(0, -85, 0);
        priceLabel.fontSize = 18;
        priceLabel.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;

        UICreate.addlabelShadow(priceLabel);

        button = UICreate.createButton(gameObject, LanUtil.getValue(110059), 0, -153, 154, 56, 28);
        button.name = "Button";
        button.onClick = OnButtonClick;
        button.setDepth(NGUITools.CalculateNextDepth(gameObject) + baseDepth);
        button.setSize(110, 50);

        leftTimeLabel = UICreate.createLabel(gameObject, string.Format(LanUtil.getValue(102503),0),
            0, 0, 100, 30, 20);
        leftTimeLabel.name = "LeftTimeLabel";
        leftTimeLabel.pivot = UIWidget.Pivot.Center;
        leftTimeLabel.effectStyle = UILabel.Effect.None;
        leftTimeLabel.transform.localPosition = new Vector3(0, -112, 0);
        leftTimeLabel.fontSize = 18;
        leftTimeLabel.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
    }

    /// <summary>
    /// Only the background is cleaned; the other widgets lose their references but stay under the
    /// GameObject.
    /// </summary>
    public void DestroySubiews()
    {
        if (bgSprite != null)
        {
            bgSprite.Clean();
            bgSprite = null;
        }
        priceLabel = null;
        leftTimeLabel = null;
        button = null;
    }

    /// <summary>
    /// buttonState 0 opens the pay window, 1 claims the award, and 2 does nothing. Example: state 1
    /// with leftTimes 1 shows CardEndTip for this type and still sends the claim.
    /// </summary>
    public void OnButtonClick(GameObject obj)
    {
        if (vo.buttonState == 0)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PayWindow", 0, 0, null, null));
        }
        else if (vo.buttonState == 1)
        {
            if (vo.leftTimes == 1)
            {
                CardEndTip.getInstance().showWindow((int)type);
            }

            AppFacade.getInstance().SendNotification("S_FundGetAward", (int)type);
        }
    }

    /// <summary>
    /// Sends S_FundBuy for this card type, which FundCommand turns into a buy request.
    /// </summary>
    void OnOKButtonClick()
    {
        AppFacade.getInstance().SendNotification("S_FundBuy", (int)type);
    }

    /// <summary>
    /// The background uses the current type, so set type before calling this. leftTimes 0 shows
    /// recharge and price through text 102519; any other count shows the remaining claims through
    /// 102503, so leftTimes 3 puts 3 into that text.
    /// </summary>
    public void SetData(FundInfoVO vo)
    {
        this.vo = vo;

        this.bgSprite.Url = UrlManager.ModuleAtlasPath("fund", FundUtil.GetTitleSpriteNameWithType(this.type));
        this.priceLabel.text = string.Format(LanUtil.getValue(102504), vo.price);
        priceLabel.effectStyle = UILabel.Effect.None;
        ChangeButtonState(vo.buttonState);

        if (vo.leftTimes == 0)
        {
            leftTimeLabel.text = string.Format(LanUtil.getValue(102519),vo.recharge,vo.price);
        }
        else
        {
            leftTimeLabel.text = string.Format(LanUtil.getValue(102503) ,vo.leftTimes);
        }
    }

    /// <summary>
    /// Also writes the state back into vo so OnButtonClick sees it; values other than 0 to 2 leave
    /// the button as it was.
    /// </summary>
    private void ChangeButtonState(int buttonState)
    {
        vo.buttonState = buttonState;
        switch (buttonState)
        {
            case 0:
                button.setText(LanUtil.getValue(110059));
                button.enable = true;
                break;
            case 1:
                button.setText(LanUtil.getValue(102501));
                button.enable = true;
                break;
            case 2:
                button.setText(LanUtil.getValue(102502));
                button.enable = false;
                break;
            default:
                break;
        }
    }
}
