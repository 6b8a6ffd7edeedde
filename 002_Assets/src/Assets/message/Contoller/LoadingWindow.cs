/*
 * A singleton modal "loading" indicator under the object named "Anchor". Start builds a tip label,
 * a small translucent black sprite and a 1500x1000 collider that blocks input beneath it.
 * showWindow activates it and sets the shared isShow flag; hide has an empty body, so it changes
 * nothing.
 */
using UnityEngine;
using AssemblyCSharp;

public class LoadingWindow : MonoBehaviour
{
	public static bool isShow;
	private static LoadingWindow instance;
	private UILabel tipsLabel;
	private UISprite loadBg;
	public static Color bgColor = new Color (0, 0, 0, 0.4f);

	BoxCollider panelCollider;
	
	void Start ()
	{
		UIPanel mcContain =  NGUITools.AddChild<UIPanel>(gameObject);
		mcContain.name = "txtContain";
		mcContain.transform.localPosition = new Vector3 (0, 0, PopupUtil.lastGayZ());
		mcContain.transform.localScale = Vector3.one;
		
		tipsLabel = UICreate.createLabel (mcContain.gameObject, LanUtil.getValue (107536), 0, 0, 100, 30, 20);
		tipsLabel.pivot = UIWidget.Pivot.Center;
		tipsLabel.effectStyle = UILabel.Effect.Outline;
		tipsLabel.effectDistance = FontConfig.stroke_1;
		tipsLabel.effectColor = new Color (0.08235294f, 0.08235294f, 0.08235294f);
		
		loadBg = UICreate.createUISprite (gameObject, "black_bg", 480, -320);
		loadBg.name = "loadBg";
		loadBg.depth = -1;
		loadBg.color = bgColor;
		loadBg.SetDimensions (50, 50);
		loadBg.transform.localPosition = new Vector3 (0, 40, PopupUtil.lastGayZ());

		
		panelCollider = NGUITools.AddWidgetCollider (gameObject);
		panelCollider.center = new Vector3 (0, 0, PopupUtil.lastGayZ());
		panelCollider.size = new Vector3 (1500, 1000, 0f);
	}
	
	/// <summary>
	/// Requires a GameObject named "Anchor" on first call, since its layer is read without a null
	/// check.
	/// </summary>
	public static LoadingWindow getInstance ()
	{
		if (instance == null) {
			GameObject obj;
			GameObject goAnchor=GameObject.Find("Anchor");
			obj = new GameObject ();
			instance = obj.AddComponent<LoadingWindow> ();
			obj.layer = goAnchor.layer;
			obj.name = "LoadingPanel";
			obj.transform.parent = goAnchor.transform;
			obj.transform.localPosition = new Vector3 (0, 0, 0);
			obj.transform.localScale = new Vector3 (1f, 1f, 1f);
		}
		return instance;
	}
	
	public void showWindow ()
	{
		gameObject.SetActive (true);
		isShow = true;
	}
	
	public void hide ()
	{
	}
	
}
