/// <summary>
/// Builds the fund panel: background, title art, a description board and text, and two
/// FundDetailView cards, week on the left and month on the right. CreateSubviews must run before
/// SetData or DestroySubviews, because it creates viewList and every widget they use. Most depths
/// come from NGUITools.CalculateNextDepth as each widget is added, so later ones draw on top, while
/// the title label and its background get fixed depths 5 and 4. SetData hands FundUtil.voList
/// entries to the cards by position, entry 0 to week and entry 1 to month. DestroySubviews has each
/// card clear its own widgets before cleaning the two atlas images.
/// </summary>
public class FundRootView : UnityEngine.MonoBehaviour
{
    private UISprite bgSprite;
	private UIAtlasSimpleBg titleSprite;
	private UIAtlasSimpleBg titleBg;
	private UISprite descSprite;

	private UILabel lblTitle;
	private UILabel descLabel;
    private UILabel tipsLabel;

	public FundDetailView weekView;
    public FundDetailView monthView;
    private System.Collections.Generic.List<FundDetailView> viewList;

    public void CreateSubviews()
    {
        viewList = new System.Collections.Generic.List<FundDetailView>();

        bgSprite = UICreate.createUISprite(this.gameObject, "defaultBaseboard2", -1, -42);
        bgSprite.name = "BgSprite";
        bgSprite.SetDimensions(494, 470);
        bgSprite.depth = NGUITools.CalculateNextDepth(this.gameObject);

		titleSprite = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("fund", "title"),-3, 220, 488, 55);
		titleSprite.name = "TitleSprite";
		titleSprite.depth = NGUITools.CalculateNextDepth(this.gameObject);

		descSprite = UICreate.createUISprite (this.gameObject, "defaultBaseboard6", 0, -169);
		descSprite.name = "DescSprite";
		descSprite.SetDimensions(474, 202);
		descSprite.depth = NGUITools.CalculateNextDepth(this.gameObject);

		lblTitle = UICreate.createLabel(this.gameObject, LanUtil.getValue(102506), -80, -91, 100, 30);
		lblTitle.name = "lblTitle";
		lblTitle.fontSize = 24;
		lblTitle.effectStyle = UILabel.Effect.None;
		lblTitle.depth = 5;

        string desc = string.Format("{0}\n{1}\n{2}", LanUtil.getValue(102507), LanUtil.getValue(102508), LanUtil.getValue(102509));
        descLabel = UICreate.createLabel(this.gameObject, desc, 0, 0, 100, 30);
        descLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
        descLabel.spacingY = 10;
        descLabel.SetDimensions(452, 166);
        descLabel.transform.localPosition = new UnityEngine.Vector3(-230, -194, 0);
		descLabel.name = "DescLabel";
		descLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
		UICreate.addlabelShadow(descLabel);

		titleBg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("fund", "titlebg"),-3, -90, 202, 32);
		titleBg.depth = 4;

        weekView = UICreate.create<FundDetailView>(this.gameObject, -121, 116, 0);
        weekView.name = "WeekView";
        weekView.baseDepth = NGUITools.CalculateNextDepth(this.gameObject);
        weekView.CreateSubviews();
        weekView.type = FundCardType.Week;
        viewList.Add(weekView);

        monthView = UICreate.create<FundDetailView>(this.gameObject, 121, 116, 0);
        monthView.name = "MonthView";
        monthView.baseDepth = NGUITools.CalculateNextDepth(this.gameObject);
        monthView.CreateSubviews();
        monthView.type = FundCardType.Month;
        viewList.Add(monthView);
    }

    private void DestroyList()
    {
        if (viewList != null && viewList.Count != 0)
        {
            for (int i = 0, count = viewList.Count; i < count; i++)
            {
                FundDetailView view = viewList[i];
                view.DestroySubiews();
            }
            viewList.Clear();
        }
    }

    public void DestroySubviews()
    {
        DestroyList();

		if (titleSprite != null)
		{
			titleSprite.Clean();
			titleSprite = null;
		}
		if (titleBg != null) {
			titleBg.Clean ();
			titleBg = null;
		}
        bgSprite = null;
        descLabel = null;
    }

    public void SetData()
    {
        for (int i = 0, count = FundUtil.voList.Count; i < count; i++)
        {
            FundDetailView detailView = viewList[i];
            detailView.SetData(FundUtil.voList[i]);
        }
    }

}
