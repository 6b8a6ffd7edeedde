/// <summary>
/// Loads the arrow effect bundle and places one instance under the scene object named "mask",
/// rotated by data.rotation and set at data.point; if no "mask" object exists, the instance is
/// destroyed right away.
/// </summary>
public class DramaExeArrow
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	
	private UnityEngine.GameObject maskGo;
	
	public void start()
	{
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xinshou_jiantou", "effects"), new AssemblyCSharp.LoadRequest.DownCompleteDelegate(this.loadBodyComplete), null, null, null, 2);
	}
	
	public void loadBodyComplete(AssemblyCSharp.LoadParam param)
	{
		var gameObject = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_xinshou_jiantou", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		// The arrow only makes sense under the mask, so without it nothing is left in the scene.
		if (this.getMaskGo == null)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			gameObject.transform.parent = this.getMaskGo.transform;
			gameObject.transform.localScale = UnityEngine.Vector3.one;
			gameObject.transform.Rotate(this.data.rotation);
			gameObject.transform.localPosition = new UnityEngine.Vector3(this.data.point.x, this.data.point.y, 0f);
		}
	}
	
	/// <summary>
	/// Caches the "mask" lookup; while no such object is found, each access searches again.
	/// </summary>
	private UnityEngine.GameObject getMaskGo
	{
		get
		{
			if (this.maskGo == null)
			{
				this.maskGo = UnityEngine.GameObject.Find("mask");
			}
			return this.maskGo;
		}
	}
}
