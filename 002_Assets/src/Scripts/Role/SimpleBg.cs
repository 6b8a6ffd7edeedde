/*
 * Displays a UITexture loaded from a URL through LoadManager. The texture widget is created in
 * Start, so a Url, colour or CreateOver callback set earlier is applied there. setSize is applied
 * on the next Update through isChange, while load results are applied in CompleteCallBack.
 */
using UnityEngine;
using AssemblyCSharp;

public class SimpleBg : MonoBehaviour
{
	public  delegate void loadCompleteCallback(string url);

	protected UITexture texture;

	public int w = 1;
	public int h = 1;
	private string _url = "";
	private int _depth = 0;
	private Color color = Color.white;

	private bool isChange = false;

	/// <summary>
	/// Runs once right after the texture widget is created, then it is cleared.
	/// </summary>
	private ExecuteFanction CreateOver;

	public loadCompleteCallback loadOverFun;

	// Use this for initialization
	void Start ()
	{
		this.createChildren();
	}

	protected virtual void createChildren()
	{
		texture = NGUITools.AddWidget<UITexture>(this.gameObject);
		texture.name = "pic";
		texture.color = color;
		texture.transform.localPosition = new Vector3(0, 0, 0);
		texture.shader = Shader.Find ("Custom/Unlit/Transparent Colored");
		this.gameObject.transform.localScale = Vector3.one;

		LoadUrl (this._url);
		
		if (CreateOver != null) {
			CreateOver ();
			CreateOver=null;
		}

	}

	public void SetColor(Color color)
	{
		this.color = color;
		if ( texture != null)
		{
			texture.color = color;
		}
	}

	public UITexture getImgBg()
	{
		return texture;
	}

	public void ExecuteOver(ExecuteFanction createOver)
	{
		CreateOver = createOver;
	}
	
	public string Url
	{
		get
		{
			return _url;
		}
		
		set
		{
			// A null or unchanged URL is ignored, so assigning the same path again does not
			// trigger a second load.
			if (value != null) {
				if ( _url == value)
					return;
				_url = value;
				LoadUrl(value);
			}
		}
	}

	public int depth
	{
		get
		{
			return _depth;
		}
		
		set
		{
			_depth = value;
			if ( texture != null)
				texture.depth = depth;
		}
	}

	public void setSize(int w, int h)
	{
		this.w = w;
		this.h = h;
		isChange = true;
	}

	public int width
	{
		get
		{
			return w;
		}
	}

	public int height
	{
		get
		{
			return h;
		}
	}

	public void setLocation(float x, float y, float z = 0)
	{
		this.gameObject.transform.localPosition = new Vector3(x, y, z);
	}

	protected virtual void changeSize()
	{
		texture.transform.localScale = Vector3.one;
		texture.SetDimensions(w, h);
		
		isChange = false;
	}

	void Update()
	{
		if (isChange)
		{
			changeSize();
		}
	}

	public void setGray(bool show)
	{
		if (texture == null)
			return ;

		if ( show)
			texture.color = Color.gray;
		else
			texture.color = Color.white;
	}
	
	protected virtual void LoadUrl(string url)
	{
		if ( texture == null)
			return;
		// An empty URL means no image; loading waits until the texture exists and a path has been
		// set.
		if (url == "")
			return;

        LoadManager.getInstance().LoadImg(url, CompleteCallBack, null, onLoadErrorCallBack, null, 2);
	}
	
    private void CompleteCallBack(LoadParam param)
	{

			if ( texture == null)
			return;

		param.texture2d.Compress(false);
			texture.mainTexture = param.texture2d;
		// A zero width or height makes the image use its own pixel size, e.g. a 512x256 texture
		// sets w 512 and h 256.
		if (w == 0 || h == 0) {
			w = texture.mainTexture.width;
			h = texture.mainTexture.height;
		}
			texture.transform.localScale = Vector3.one;

			texture.SetDimensions (w, h);
			texture.depth = this.depth; 
		if (loadOverFun != null) {
			loadOverFun (param.url);
		}
	}

	
	private void onLoadErrorCallBack(LoadRequest param)
	{
		// Only failed requests whose path contains "loading/loading" are retried: the file name
		// after the last '/' is looked up under the built-in images folder, e.g.
		// "a/loading/loading_x.png" becomes ".../loading/loading_x.png".
		if (param.requestURl.IndexOf("loading/loading") >= 0)
		{
			string p = param.requestURl.Substring(param.requestURl.LastIndexOf("/") + 1);
            this.Url = UrlManager.GetInlayFilePath("lyResources/images/loading/" + p);
            
		}
	}

	public void Unload()
	{
		// Clearing the texture first makes the empty Url skip loading. Resetting the stored URL
		// means a later assignment of the same path is not treated as unchanged.
		texture = null;
		Url ="";
	}
}
