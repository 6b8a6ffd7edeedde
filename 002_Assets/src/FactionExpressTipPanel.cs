/*
 * Lazily created single tip panel under the main UI that shows remaining time and progress for
 * faction express. GetInstance builds it on first use, SetData rewrites both labels, and
 * DestroySubviews clears the static instance and destroys the object, so the next GetInstance
 * builds a new panel.
 */
using UnityEngine;

public class FactionExpressTipPanel : MonoBehaviour
{
	private UISprite bgSprite;
	private UILabel timeLabel;
	private UILabel progressLabel;

	private static FactionExpressTipPanel instance;

	public static FactionExpressTipPanel GetInstance()
	{
		if (instance == null) 
		{
			instance = UICreate.create<FactionExpressTipPanel>(DataUtils.getMainUIGo, 20+5, 401-5);
			instance.gameObject.name = "FactionExpressTipPanel";
			instance.CreateSubviews();
		}
		return instance;
	}

	private void CreateSubviews()
	{
		bgSprite = UICreate.createUISprite (gameObject, "Set_danxuanbg", 0, 0);
		bgSprite.SetDimensions (240, 80);
		bgSprite.transform.localPosition = new Vector3(154+5, -115+5, 2);
		bgSprite.name = "BgSprite";
		bgSprite.depth = NGUITools.CalculateNextDepth(this.gameObject);
		
		// Both labels are children of bgSprite and draw above it, with time 10 units above center
		// and progress 20 below.
		timeLabel = UICreate.createLabel (bgSprite.gameObject, "label", 0, 0);
		timeLabel.depth = NGUITools.CalculateNextDepth(bgSprite.gameObject);
		timeLabel.name = "TimeLabel";
		timeLabel.pivot = UIWidget.Pivot.Center;
		timeLabel.transform.localPosition = new Vector3(0, 10);
		timeLabel.text = string.Format (LanUtil.getValue (102425), "0:0");
		timeLabel.color = Color.white;
		
		progressLabel = UICreate.createLabel (bgSprite.gameObject, string.Format(LanUtil.getValue (102426), 0), 0, 0);
		progressLabel.depth = NGUITools.CalculateNextDepth(bgSprite.gameObject);
		progressLabel.name = "ProgressLabel";
		progressLabel.pivot = UIWidget.Pivot.Center;
		progressLabel.transform.localPosition = new Vector3(0, -20);
		progressLabel.color = Color.white;
	}
	
	public void SetData(int leftTime, int progerss)
	{
		// leftTime is formatted by TimeTransform.transSeconds5 before it is inserted into the
		// LanUtil text; progerss is inserted as given.
		timeLabel.text = string.Format (LanUtil.getValue (102425), TimeTransform.getInstance().transSeconds5(leftTime));
		progressLabel.text = string.Format(LanUtil.getValue (102426), progerss);
	}

	public void DestroySubviews()
	{
		bgSprite = null;
		instance = null;
		GameObject.Destroy (this.gameObject);
	}
}
