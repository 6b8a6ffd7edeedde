/*
 * Drives a horizontally scrolling login backdrop built from nine image tiles, "bg000" to "bg008".
 * load creates each tile as a quad that stays hidden until its JPEG arrives, and onComplete
 * textures it and advances the running x offset bx. onComplete2 adds top and bottom frame sprites
 * from a loaded atlas. LoadEffect loads five scene effects that InitEffect spaces along the strip.
 * The camera's Update pumps the frame timers that also drive LoadManager.OnFrame, and OnDestroy
 * releases every bundle, the atlas and the atlas texture.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using AssemblyCSharp;

public class LoginAinmation2 : MonoBehaviour
{
    //私有常量
    private const float NUMBER_1 = 512.0f;
    /// <summary>
    /// Tile width is 512. Tile 4 is shifted left by 22 and every later tile by 44.
    /// </summary>
    private const float NUMBER_2 = 44.0f;
    private const float NUMBER_3 = 22.0f;

    private const string BG_STR = "bg";
    private GameObject bg;
    private UIAtlas atlas;
    private Dictionary<string, GameObject> _bitmapDic;

    private int delay = 1;
    private int step = 1;
    private int count = 0;
    private Vector3 localVect3 = new Vector3(0f, 0f, 10f);
    private Vector3 bitMapVect3 = Vector3.zero;

    private int index0 = -1;
    private int index1 = -1;

    private int bx = 0;
    private int fx = 0;
	private int x0;
	private int x;

	private int col;
    void Start()
    {
        GetComponent<Camera>().backgroundColor = Color.black;
        // Registers LoadManager's per-frame work with the frame timer, which Update below pumps.
        FrameTimerManager.getInstance().add(1,0,AssemblyCSharp.LoadManager.Instance.OnFrame,null,-1);
    }

    void Update()
    {
        FrameTimerManager.frameHandle();
    }

    private void resetPostiton()
    {
        for (int i = 0; i < 9; i++)
        {
            if (i == 4)
            {
                // For example, tile 4 sits at 2048 - 22 = 2026 and tile 5 at 2560 - 44 = 2516.
                bitMapVect3.x = NUMBER_1 * i - NUMBER_3;
            }
            else if (i > 4)
            {
                bitMapVect3.x = NUMBER_1 * i - NUMBER_2;
            }
            else
            {
                bitMapVect3.x = NUMBER_1 * i;
            }
			
			_bitmapDic[getId(i)].transform.localPosition = bitMapVect3;
        }
    }

    private void load(int n)
    {
        // Indices wrap into the nine tiles, and asking again for the current index does nothing.
        n %= 9;
        if (index0 == n)
            return;
        index0 = n;
        if (_bitmapDic.ContainsKey(getId(index0)))
        {
            GameObject g = _bitmapDic[getId(index0)];

            // Coming back to tile 0, the first four tiles are moved to just after the current end
            // of the strip at bx, so the scroll continues.
            if (n == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    _bitmapDic[getId(i)].transform.localPosition = new Vector3(bx + 512 * i, 0, 0);
                }
            }
        }
        else
        {
            GameObject _bitmap;
            _bitmap = GameObject.CreatePrimitive(PrimitiveType.Quad);


            _bitmap.GetComponent<MeshCollider>().enabled = false;
            _bitmap.transform.parent = bg.transform;
            _bitmap.transform.Rotate(new Vector3(0f, 180f, 180));
            //屏幕宽大小不一样
            if (bx < 2000)
                _bitmap.transform.localPosition = new Vector3(n * 512, 0, 0);
            else
                _bitmap.transform.localPosition = new Vector3(bx, 0, 0);
            _bitmap.layer = 2;
            // The quad stays hidden and is stored under its key before the image request, because
            // onComplete finds it by that key.
            _bitmap.SetActive(false);
            _bitmapDic[getId(index0)] = _bitmap;

            AssemblyCSharp.LoadManager.getInstance().LoadImg(UrlManager.GetRealResourcesRootPath("/loadingImg/bg_" + getId(index0, "") + ".jpg"), onComplete);
            
        }
    }
    private string getId(int i, string prefix = BG_STR)
    {
        // Indices below 10 are padded with "00" and larger ones with "0", so ids from load are
        // always three digits, matching the three characters onComplete reads back.
        if (i < 10)
            return LanUtil.StringProfile(prefix, ZERO_TWO, i.ToString());
        else
            return LanUtil.StringProfile(prefix, ZERO_ONE, i.ToString());
    }

    private static string ZERO_TWO = "00";
    private static string ZERO_ONE = "0";

    private void onComplete(LoadParam param)
    {
		param.texture2d.Compress(false);
    	Texture2D texture = param.texture2d;
        // The id is the three characters after the last '_' in the URL, so "bg_004.jpg" gives
        // "004" and the key "bg004".
        int pos0 = param.url.LastIndexOf("_") + 1;
        string id = param.url.Substring(pos0, 3);
		
        GameObject _bitmap = _bitmapDic[BG_STR + id];
        _bitmap.name = id;
        _bitmap.SetActive(true);

        _bitmap.transform.localScale = new Vector3(texture.width, 500, 1);
        _bitmap.renderer.material.mainTexture = texture;
        _bitmap.renderer.material.mainTexture.wrapMode = TextureWrapMode.Clamp;


        // bx is the sum of loaded tile widths, in the order the images arrive.
        bx += texture.width;
        if (id == "004")
        {
            // Integer math: for a 468-wide image, (512 - 468)/2 = 22, so tile 4 is placed 22 units
            // left of its running slot, and bx ends where it would have been.
            bx -= (512 - texture.width) / 2;
            _bitmap.transform.localPosition = new Vector3(bx - texture.width, 0, 0);
            bx += (512 - texture.width) / 2;
        }
		_bitmap.renderer.material.shader = Shader.Find("Unlit/Texture");
    }
    private void onComplete2(LoadParam param)
    {
        atlas = param.uiatlas;

        int num = 72;
        // The default bar height is 72. Narrower screens get taller bars that fill the space
        // outside the 500-high strip, for example (768 - 500)/2 = 134 for a 768-high screen,
        // centred at 286 + 31 = 317.
        if (Screen.width / (float)(Screen.height) < 1.5)
            num = (Screen.height - 500) / 2;

        GameObject fg = new GameObject();
        fg.name = "fg";
        fg.AddComponent<UIPanel>().renderQueue = UIPanel.RenderQueue.Explicit;
        fg.GetComponent<UIPanel>().startingRenderQueue = 3500;
        fg.transform.parent = bg.transform.parent;
        fg.transform.localScale = Vector3.one;
        fg.transform.localPosition = new Vector3(0, 0, 1);
		
        UISprite sprite = UICreate.createUISprite(fg, "top_1", -359, 286+((num-72)/2), null, atlas);
        sprite.height = num;
        sprite = UICreate.createUISprite(fg, "top_2", 360, 286+((num-72)/2), null, atlas);
        sprite.height = num;
        sprite = UICreate.createUISprite(fg, "bottom_1", -359, -285-((num-72)/2), null, atlas);
        sprite.depth = -2;
        sprite.height = num;
        sprite = UICreate.createUISprite(fg, "bottom_2", 360, -285-((num-72)/2), null, atlas);
        sprite.depth = -2;
        sprite.height = num;
        // The frame is built hidden, and nothing here shows it.
        fg.SetActive(false);
    }

    private void LoadEffect()
    {
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("CamYunGRP", "sceneEffect"), onLoadYunComplete);
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("CamTaoHuaGRP", "sceneEffect"), onLoadZhuyeComplete);
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("CamFengYe_GREEN_GRP", "sceneEffect"), onLoadFengyeComplete2);
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("CamFengyeGRP", "sceneEffect"), onLoadFengyeComplete);
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("CamSnowGRP", "sceneEffect"), onLoadSnowComplete);


    }

    private void onLoadYunComplete(LoadParam param)
    {
        InitEffect(param.assetbundle.Load("CamYunGRP", typeof(GameObject)), 2);
    }

    private void onLoadZhuyeComplete(LoadParam param)
    {
        InitEffect(param.assetbundle.Load("CamTaoHuaGRP", typeof(GameObject)), 3);
    }

    private void onLoadFengyeComplete(LoadParam param)
    {
        InitEffect(param.assetbundle.Load("CamFengyeGRP", typeof(GameObject)), 0);
    }

    private void onLoadFengyeComplete2(LoadParam param)
    {
        InitEffect(param.assetbundle.Load("CamFengYe_GREEN_GRP", typeof(GameObject)), 4);
    }

    private void onLoadSnowComplete(LoadParam param)
    {
        InitEffect(param.assetbundle.Load("CamSnowGRP", typeof(GameObject)), 1);
    }

    private void InitEffect(UnityEngine.Object obj, float effectIndex)
    {
        GameObject g = UnityEngine.Object.Instantiate(obj) as GameObject;
        g.transform.parent = bg.gameObject.transform;
        g.transform.localScale = Vector3.one;
        g.transform.localPosition = Vector3.zero;

        EffectUtil.resetShader(g.transform);
        // Effects are spaced 1041 units apart from x = 512, so index 3 lands at 512 + 3 × 1041 =
        // 3635.
        g.transform.localPosition = new Vector3(NUMBER_1 + effectIndex * 1041f, 0f, 0f);
    }

    void OnDestroy()
    {
        // Each effect bundle is released by the same path it was loaded with.
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("CamYunGRP", "sceneEffect"));
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("CamTaoHuaGRP", "sceneEffect"));
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("CamFengYe_GREEN_GRP", "sceneEffect"));
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("CamFengyeGRP", "sceneEffect"));
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("CamSnowGRP", "sceneEffect"));
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModuleAtlasPath("loginBg", "").Replace("?",""));
        if (atlas != null)
            Resources.UnloadAsset(atlas.texture);
    }

}
