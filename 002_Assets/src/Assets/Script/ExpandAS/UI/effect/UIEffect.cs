/*
 * Loads an effect asset bundle when url is set and instantiates its prefab as a child of this
 * object. Setting url releases the previous resource and starts a load whose callback,
 * loadBodyComplete, replaces any current content, resets its local transform, applies
 * EffectUtil.resetShader and raises loadFinish. OnDestroy releases the current url, and the
 * callback calls OnDestroy itself when the component is already gone.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 用于NGUI 贴图特效播放
/// </summary>
public class UIEffect : MonoBehaviour
{
    public GameObject content;
    private string _url;
    // 卸载通知
	public bool isDestroy = true;
    void Start () {
    }
	
    public void loadBodyComplete(LoadParam param)
    {
        // 回调时候,UI对象有可能已经被销毁了
        if (this == null)
        {
            // 为了卸载资源，设置标记
            OnDestroy();
            return;
        }
        if (content != null) Destroy(content);
        string tempUrl = param.url;
        // 赋值名字,用于删除资源
        gameObject.name = tempUrl.Substring(tempUrl.LastIndexOf("/") + 1, tempUrl.LastIndexOf(".") - tempUrl.LastIndexOf("/") - 1);
        content = Instantiate(param.assetbundle.Load(this.gameObject.name, typeof(GameObject))) as GameObject;
        content.transform.parent = this.transform;
        content.transform.localRotation = new Quaternion(0, 0, 0, 0);
        content.transform.localScale = new Vector3(1, 1, 1);
        content.transform.localPosition = new Vector3(0, 0, 0);
     
        EffectUtil.resetShader(content.transform, false, true);
        // 发布回调
      
        if (loadFinish != null) loadFinish(this.gameObject);
    }

    public string url
    {
        get { return _url; }
        set
        {
            // Assigning the same url again does nothing, so no reload happens.
            if (_url != value)
            {
                if (_url != null) LoadManager.getInstance().removeResource(url);
                _url = value;
                LoadManager.getInstance().LoadSceneUnity3d(_url, loadBodyComplete, null, null, null, 2);
            }
        }
    }


    public void setLocation(float x, float y, float z = 0.0f)
    {
        this.transform.localPosition = new Vector3(x, y, z);
    }
    public void SetScale(float x, float y, float z)
    {
        this.transform.localScale = new Vector3(x, y, z);
    }
    public void SetScale(float scale)
    {
        SetScale(scale, scale, scale);
    }

    /// <summary>
    /// 销毁UI对象的时候，释放资源
    /// </summary>
    void OnDestroy()
    {
        if (url != null)
            LoadManager.Instance.RemoveResource(url, loadBodyComplete, isDestroy);
    }

    public UIEventListener.VoidDelegate loadFinish;
}
