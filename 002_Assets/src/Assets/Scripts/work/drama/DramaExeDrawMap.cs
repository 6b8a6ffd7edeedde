/*
 * Streams the tiles of map s10100 into the scene as textured quads. Each frame it sends one load
 * request and builds at most one finished texture. start hooks onFrame into the frame timer, and
 * loadNext requests every _a tile before any _b tile. loadImgComplete queues each result, and
 * analyticalImgComplete turns it into a quad: visible in map1 for _a, hidden in map2 for _b. show1
 * swaps the layers, and destroy removes every tile and stops the per-frame loading.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 切片云
/// </summary>
public class DramaExeDrawMap
{
    /// <summary>
    /// Set by start, so the last started object replaces any earlier reference.
    /// </summary>
    public static DramaExeDrawMap instance;

    public UIEventListener.VoidDelegate onOver;

    public DramaExeVO data;

    // 顺序加载图片，以后所有的都按下面格式请求
    private List<Vector2> list1 = new List<Vector2>() { new Vector2(3, 0), new Vector2(3, 1), new Vector2(3, 2), new Vector2(3, 3), new Vector2(4, 0), new Vector2(4, 1), new Vector2(4, 2), new Vector2(4, 3), new Vector2(5, 0), new Vector2(5, 1), new Vector2(5, 2) };
    /// <summary>
    /// Consumed only after list1 is empty; each entry becomes a _b.jpg request.
    /// </summary>
    private List<Vector2> list2 = new List<Vector2>() { new Vector2(3, 2), new Vector2(3, 3), new Vector2(4, 0), new Vector2(4, 1), new Vector2(4, 2), new Vector2(4, 3), new Vector2(5, 0), new Vector2(5, 1), new Vector2(5, 2) };

    public void start()
    {
        instance = this;

        FrameTimerManager.getInstance().add(1, 0, onFrame);
    }

    private void onFrame()
    {
        loadNext();

        if (_waitForAnalytical.Count > 0)
        {
            analyticalImgComplete(_waitForAnalytical[0]);
            _waitForAnalytical.RemoveAt(0);
        }
    }

    private void loadNext()
    {
        if (list1.Count != 0)
        {
            // The x and y of the entry go into the file name in that order, so entry (4,1)
            // requests s10100_4_1_a.jpg.
            LoadManager.getInstance().LoadImg(UrlManager.GetMapPath("s10100", "s10100_" + list1[0].x + "_" + list1[0].y + "_a.jpg"), loadImgComplete);
            list1.RemoveAt(0);
        }
        else if (list2.Count != 0)
        {
            LoadManager.getInstance().LoadImg(UrlManager.GetMapPath("s10100", "s10100_" + list2[0].x + "_" + list2[0].y + "_b.jpg"), loadImgComplete);
            list2.RemoveAt(0);
        }
    }

    private List<LoadParam> _waitForAnalytical = new List<LoadParam>();
    private void loadImgComplete(LoadParam param)
    {
        LoadParam lp = new LoadParam();
        lp.url = param.url;
        lp.fileType = param.fileType;
        lp.texture2d = param.texture2d;

        _waitForAnalytical.Add(lp);
    }

    private void analyticalImgComplete(LoadParam param)
    {
        // Skips the last slash and the character after it, then reads one character each: the one
        // after the first underscore becomes y, the one before the last underscore becomes x. For
        // s10100_4_1_a.jpg, y is 4 and x is 1, so the quad is named 4_1 and centred at (768, 2304,
        // 1).
        int index = param.url.LastIndexOf("/") + 2;
        string url = param.url.Substring(index);
        string y = url.Substring(url.IndexOf("_") + 1, 1);
        string x = url.Substring(url.LastIndexOf("_") - 1, 1);

        // 新增砖块
        y = (int.Parse(y)).ToString();
        x = (int.Parse(x)).ToString();

        GameObject tile = GameObject.CreatePrimitive(PrimitiveType.Quad);
        tile.name = y + "_" + x;
        tile.transform.Rotate(new Vector3(0, 180, 180));
        tile.transform.localScale = new Vector3(512.0f, 512.0f, 512.0f);
        tile.transform.position = new Vector3(System.Single.Parse((int.Parse(x) * 512 + 256).ToString()), System.Single.Parse((int.Parse(y) * 512 + 256).ToString()), 1);
        // Layer 2 is Unity's built-in Ignore Raycast layer, so tiles do not block raycasts.
        tile.layer = 2;
        tile.renderer.material.mainTexture = param.texture2d;
        tile.renderer.material.mainTexture.wrapMode = TextureWrapMode.Clamp;

        // 设置透明
        tile.renderer.material.shader = Shader.Find("ty/TransparentCullBack");

        // A url containing _a keeps the tile visible in map1; any other tile starts hidden in map2
        // until show1.
        if (param.url.IndexOf("_a") > 0) this.map1.Add(tile);
        else
        {
            tile.SetActive(false);

            this.map2.Add(tile);
        }
    }

    public void show1()
    {
        // 回收屏绘制背景

        for (int i = 0; i < map1.Count; i++)
        {
            GameObject.Destroy(map1[i]);
        }

        map1.Clear();

        for (int j = 0; j < map2.Count; j++)
        {
            map2[j].SetActive(true);
        }

        // onEnd fires once after one frame and calls onOver without a null check, so onOver must
        // be set before show1.
        FrameTimerManager.getInstance().add(1, 1, onEnd);
    }

    public void destroy()
    {
        for (int i = 0; i < map1.Count; i++)
        {
            GameObject.Destroy(map1[i]);
        }

        for (int j = 0; j < map2.Count; j++)
        {
            GameObject.Destroy(map2[j]);
        }

        map1.Clear();
        map2.Clear();

        _waitForAnalytical.Clear();

        FrameTimerManager.getInstance().remove(onFrame);
    }

    private List<GameObject> map1 = new List<GameObject>();
    private List<GameObject> map2 = new List<GameObject>();

    private void onEnd()
    {
        onOver(null);
    }
}
