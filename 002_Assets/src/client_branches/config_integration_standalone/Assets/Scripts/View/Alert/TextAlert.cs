/*
 * Floating text message shared through one instance. show reuses one outlined label, sets it to
 * full opacity and restarts the fade timer. onAlpha lowers the alpha by 0.05 per tick and destroys
 * the label after about 20 ticks.
 */
using UnityEngine;


internal class TextAlert
{
	private UILabel lbl;
	private float alpha;
    public bool isShow;
	public int y;

	public void show(string txt, int posY = 150)
	{
        isShow = true;
		y = posY;
		if (lbl == null)
		{
			lbl = UICreate.createLabel(DataUtils.getBottomMiddleGo, "", 0, 150, 1, 1, 30);
            lbl.depth = 20;
            lbl.pivot = UIWidget.Pivot.Center;
			lbl.applyGradient = true;
			lbl.effectStyle = UILabel.Effect.Outline;
			lbl.effectDistance = new Vector2(1,1);
			lbl.effectColor = new Color(39/255f, 39/255f, 39/255f, 1);
		}
		lbl.text = txt;
		alpha = 1f;
		// Removing the timer before adding it keeps repeated shows from running two fades at once.
		FrameTimerManager.getInstance().remove(onAlpha);
		FrameTimerManager.getInstance().add(2, 0, onAlpha);
	}
	
	private void onAlpha()
	{
		lbl.color = new Color(1, 1, 1, alpha);
		alpha -= 0.05f;
		if (alpha <= 0f) destroy();
	}
	
	private void destroy()
	{
        isShow = false;
		FrameTimerManager.getInstance().remove(onAlpha);
		if (lbl != null)
		{
			GameObject.Destroy(lbl.gameObject);
			lbl = null;
		}
	}
	
	
	private	static TextAlert instance;
	public static TextAlert getInstance()
	{
		if (instance == null)
		{
			instance = new TextAlert();
		}
		return instance;
	}
}
