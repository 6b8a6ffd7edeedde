/*
 * Shows a 3D model loaded from an asset bundle under this transform and lets the user spin it
 * about Y by dragging with touch or mouse. Position, collider settings and the model url can be
 * set before Start. They are stored and applied once Start sets isCreated, and Start then replays
 * a pending ChangeModel. loadBodyComplete replaces the old avatar, applies scale and rotation,
 * reapplies the grey state and fires loadFinishCallback. Dragging rotates only when the press
 * began with a raycast hit on this object's own trigger collider.
 */
using UnityEngine;
using System.Collections.Generic;

public class RotationModel:MonoBehaviour
{
	private const string GREY_SHADER = "ty/Transparent Gray";
	private const string DEFAULT_SHADER = "Custom/Particles/Alpha Blended";
	//模型路径
	private string url ;
	public float scale = 1.0f;
	public int rotationY = 170;
	
	private Vector3 pos = Vector3.zero ;
	private bool isCreated = false;
	
	private Vector3 boxCenter = new Vector3(0.0f,0.0f,0.0f);
	private Vector3 boxSize = new Vector3(460.0f,340.0f,300);
	private bool isGreyed = false;
	
	private GameObject avatar;
	
	private RaycastHit hit ;
	
	private bool hitPlayer = false ;

	private Dictionary<string,Shader> shaderList;
	
	private BoxCollider boxCollider;

	public UIEventListener.VoidDelegate loadFinishCallback;

	private Touch tTouch;

	private float newx;

	public void OnDestroy()
	{
		this.url = null ;
		isCreated = false;
		this.avatar = null ;
	}

	public void Start ()
	{
		transform.localPosition = pos;
		
		boxCollider = NGUITools.AddWidgetCollider(this.gameObject);
		boxCollider.center = boxCenter ;
		boxCollider.isTrigger = true;
		boxCollider.size = boxSize;
		
		isCreated =true ;
		
		if(!string.IsNullOrEmpty(url))
		{
			string tempUrl = url ;
			// The url is cleared before the replay so that ChangeModel's same-url check does not
			// skip the load.
			url = "";
			ChangeModel(tempUrl,isGreyed);
		}
	
	}

	
	public void ChangeModel (string url,bool isGrey = false)
	{
		// Repeating the current url is ignored, including its grey flag. Before Start the url is
		// only stored.
		if(this.url == url) return ;
		
		this.url = url ;
		this.isGreyed = isGrey;
		
		if(!isCreated) return ;
		
		this.isGreyed = isGrey;
		
		// The file name without its extension is passed to the loader. loadBodyComplete reads its
		// customParam string as the asset name to load from the bundle.
		string name = System.IO.Path.GetFileNameWithoutExtension(url);
		
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(url,loadBodyComplete,name,loadError,null,2);
	}
	private void loadError(AssemblyCSharp.LoadRequest request)
	{
		UnityEngine.Debug.LogError("load_error_url=>" + request.requestURl);
	}
	
	private void loadBodyComplete (AssemblyCSharp.LoadParam param)
	{
		if(avatar) GameObject.DestroyImmediate(avatar);
		string str = (string)param.customParam;
		GameObject obj = param.assetbundle.Load(str, typeof(GameObject)) as GameObject;
		// The bundle resource is released right after its GameObject is read out.
		AssemblyCSharp.LoadManager.getInstance().removeResource(param.url);
		if(obj==null){
			DebugManager.LogError(param.url+" doesn't exsit "+ str +" GameObject!!!");
			return;	
		}
		if(this.transform == null) return ;
		
		this.avatar = GameObject.Instantiate(obj);
		
		this.avatar.transform.parent = this.transform ;
		
		this.avatar.transform.localScale = Vector3.one * scale;
		
		this.avatar.transform.localPosition = Vector3.zero;
		
		this.avatar.transform.localEulerAngles = new Vector3(0, rotationY, 0);

		avatar.AddComponent<ParticleScaler>();
		
		this.avatar.name = str;
		
		 // The cache of original shaders is reset for each new avatar, because it is keyed by the
		 // material names of that model.
		 shaderList = new Dictionary<string, Shader>();
		
		SetColorState(isGreyed);

		if (loadFinishCallback != null)
						loadFinishCallback (avatar);
	}

	private void RayControl ()
	{
		if(UICamera.mainCamera!=null)
		{
			Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
			// hitPlayer changes only when the 100-unit ray hits some collider. A miss leaves the
			// previous value in place.
			if(Physics.Raycast(ray,out hit,100))
			{
				if(hit.collider !=null&&hit.collider.gameObject ==this.gameObject)
				{
					hitPlayer = true ;
				}
				else
				{
					hitPlayer = false;
				}
			}
		}

	}
	private void Update()
	{
		if(avatar ==null)
		return ;

		if(Input.touchCount>0)
		{

			tTouch = Input.GetTouch(0);

			if(tTouch.phase == TouchPhase.Began)
			{
				RayControl();
			}
			else if(hitPlayer && tTouch.phase == TouchPhase.Moved)
			{

				
				newx = tTouch.deltaPosition.x ;
				
				
				
				// Each drag event turns the model 5 degrees and wraps around. Example: 360 + 5 =
				// 365, which is over 360, so it becomes 0. A drag the other way from 0 gives -5,
				// which becomes 360.
				if(newx<0)
				{
					rotationY +=5;
					if(rotationY >360)
					{
						rotationY = 0;
					}
				}
				else if (newx>0)
				{
					rotationY -=5 ;
					if(rotationY <0)
					{
					   rotationY = 360;
					}
					
				}
				avatar.transform.localEulerAngles = new Vector3(0,rotationY,0);
				
				
			}
			else if(hitPlayer && tTouch.phase == TouchPhase.Ended)
			{
				hitPlayer = false;
			}

	}
		
		// The mouse check runs every frame, even while touches are being handled above.
		if(Input.GetMouseButtonDown(0))
				RayControl();
		if(hitPlayer && Input.GetMouseButton(0))
		{
			float x = Input.GetAxis("Mouse X");
			
			
			
			if(x>0)
			{
				rotationY -=5;
				if(rotationY <0)
				rotationY = 360;
				
			}
			
			else if(x<0)
			{
				rotationY += 5 ;
				if(rotationY >360)
					rotationY = 0;
				
			}
			avatar.transform.localEulerAngles = new Vector3(0, rotationY, 0);
		}
		
	}

    /// <summary>
    /// Adds to the avatar's current Y angle without updating rotationY, so the next drag sets the
    /// angle from rotationY again. Needs a loaded avatar.
    /// </summary>
    public void rotationRole(int angle) {
        avatar.transform.localEulerAngles = new Vector3(0,angle+avatar.transform.localEulerAngles.y,0);
    }
	
	
	/// <summary>
	/// Greying first caches each material's current shader under the material's name. Ungreying
	/// restores the cached shader. A material never greyed is looked up by its own shader name,
	/// falling back to DEFAULT_SHADER when Shader.Find returns null. Materials that share a name
	/// share one cache entry.
	/// </summary>
	public void SetColorState(bool isGreyed)
	{
		this.isGreyed = isGreyed;
		if(isCreated&& avatar!=null)
		{
			Renderer[] renders = avatar.transform.GetComponentsInChildren<Renderer>(true);

			for(int i = 0 ;i<renders.Length;i++)
			{
				Renderer r = renders[i];
				if(r.material ==null)
				{
					continue;
				}

				Material[] mlist = r.materials ;
                for (int j = 0; j < mlist.Length; j++)
                {

                    if (isGreyed)
                    {
                        if (!shaderList.ContainsKey(mlist[j].name))
                        {
                           
                            shaderList.Add(mlist[j].name, mlist[j].shader);
                        }
                        mlist[j].shader = Shader.Find(GREY_SHADER);

                    }
                    else
                    {

                        if (!shaderList.ContainsKey(mlist[j].name))

                        {
                            Shader tmp = Shader.Find(mlist[j].shader.name);
                            if (tmp == null)
                            {
                                OutLog.Log("Shader Name : " + mlist[j].shader.name);
                                tmp = Shader.Find(DEFAULT_SHADER);
                            }
                            shaderList.Add(mlist[j].name, tmp);
                        }
                        mlist[j].shader = shaderList[mlist[j].name];
                    }
                }
			}

		}
	}
	
	/// <summary>
	/// The position is kept in pos so that Start applies it when the call comes before Start.
	/// </summary>
	public void SetLocation (float x,float y,float z = 0)
	{
	
		pos = new Vector3(x, y,z);

		if(!isCreated) return ;
		
		this.transform.localPosition = new Vector3(x,y,z);
	}
	
	/// <summary>
	/// The size is kept in boxSize and reaches the collider now only after Start has created it.
	/// </summary>
	public void setColliderSize(float w,float h,float z = 0)
	{
		
		boxSize = new Vector3(w,h,z);
		
		if(isCreated)
		boxCollider.size = boxSize;
		
	}
	
	public void setColliderCenter(float x,float y,float z = 0)
	{
		
		boxCenter = new Vector3(x,y,z);
		
		if(isCreated)
		boxCollider.center = boxCenter ;
		
	}

}
