/// <summary>
/// Plays drama "15" as a popup over a black backdrop. Start places this object at z 100, sizes the
/// backdrop past the screen edges, loads the "GUI_wuYun" and "GUI_yuanShen_qingLong" effect bundles
/// as children and starts the drama through DramaPopup. The second effect starts at one tenth scale
/// at z -400 and grows to 1.5 over two seconds. When DramaPopup reports the end, onEnd destroys
/// this object and the popup, reports completion and releases both bundles.
/// </summary>
public class DramaDragonPopup : UnityEngine.MonoBehaviour
{
	public UIEventListener.VoidDelegate onOver;
	
	private UISprite bg;
	 
	private void Start()
	{
		this.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 100f);
		
		this.bg = UICreate.createUISprite(this.gameObject, "black_bg", 0f, 0f, null, null);
		// Screen size is divided by scaleRatio and padded by 200, e.g. 1920 wide at ratio 1.5
		// gives 1480.
		bg.SetDimensions(UnityEngine.Screen.width / AssemblyCSharp.GlobalVar.scaleRatio + 200f, UnityEngine.Screen.height / AssemblyCSharp.GlobalVar.scaleRatio + 200f, 1f);
		
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_wuYun", "effects"), new AssemblyCSharp.LoadRequest.DownCompleteDelegate(this.loadBodyComplete), null, null, null, 2);
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_yuanShen_qingLong", "effects/dragonEffcet"), new AssemblyCSharp.LoadRequest.DownCompleteDelegate(this.loadBodyComplete2), null, null, null, 2);
		
		DramaPopup.play("15");
		// The end callback is set right after play starts, on the DramaPopup instance that play
		// uses.
		DramaPopup.instance.onPlayEnd = new UIEventListener.VoidDelegate(this.onEnd);
	}
	
	private void onEnd(UnityEngine.GameObject g)
	{
		UnityEngine.Object.Destroy(this.gameObject);
		DramaPopup.Destory();
		onOver(null);
		AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_wuYun", "effects"));
		AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_yuanShen_qingLong", "effects/dragonEffcet"));
	}
	
	public void loadBodyComplete(AssemblyCSharp.LoadParam param)
	{
		var gameObject = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_wuYun", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		gameObject.transform.parent = this.transform;
		gameObject.transform.localScale = UnityEngine.Vector3.one;
		gameObject.transform.localPosition = UnityEngine.Vector3.zero;
		EffectUtil.resetShader(gameObject.transform, false, true);
		// The bundle is released as soon as its instance exists; onEnd releases it again.
		AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_wuYun", "effects"));
	}
	
	public void loadBodyComplete2(AssemblyCSharp.LoadParam param)
	{
		var gameObject = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_yuanShen_qingLong", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		gameObject.transform.parent = this.transform;
		gameObject.transform.localScale = new UnityEngine.Vector3(0.1f, 0.1f, 1f);
		gameObject.transform.localPosition = new UnityEngine.Vector3(0f, 0f, -400f);
		EffectUtil.resetShader(gameObject.transform, false, true);
		AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_yuanShen_qingLong", "effects/dragonEffcet"));
		
		TweenScale.Begin(gameObject, 2f, new UnityEngine.Vector3(1.5f, 1.5f, 1f));
	}
}
