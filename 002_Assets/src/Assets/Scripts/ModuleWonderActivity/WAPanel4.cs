/*
 * Builds and fills a text-only detail panel: one tall background and a 384-high scroll view
 * holding a time-range label and a description label. CreateSubviews must run before SetData,
 * which fills both labels from WonderActivityUtil and enables dragging only when the text fills
 * the view.
 */
using UnityEngine;

public class WAPanel4 : MonoBehaviour {

	private UIAtlasSimpleBg bgUp;
	private XScrollView scrollView;
	
	private UILabel timeLabel;
	private UILabel descLabel;
	
	public int baseDepth = 2;
	
	public void CreateSubviews() {
		bgUp = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("wonderActivity","wa_bg_1"),20,-18,588,420,0);
		bgUp.name = "BgUpSprite";
		// Next free depth under the panel plus baseDepth, which the window sets to 3.
		bgUp.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		bgUp.type = UISprite.Type.Sliced;
		
		scrollView = UICreate.create<XScrollView>(gameObject,20,-15,0);
		scrollView.CreateSubviews(558,384);
		scrollView.name = "XScrollView";
		
		// y 170 puts the label near the top edge of the 384-high view, whose half-height is 192.
		// The description starts 20 lower, at 150.
		timeLabel = UICreate.createBlackLabel(scrollView.gameObject,"",-262,170,100,30,20);
		timeLabel.name = "TimeLabel";
		timeLabel.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		timeLabel.fontSize = 19;
		
		descLabel = UICreate.createBlackLabel(scrollView.gameObject,"",0,0,100,30,20);
		descLabel.name = "DescLabel";
		descLabel.depth = NGUITools.CalculateNextDepth(gameObject) + baseDepth;
		descLabel.fontSize = 19;
		descLabel.pivot = UIWidget.Pivot.TopLeft;
		descLabel.spacingY = 4;
		// The height grows with the wrapped text, and SetData compares that height against the
		// view height.
		descLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		descLabel.SetDimensions(531,86);
		descLabel.transform.localPosition = new Vector3(-262,150);
	}
	
	public void DestroySubviews() {
		if (bgUp != null) {
			bgUp.Clean();
			bgUp = null;
		}
		
		timeLabel = null;
		descLabel = null;
	}
	
	public void SetData() {
		string timeStartString = TimeTransform.transSeconds9(WonderActivityUtil.startTick);
		string timeEndString = TimeTransform.transSeconds9(WonderActivityUtil.stopTick);
		timeLabel.text = string.Format(LanUtil.getValue(107200),timeStartString,timeEndString);
		
		descLabel.text = string.Format(LanUtil.getValue(107201),WonderActivityUtil.themeVO.actContent);
		
		// 384 is the view height. For example, 30 + 360 + 5 = 395 makes the view draggable, while
		// a short description keeps it fixed.
		if (timeLabel.height + descLabel.height + 5 < 384) {
			scrollView.canDraggable = false;
		} else {
			scrollView.canDraggable = true;
		}
	}
	
}
