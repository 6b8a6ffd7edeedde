/// <summary>
/// Shows a drama panel under the main UI root at depth 210, with render queue from 4000, then types
/// data.world as vertical text. With isFrame true, a filled word sprite is first revealed over a
/// background image while a skip control can jump straight to the text. With isFrame false, the
/// text starts on the next tick. The panel is destroyed when typing ends.
/// </summary>
public class DramaExeBlackScreen
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	
	private UIPanel panel;
	
	private Image bgImg;
	private UIAtlasUIFilledSprite filedSqrite;
	
	private DramaExeShowSkip skip;
	
	private float amount = 0f;
	
	private bool isFrame;
	
	public void start(bool isFrame = true)
	{
		this.panel = NGUITools.AddChild<UIPanel>(DataUtils.getMainUIGo);
		this.panel.renderQueue = UIPanel.RenderQueue.StartAt;
		this.panel.startingRenderQueue = 4000;
		this.panel.transform.localPosition = UnityEngine.Vector3.zero;
		this.panel.depth = 210;
		
		this.isFrame = isFrame;
		
		if (isFrame)
		{
			this.bgImg = UICreate.createImage(this.panel.gameObject, UrlManager.GetImagesPath("loading/login_bg.jpg"), 0, 0, 1147, 646);
			this.bgImg.setEnable(false, false);
		
			this.filedSqrite = UICreate.createUIAtlasUIFilledSprite(this.panel.gameObject, UrlManager.ModuleAtlasPath("zhuangBi", "word"), 0, 0, 927, 484, 0f);
			this.filedSqrite.setFillDirection(UISprite.FillDirection.Horizontal);
			this.filedSqrite.setDepth(1);
			this.filedSqrite.setInvertFill(true);
			
			this.skip = new DramaExeShowSkip();
			this.skip.onOver = new UIEventListener.VoidDelegate(this.onSkip);
			// The skip control's onOver routes to onSkip, so a skip cancels the fill and shows the
			// text.
			this.skip.start();
			
			FrameTimerManager.getInstance().add(1, 0, new FrameTimeItem.OnTick0(this.onFrame), null, -1);
		}
		else
		{
			FrameTimerManager.getTimer("default").add(1, 1, new FrameTimeItem.OnTick0(this.onText), null);
			// Replaces any onOver set by the caller with one that only destroys the panel.
			this.onOver = delegate(UnityEngine.GameObject o)
			{
				UnityEngine.Object.Destroy(this.panel.gameObject);
			};
		}
	}
	
	public void onSkip(UnityEngine.GameObject g)
	{
		// Both pending callbacks are cancelled before showFont runs, so the text is created once
		// whether the skip or the timer comes first.
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.onFrame));
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.showFont));
		this.showFont();
	}
	
	private void onFrame()
	{
		// At 0.005 per tick the fill needs about 200 ticks to reach 1, and the text follows 60
		// ticks after that.
		this.amount += 0.005f;
		this.filedSqrite.setFillAmount(this.amount);
		if (this.amount >= 1f)
		{
			FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.onFrame));
			FrameTimerManager.getInstance().add(60, 1, new FrameTimeItem.OnTick0(this.showFont), null, -1);
		}
	}
	
	private void showFont()
	{
		// Tears down the skip control, fill sprite and background before the text is built on the
		// same panel.
		this.skip.dispose();
		this.filedSqrite.Clean();
		this.bgImg.dispose();
		this.onText();
	}
	
	private void onText()
	{
		var typeWord = UICreate.create<TypeWord>(this.panel.gameObject, 0f, 0f, 0f);
		typeWord.setType("vertical");
		typeWord.setData(new DramaVO
		{
			speak = this.data.world
		}, false);
		typeWord.onOver = new UIEventListener.VoidDelegate(this.onPlayOver);
	}
	
	private void onPlayOver(UnityEngine.GameObject g)
	{
		// Completion is reported before the panel is destroyed, and only in frame mode.
		if (this.isFrame && this.onOver != null)
		{
			this.onOver(null);
		}
		this.dispose();
	}
	
	private void dispose()
	{
		UnityEngine.Object.Destroy(this.panel.gameObject);
	}
}
