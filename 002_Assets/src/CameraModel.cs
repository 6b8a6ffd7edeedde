/*
 * Loads a model from an asset-bundle URL and keeps a single instance of it as a child of this
 * object. ChangeModel stores the URL and, when isCreated is set, asks LoadManager to load it,
 * passing the file name without extension as the asset name. loadBodyComplete loads that asset,
 * releases the bundle, replaces any earlier instance, applies scale and starting Y rotation, then
 * calls loadFinishCallback. SetLocation and rotationRole move or turn the object.
 */
using AssemblyCSharp;
using System.IO;
using UnityEngine;

public class CameraModel : MonoBehaviour
{
    string url;
    bool isCreated = false;
    Vector3 postion;
    Vector3 modelPos;
    GameObject content;
    bool hitPlayer = false;
    GameObject avatar;

    public float scale = 1f;
    public int initRotationY = 170;
	public UIEventListener.VoidDelegate loadFinishCallback;
    public void Start()
    {
    }

    public void OnDestroy()
    {
    }

    public void ChangeModel(string url)
    {
        // Asking again for the current URL does nothing; the URL is still stored while isCreated
        // is false, so the load is skipped.
        if (this.url == url)
        {
            return;
        }
        this.url = url;
        if (isCreated == false)
        {
            return;
        }

        // The file name doubles as the asset name inside the bundle, e.g. "models/hero.unity3d"
        // gives "hero".
        string resName = Path.GetFileNameWithoutExtension(url);
        LoadManager.getInstance().LoadSceneUnity3d(url, loadBodyComplete, resName, loadError, null, LoadOrder.Immediately);
    }

    private void loadError(LoadRequest request)
    {
        Debug.LogError("load_error_url=>" + request.requestURl);
    }

    private void loadBodyComplete(LoadParam param)
    {
        // The previous instance is destroyed at once, so only one model stays under this
        // transform.
        if (avatar)
            DestroyImmediate(avatar);
        string bodyName = (string)param.customParam;
        GameObject body = param.assetbundle.Load(bodyName, typeof(GameObject)) as GameObject;
        // The bundle resource is released as soon as the asset is read, before the null check, so
        // it is released on failure too.
        LoadManager.getInstance().removeResource(param.url);
        if (body == null)
        {
            DebugManager.LogError(param.url + " doesn't exsit " + bodyName + " GameObject!!!");
            return;
        }

        if (this.transform == null)
            return;

        avatar = Instantiate(body);
        avatar.transform.parent = this.transform;
        avatar.transform.localScale = Vector3.one * scale;
        avatar.transform.localPosition = Vector3.zero;
        avatar.transform.localEulerAngles = new Vector3(0, this.initRotationY, 0);

        ParticleScaler ps = avatar.AddComponent<ParticleScaler>();

        avatar.name = bodyName;

        if (loadFinishCallback != null)
            loadFinishCallback(this.avatar);
    }

    public void rotationRole(int angle)
    {
        if (avatar == null) return;
        // The angle adds to the current Y rotation: at 170, an angle of 30 gives 200.
        avatar.transform.localEulerAngles = new Vector3(0, angle + avatar.transform.localEulerAngles.y, 0);
    }

    public void SetLocation(float x, float y, float z = 0)
    {
        // The position is kept in a field and goes onto the transform only when isCreated is true.
        this.postion = new Vector3(x, y, z);
        if (isCreated == false)
        {
            return;
        }

        this.transform.localPosition = new Vector3(x, y, z);

    }
}
