/*
 * Builds a popup-style window under a shared background sprite and a centred caption label, pushed
 * toward the camera at z = -900. Start records a time in MainWinUtil, builds the children, resets
 * scale and then calls the OnLaterStart hook for subclasses. Because bg is static, every
 * BlankWindow instance shares it: the most recently started window overwrites it, and the sizing
 * and styling methods act on that sprite.
 */
using UnityEngine;
using AssemblyCSharp;

public class BlankWindow : MonoBehaviour
{
	protected int w = 350;
	protected int h = 350;
	public static UISlicedSprite bg;
	public GameObject content;

	private BoxCollider bgCollider;

	void Start()
	{
		MainWinUtil.startTime = Time.realtimeSinceStartup;
		createChildren();
		transform.localScale = Vector3.one;
		OnLaterStart();
	}

	protected virtual void OnLaterStart()
	{
		
	}

	protected void createChildren()
	{
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localPosition = new Vector3(0,0 ,-900);

		// Negative depth keeps the background behind the label and other widgets added at default
		// depth.
		bg = NGUITools.AddWidget<UISlicedSprite> (gameObject);
		bg.depth = -2;
		bg.name = "Background";
		bg.spriteName = "tips";
		bg.atlas =MyUISettings.atlas;
		// The height starts at 0, so callers are expected to call SetBGSize with real values and
		// then SetBgCollider.
		SetBGSize(305, 0);
		// The collider is added once here; it does not follow later size changes until
		// SetBgCollider copies the sprite's current width and height.
		bgCollider = bg.gameObject.AddComponent<BoxCollider> ();

		UILabel label = UICreate.createLabel(gameObject, LanUtil.getValue(310062), 0, 0, 100, 30, 20);
		label.effectStyle = UILabel.Effect.None;
		label.fontSize = 25;
		label.pivot = UIWidget.Pivot.Center;
		label.transform.localPosition = new Vector2(0, -290);
        label.applyGradient = true;
        label.gradientBottom = Color.cyan;
        
	}
	
	public void SetBgCollider()
	{
		bgCollider.size = new Vector2(bg.width, bg.height);
	}
	
	public void SetBGSize(int w, int h)
	{
		this.w = w;
		this.h = h;
		bg.SetDimensions(w, h);

	}
	public void SetBGLocation(float x, float y, float z = -10)
	{
		if(bg != null)
		{
			bg.transform.localPosition = new Vector3(x, y, z);
		}
	}

	public void setBGStyle(string name)
	{
		if(bg != null)
		{
            // Atlases are searched in order 1, 2, 3; if none holds the sprite, the current atlas
            // is kept and only the name changes.
            if (MyUISettings.atlas.GetSprite(name) != null)
                bg.atlas = MyUISettings.atlas;
            else if (MyUISettings.atlas2.GetSprite(name) != null)
                bg.atlas = MyUISettings.atlas2;
            else if (MyUISettings.atlas3.GetSprite(name) != null)
                bg.atlas = MyUISettings.atlas3;
            bg.spriteName = name;
		}
	}

	public virtual void destroy()
	{

	}
}
