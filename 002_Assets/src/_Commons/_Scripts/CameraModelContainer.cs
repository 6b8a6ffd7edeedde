/// <summary>
/// 相机模型容器
/// </summary>
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Renders its models with its own orthographic camera into a RenderTexture shown through an NGUI
/// UITexture, and rotates the models while a touch or mouse drag that started on its box collider
/// continues.
/// </summary>
public class CameraModelContainer : MonoBehaviour {
    /// <summary>
    /// 序号
    /// </summary>
    public static int _index = 0; 
    /// <summary>
    /// Shared by all containers and read in Start, so a change affects only containers started
    /// afterwards.
    /// </summary>
    public static int textureDepth  = 1;
    Vector3 boxSize = new Vector3(460, 340, 300);
    Vector3 boxCenter = new Vector3(0,0,0);
    /// <summary>
    /// 模型列表
    /// </summary>
    List<object> modelList = new List<object>();
	bool hitPlayer = false;
	BoxCollider boxCollider ;
	RaycastHit hit;

    RenderTexture modelTexture;
    UITexture uitexture;
    Camera modelCamera;
    GameObject content;
    Vector2 size = new Vector2(512, 512);
    bool isCreated = false;
    Vector2 texturePos = Vector2.zero;
    float speed = 150f;

    public GameObject GetContentGo()
    {
        if (content == null)
        {
            Vector3 mediumCameraGap = new Vector3(0, 300, 0);
            Vector3 mediumCameraPos = new Vector3(0, 2000, 0);
            // The content holder is created once, offset 300 units in y per container index: index
            // 2 gives a local position of (0, 2600, 0).
            Vector3 pos = mediumCameraPos + (mediumCameraGap * _index);
            content = UICreate.createGameObject(gameObject, pos.x, pos.y, pos.z);
            content.name = "Content";
        }
        return content;
    }

    public void Start()
    {
        base.gameObject.name = "CameraModelContainer";
        GetContentGo();
        // _index is incremented only after this container's content exists, so the next container
        // takes the next offset; it is never decremented here.
        _index++;
        modelCamera = UICreate.create<Camera>(content, 0, 135, -600);
        modelCamera.orthographic = true;
        modelCamera.clearFlags = CameraClearFlags.Depth;
        modelCamera.orthographicSize = .6f;
        modelCamera.backgroundColor = new Color(0, 0, 0, 0);
        modelCamera.farClipPlane = 5;
        modelCamera.name = "ModelCamera";

        modelTexture = new RenderTexture((int)size.x, (int)size.y, 10);
        modelTexture.generateMips = true;
        modelCamera.targetTexture = modelTexture;

        // The UITexture and the box collider are created together, so before Start the collider
        // setters only store boxSize and boxCenter, which this block then applies.
        if (uitexture == null)
        {
            uitexture = NGUITools.AddChild<UITexture>(gameObject);
            uitexture.SetDimensions((int)size.x, (int)size.y);
            uitexture.transform.localPosition = texturePos;
            uitexture.shader = Shader.Find("Unlit/Premultiplied Colored");
            boxCollider = gameObject.AddComponent<BoxCollider>();
            boxCollider.size = boxSize;
            boxCollider.center = boxCenter;
        }
        uitexture.mainTexture = modelTexture;
        uitexture.depth = textureDepth;
        isCreated = true;
    }

    /// <summary>
    /// The camera is unhooked first so it no longer targets the texture that is then released and
    /// destroyed.
    /// </summary>
    void OnDestroy()
    {
        if (modelCamera != null)
            modelCamera.targetTexture = null;
        if (modelTexture != null)
        {
            modelTexture.Release();
            Destroy(modelTexture);
            modelTexture = null;
        }
    }

    /// <summary>
    /// 设置模型位置
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void SetTexturePos(int x, int y)
    {
        texturePos = new Vector2(x, y);
        if (uitexture != null)
        {
            uitexture.gameObject.transform.localPosition = texturePos;
        }
    }

    /// <summary>
    /// 设置模型图片尺寸
    /// </summary>
    /// <param name="w"></param>
    /// <param name="h"></param>
    public void SetSize(int w, int h)
    {
        // Before Start only the stored size changes, and Start uses it for both the RenderTexture
        // and the UITexture.
        size = new Vector2(w, h);
        if (uitexture != null)
            uitexture.SetDimensions((int)size.x, (int)size.y);
        if (modelTexture != null)
        {
            modelTexture.width = w;
            modelTexture.height = h;
        }
    }

    /// <summary>
    /// 添加模型
    /// </summary>
    /// <param name="model"></param>
    public void AddModel(object model)
    {
        GetContentGo();
        modelList.Add(model);
    }

    /// <summary>
    /// 获取模型数量
    /// </summary>
    /// <returns></returns>
    public int getModelCount()
    {
        if (modelList != null)
        {
            return modelList.Count;
        }
        return 0;
    }

    /// <summary>
    /// 获取模型列表
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public object getModelList(int index)
    {
        // Any index at or past the end returns null instead of throwing.
        if (modelList != null && modelList.Count > index)
        {
            return modelList[index];
        }
        return null;
    }

    /// <summary>
    /// 设置碰撞盒子的大小
    /// </summary>
    /// <param name="w"></param>
    /// <param name="h"></param>
    /// <param name="z"></param>
    public void SetColliderSize(float w , float h , float z = 0 )
    {
        boxSize = new Vector3(w, h, z);
        if (isCreated)
            boxCollider.size = boxSize;
    }

    /// <summary>
    /// 相对于模型位置
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="z"></param>
    public void SetColliderCenter(float x , float y , float z = 0)
    {
        boxCenter = new Vector3(x, y, z);
        if (isCreated)
            boxCollider.center = boxCenter;
    }

    /// <summary>
    /// 显示模型
    /// </summary>
    /// <param name="url"></param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="z"></param>
    /// <returns></returns>
    public CameraModel CreateCameraModel(string url , float x, float y, float z)
    {
        // content is read directly rather than through GetContentGo, so it must already exist from
        // Start or an earlier AddModel.
        CameraModel cameraModel = UICreate.create<CameraModel>(content, x, y, z);
        cameraModel.ChangeModel(url);
        AddModel(cameraModel.gameObject);
        return cameraModel;
    }

    Touch tTouch;
    float newx;
	/// <summary>
	/// A drag rotates models only after a press that RayControl found on this container's collider.
	/// Touch and mouse input are both checked every frame.
	/// </summary>
	void Update(){
        if (modelList == null) return;
        if (modelList.Count == 0) return;
        float rotationAngle = 0.0f;
        if (Input.touchCount > 0)
        {
            tTouch = Input.GetTouch(0);
            if (tTouch.phase == TouchPhase.Began)
            {
                RayControl();
            }
            else if (hitPlayer && tTouch.phase == TouchPhase.Moved)
            {                                
                newx = tTouch.deltaPosition.x;
                if (newx < 0)
                {
                    // Dragging left gives a positive angle. The int cast truncates: with speed 150
                    // and a 0.016 s frame the angle is 2.4, passed on as 2, and frames shorter
                    // than about 0.0067 s give 0.
                    rotationAngle = speed * Time.deltaTime;
                }
                else if (newx > 0)
                {
                    rotationAngle = -speed * Time.deltaTime;
                }
                Rotation((int)rotationAngle);
            }
            else if (hitPlayer && tTouch.phase == TouchPhase.Ended)
            {
                hitPlayer = false;
            }
        }
        if( Input.GetMouseButtonDown(0) )
            RayControl();
		if(hitPlayer && Input.GetMouseButton(0)){
			float rot = Input.GetAxis ("Mouse X");
			if(rot>0)
            {
				rotationAngle = -speed * Time.deltaTime;
			}
            else if(rot<0)
            {
				rotationAngle = speed * Time.deltaTime;
			}
			Rotation((int)rotationAngle);
		}
    }

    /// <summary>
    /// 旋转控制
    /// </summary>
    /// <param name="angle"></param>
    void Rotation(int angle)
    {
        // Each model gets rotationRole through a check of its runtime type; entries of any other
        // type are skipped.
        for (int i = 0; i < modelList.Count; i++)
        {
            object mc = modelList[i];
            if (mc is AssemblyCSharp.RotationPlayer) {
                (mc as AssemblyCSharp.RotationPlayer).rotationRole(angle);
            }
            else if (mc is CameraModel) {
                (mc as CameraModel).rotationRole(angle);
            }
            else if (mc is RotationModel) {
                (mc as RotationModel).rotationRole(angle);
            }
        }
    }

    /// <summary>
    /// 射线
    /// </summary>
    void RayControl()
    {
        // Casts from the NGUI main camera through the current mouse position, including for
        // touches, up to 100 units.
        if (UICamera.mainCamera != null)
        {
            Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);

            // hitPlayer is set only when the first hit is this container's own collider; a ray
            // that hits nothing leaves hitPlayer unchanged.
            if (Physics.Raycast(ray, out hit, 100.0f))
            {
                if (hit.collider != null && hit.collider.gameObject == this.gameObject)
                {
                    hitPlayer = true;
                }
                else
                {
                    hitPlayer = false;
                }
            }
        }
    }
}
