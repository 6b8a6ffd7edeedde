/*
 * Builds and fills a detail panel with two sliced backgrounds, a scroll view holding a time-range
 * label and a description label, a progress label and bar, and a table of award cells.
 * CreateSubviews must run once before SetData or Update, because both write into the widgets it
 * creates. SetData reads the shared ticks and themeVO from WonderActivityUtil and decides whether
 * the text can be dragged. Update copies themeVO progress and total into the bar every frame while
 * the panel is active. The window keeps the panel inactive until it has called SetData.
 */
using UnityEngine;

public class WAPanel2 : MonoBehaviour {

	private UIAtlasSimpleBg bgUp;
	private UIAtlasSimpleBg bgDown;
	private XScrollView scrollView;

	private UILabel timeLabel;
	private UILabel descLabel;
	private UILabel progressLabel;
	private ProgressBar progressBar;
	private XTableView awardTableView;

	/// <summary>
	/// Added to the next free depth for the backgrounds and scrolled labels. The window sets it to
	/// 3 before CreateSubviews, so changing it later does not move existing widgets.
	/// </summary>
	public int baseDepth = 2;

	public void CreateSubviews() {
		bgUp = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("wonderActivity","wa_bg_1"),20,107,588,168,0);
		bgUp.name = "BgUpSprite";
		// CalculateNextDepth gives one above the highest widget depth under this panel, so each
		// widget created here stacks above the ones before it.
		bgUp.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		bgUp.type = UISprite.Type.Sliced;

		bgDown = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("wonderActivity","wa_bg_2"),18,-123,580,212,0);
		bgDown.name = "BgDownSprite";
		bgDown.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		bgDown.type = UISprite.Type.Sliced;

		scrollView = UICreate.create<XScrollView>(gameObject,20,107,0);
		scrollView.CreateSubviews(558,140);
		scrollView.name = "XScrollView";

		// The time and description labels are children of the scroll view, so they move when it is
		// dragged. The progress widgets and award table hang off the panel and stay fixed.
		timeLabel = UICreate.createBlackLabel(scrollView.gameObject,"",-262,52,100,30,20);
		timeLabel.name = "TimeLabel";
		timeLabel.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		timeLabel.fontSize = 19;

		descLabel = UICreate.createBlackLabel(scrollView.gameObject,"",0,0,100,30,20);
		descLabel.name = "DescLabel";
		descLabel.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		descLabel.fontSize = 19;
		descLabel.pivot = UIWidget.Pivot.TopLeft;
		descLabel.spacingY = 4;
		// With ResizeHeight the width stays at 531 and the height grows with the wrapped text.
		// SetData relies on that grown height.
		descLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		descLabel.SetDimensions(531,86);
		descLabel.transform.localPosition = new Vector3(-262,37);
		
		progressLabel = UICreate.createColorLabel(gameObject, LanUtil.getValue("101916"),-252,2,100,30,20);
		progressLabel.name = "ProgressLabel";
		// Unlike the widgets above, the progress label and bar take the next depth without
		// baseDepth.
		progressLabel.depth = NGUITools.CalculateNextDepth(gameObject);
		
		progressBar = UICreate.createProgressBar(gameObject);
		progressBar.styleName = "ProgressBarGreen";
		progressBar.setDepth(NGUITools.CalculateNextDepth(gameObject));
		progressBar.setLocation(-129, 1);
		progressBar.setSize(420, 25);		

		awardTableView = UICreate.create<XTableView>(gameObject,17,-120,0);
		awardTableView.name = "AwardTableView";
		awardTableView.CreateSubviews<WAAwardCell>(570,202,88);
	}

	public void DestroySubviews() {
		if (bgUp != null) {
			bgUp.Clean();
			bgUp = null;
		}
		if (bgDown != null) {
			bgDown.Clean();
			bgDown = null;
		}

		timeLabel = null;
		descLabel = null;

		awardTableView.DestroySubviews();

	}

	public void SetData() {
		string timeStartString = TimeTransform.transSeconds9(WonderActivityUtil.startTick);
		string timeEndString = TimeTransform.transSeconds9(WonderActivityUtil.stopTick);
		timeLabel.text = string.Format(LanUtil.getValue(107200),timeStartString,timeEndString);

		descLabel.text = string.Format(LanUtil.getValue(107201),WonderActivityUtil.themeVO.actContent);

		// 140 is the scroll view height given in CreateSubviews. For example, heights of 30 and
		// 120 plus 5 give 155, which makes the view draggable. A description 86 high gives 121, so
		// the view stays fixed.
		if (timeLabel.height + descLabel.height + 5 < 140) {
			scrollView.canDraggable = false;
		} else {
			scrollView.canDraggable = true;
		}

		// Gets an empty string for act types other than the two that GetPregressTextWithActType
		// handles.
		progressLabel.text = WonderActivityUtil.GetPregressTextWithActType(WonderActivityUtil.themeVO.actType);

		awardTableView.SetCellData(WonderActivityUtil.themeVO.awardList);
		awardTableView.ResetPosition();
	}

	public void Update() {
		// Runs every frame, so the bar follows any later change to themeVO without another SetData
		// call.
		progressBar.setMax(WonderActivityUtil.themeVO.total);
		progressBar.setValue(WonderActivityUtil.themeVO.progress);
		progressBar.setText(WonderActivityUtil.themeVO.progress + "/" + WonderActivityUtil.themeVO.total);
	}

}
