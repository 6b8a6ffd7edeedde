/*
 * Builds the mail reading pane: a board with sender and title rows, a divider, a body label that
 * grows in height to fit its text, and three reward slots, each an icon beside an amount label.
 * The labels start with localized text from LanUtil. ChangeContent later copies body, title and
 * sender from a mailVo, while the reward labels keep the text set here.
 */
using UnityEngine;

public class MailContentPanel : BasePanel
{
    private UILabel SenderText;
    private UILabel TitleText;
    private UILabel ContentText;
    private UILabel GoldText;
    private UILabel SpecialGemText;
    private UILabel GemText;
    private GameObject GoodsRewardList;
    /// <summary>
    /// Names the object before building the children, so createChildren runs after BasePanel's own
    /// start-up.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        this.transform.name = "MailContentPanel";
        createChildren();
    }

    /// <summary>
    /// The sender row and the title row are each a parent object holding a createTitle caption and
    /// a left-pivoted value label, so moving the parent moves both.
    /// </summary>
    protected void createChildren()
    {
        UISprite bordSprite = UICreate.createUISprite(this.gameObject, "board2", 0, 0);
        bordSprite.SetDimensions(575, 389);

        //label
        GameObject SenderPart = UICreate.createGameObject(this.gameObject,-80, 160, 0f);
        GameObject SenderTitle = createTitle(SenderPart, LanUtil.getValue(117008));
        SenderText = UICreate.createLabelType(SenderPart,LanUtil.getValue(117009),11018, 0, 0, 1, 1, 20);
        SenderText.pivot = UIWidget.Pivot.Left;
        SenderPart.name = "SenderMes";

        GameObject TitlePart = UICreate.createGameObject(this.gameObject, -80, 118, 0f);
        GameObject TitleTitle = createTitle(TitlePart, LanUtil.getValue(117010));
        TitleText = UICreate.createLabelType(TitlePart,LanUtil.getValue(117011), 11018, 20, 0, 1, 1, 20);
        TitleText.pivot = UIWidget.Pivot.Left;
        TitlePart.name = "TitleMes";

        UISprite line2Sprite = UICreate.createUISprite(this.gameObject, "line2", 0, -52);
        line2Sprite.SetDimensions(480, 3);
        ContentText = UICreate.createLabelType(gameObject,"youjiandi",11018,-10, 40, 1, 1, 20);
        // With ResizeHeight the label keeps its width of 450 and grows taller as the text wraps;
        // 24 is only the starting height.
        ContentText.overflowMethod = UILabel.Overflow.ResizeHeight;
        ContentText.fontSize = 24;
        ContentText.SetDimensions(450,24);
        ContentText.text = LanUtil.getValue(117012);

        //奖励面板
        GameObject GoldRewPart = UICreate.createGameObject(this.gameObject, -50, -165, 0f);
        GameObject GoldRewPartTitle = createRewardTitle(GoldRewPart, "money_3");
        GoldText = UICreate.createLabelType(GoldRewPart, "10000", 12018, -130, 0, 1, 1, 20);
        GoldRewPart.name = "GoldRew";

        GameObject SpecialGemRewPart = UICreate.createGameObject(this.gameObject, 140, -165, 0f);
        GameObject SpecialGemRewPartTitle = createRewardTitle(SpecialGemRewPart, "zuanshibang");
        SpecialGemText = UICreate.createLabelType(SpecialGemRewPart, "10000", 12018, -130, 0, 1, 1, 20);
        SpecialGemRewPart.name = "SpecialGemRew";

        GameObject GemRewPart = UICreate.createGameObject(this.gameObject, 330, -165, 0f);
        GameObject GemRewPartTitle = createRewardTitle(GemRewPart, "zuanshi");
        GemText = UICreate.createLabelType(GemRewPart, "10000", 12018, -130, 0, 1, 1, 20);
        GemRewPart.name = "GemRew";

        
    }
    /// <summary>
    /// Returns a parent holding a 126 by 50 caption background, a 450-wide underline at (80, -20)
    /// and the caption text; x and y place that parent inside the container.
    /// </summary>
    private GameObject createTitle(GameObject parent, string title, float x = 0f, float y = 0f)
    {
        GameObject TitlePart = UICreate.createGameObject(parent, x, y, 0f);
        TitlePart.name = "di";
        UISprite diSprite = UICreate.createUISprite(TitlePart, "board2", -130, 0, null, MyUISettings.atlas4);
        UISprite LineSprite = UICreate.createUISprite(TitlePart,"line2",80,-20,null);
        UILabel TitleText = UICreate.createLabelType(TitlePart, title, 2024, -130, 0, 1, 1, 20);

        diSprite.SetDimensions(126, 50);
        LineSprite.SetDimensions(450, 3);
        return TitlePart;
    }

    /// <summary>
    /// Like createTitle, but with a 150 by 28 frame at -130 and the given icon at -199, to the left
    /// of the frame; the caller adds the amount label.
    /// </summary>
    private GameObject createRewardTitle(GameObject parent,string icon, float x = 0f, float y = 0f)
    {
        GameObject RewardPart = UICreate.createGameObject(parent, x, y, 0f);
        RewardPart.name = "di";
        UISprite diSprite = UICreate.createUISprite(RewardPart, "jskuang", -130, 0, null);
        UISprite IconSprite = UICreate.createUISprite(RewardPart, icon, -199, 0, null);
        diSprite.SetDimensions(150, 28);

        return RewardPart;
    }

    /// <summary>
    /// Copies mailVo.name into the title label, ContentText into the body and Sender into the
    /// sender label; data must not be null.
    /// </summary>
    public void ChangeContent(mailVo data)
    {
        ContentText.text = data.ContentText;
        TitleText.text = data.name;
        SenderText.text = data.Sender;
    }
}
