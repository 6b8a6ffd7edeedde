/*
 * Builds and fills a detail panel with two backgrounds, a tip sprite, a scroll view holding a time
 * label and a description label, and one award cell in place of a table. The layout steps match
 * the panel with the award table, but the scroll view here is 248 high. SetData needs themeVO with
 * at least one entry in awardList, because it shows only the first award.
 */
using UnityEngine;

public class WAPanel3 : MonoBehaviour {

	private UIAtlasSimpleBg bgUp;
	private UIAtlasSimpleBg bgDown;
	private UIAtlasSimpleBg tipSprite;
	private WAAwardCell awardView;
	private XScrollView scrollView;

	private UILabel timeLabel;
	private UILabel descLabel;

	public int baseDepth = 2;
	
	public void CreateSubviews() {
		bgUp = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("wonderActivity","wa_bg_1"),17,-17,584,416,0);
		bgUp.name = "BgUpSprite";
		// Next free depth under the panel plus baseDepth, so later widgets stack above earlier
		// ones.
		bgUp.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		bgUp.type = UISprite.Type.Sliced;
		
		bgDown = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("wonderActivity","wa_bg_2"),19,-159,548,96,0);
		bgDown.name = "BgDownSprite";
		bgDown.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		bgDown.type = UISprite.Type.Sliced;

		tipSprite = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("wonderActivity","wa_bg_awardTip"),23,-93,1,1,0);
		tipSprite.name = "TipSprite";
		tipSprite.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		
		scrollView = UICreate.create<XScrollView>(gameObject,20,53,0);
		scrollView.CreateSubviews(558,248);
		scrollView.name = "XScrollView";
		
		timeLabel = UICreate.createBlackLabel(scrollView.gameObject,"",-262,102,100,30,20);
		timeLabel.name = "TimeLabel";
		timeLabel.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		timeLabel.fontSize = 19;
		
		// The label starts at 100x30 and is then given a top-left pivot, a width of 531 and
		// ResizeHeight. After its text is set, its height reflects the wrapped line count.
		descLabel = UICreate.createBlackLabel(scrollView.gameObject,"",0,0,100,30,20);
		descLabel.name = "DescLabel";
		descLabel.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		descLabel.fontSize = 19;
		descLabel.pivot = UIWidget.Pivot.TopLeft;
		descLabel.spacingY = 4;
		descLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		descLabel.SetDimensions(531,86);
		// The time label sits at y 102 and the description at 86 below it, both near the top of
		// the 248-high view.
		descLabel.transform.localPosition = new Vector3(-262,86);
		
		awardView = UICreate.create<WAAwardCell>(gameObject,19,-158,0);
		awardView.name = "WAAwardCell";
		// Fixed at 10 rather than derived from baseDepth, so the cell's widgets sit at a set
		// depth.
		awardView.BaseDepth = 10;
		awardView.cellIndex = 0;
		// Squeezes the cell to 95% of its width while leaving its height unchanged.
		awardView.transform.localScale = new Vector3(0.95f,1,1);
		awardView.CreateSubviews(Vector2.zero);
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
		
		awardView.DestroySubviews();
	}

	public void SetData() {
		string timeStartString = TimeTransform.transSeconds9(WonderActivityUtil.startTick);
		string timeEndString = TimeTransform.transSeconds9(WonderActivityUtil.stopTick);
		timeLabel.text = string.Format(LanUtil.getValue(107200),timeStartString,timeEndString);
		
		descLabel.text = string.Format(LanUtil.getValue(107201),WonderActivityUtil.themeVO.actContent);
		
		// 248 matches the scroll view height. The text becomes draggable only when the two labels
		// plus 5 of spacing reach that height.
		if (timeLabel.height + descLabel.height + 5 < 248) {
			scrollView.canDraggable = false;
		} else {
			scrollView.canDraggable = true;
		}

		// Only index 0 is shown. An empty awardList throws ArgumentOutOfRangeException here.
		object awardData = WonderActivityUtil.themeVO.awardList[0];
		awardView.SetData(awardData);
	}

}
