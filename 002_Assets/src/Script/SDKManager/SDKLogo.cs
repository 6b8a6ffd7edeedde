/*
 * Entry step that creates the SDK bridge, then shows an optional logo texture on a white
 * background for 3 seconds before loading the AutoUpdate scene. Without the logo, it moves on at
 * once, and either path destroys this object.
 */
using UnityEngine;
public class SDKLogo : MonoBehaviour
{
    /// <summary>
    /// sdk logo
    /// </summary>
    public const string LogoFile = "loading/sdk_logo";
    public GameObject autoUpdate;   //第一个场景
    public Camera curCamera;

    void Start()
    {
        autoUpdate = GameObject.Find("codeUpdate");
        curCamera = GameObject.Find("Camera").GetComponent<Camera>();

        // Runs before any loading, so the bridge exists and survives the scene change that
        // follows.
        SDKInterface.Create();
        Texture logo = Resources.Load<Texture>(LogoFile); //非mono类型需要用loadAssetBundle加载资源
        if (logo != null)
        {
            curCamera.clearFlags = CameraClearFlags.SolidColor;
            switch (SDKPlatform.CUR_PLATFORM)
            {
                default:
                    curCamera.backgroundColor = Color.white;
                    break;
               
            }
            // Invoke finds the method by name, so renaming ToAutoUpdate would silently break the
            // delay.
            Invoke("ToAutoUpdate", 3);

            var image = gameObject.AddComponent<UITexture>();
            image.mainTexture = logo;
            image.MakePixelPerfect();
        }
        else
        {
            ToAutoUpdate();
        }
    }

    public void ToAutoUpdate()
    {
        // Depth clearing replaces the solid color before the next scene loads.
        curCamera.clearFlags = CameraClearFlags.Depth;
        Application.LoadLevel("AutoUpdate");
        Destroy(gameObject);
    }
}
