/*
 * Represents one map slice drawn as a flat quad. buildMapSlice shows the slice's patch of the
 * minimap. buildSkySlice, if called after it, switches the material to a shader that also blends
 * in a scrolling sky texture. setActive starts a single load of the slice's full image, and on
 * arrival that image replaces the minimap patch. loadState is 0 before loading, 1 while loading
 * and 2 when loaded or when no image exists.
 */
using UnityEngine;
using AssemblyCSharp;

namespace AssemblyCSharp
{
    class MapItem
    {
        private int _x;
        private int _y;
        private int _mapId;

        private GameObject _parent;
        private GameObject _go;
        /// <summary>
        /// 缩略图 mini map
        /// </summary>
        private Texture2D _miniMap;

        /// <summary>
        /// 背景图层
        /// </summary>
        private Texture2D _skyMap;
        private float skyScaleX;
        private float skyScaleY;
        /// <summary>
        /// 主材质偏移
        /// </summary>
        private Vector4 main_Offset;
        private int loadState = 0;

        private string resPath;
        private LoadParam itemRes;
        private Material m;
        public LoadRequest.ErrorDelegate onLoadError;
        /// <summary>
        /// 加载缩列图
        /// </summary>
        /// <param name="mapId"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="minimap"></param>
        /// <param name="parent"></param>
        public void buildMapSlice(int mapId, int x, int y, Texture2D minimap, GameObject parent, float ratex, float ratey)
        {
            _mapId = mapId;
            _x = x;
            _y = y;

            _parent = parent;
            _miniMap = minimap;
            _go = this.getQuad();

            // The material is created only on the first build.
            if (this.m == null)
            {
                Shader s = Shader.Find("Diffuse");
                m = new Material(s);
                m.mainTexture = minimap;
                m.mainTexture.wrapMode = TextureWrapMode.Clamp;
                // Texture V runs bottom-up while rows count top-down, so row y starts at 1 -
                // ratey*(y+1). For example, ratey 0.25 and y 0 give 0.75.
                m.mainTextureOffset = new Vector2(ratex * x, 1 - ratey * (y + 1));

                m.mainTextureScale = new Vector2(ratex, ratey);

                _go.renderer.material = m;
            }
            _go.renderer.castShadows = false;
            _go.renderer.receiveShadows = false;
            // The shader receives the offset in xy and the scale in zw, packed as a colour.
            main_Offset = new Vector4(ratex * x, 1 - ratey * (y + 1), ratex, ratey);
            m.SetColor("main_Offset", main_Offset);
            // The quad is centred on its slice in the XZ plane.
            _go.transform.localPosition = new Vector3((x + 0.5f) * MapConfig.sliceWidth, 0, (y + 0.5f) * MapConfig.sliceHeight);
        }

        /// <summary>
        /// This reads m and main_Offset, so buildMapSlice must run first.
        /// </summary>
        public void buildSkySlice(Texture2D skyMap, float ssx, float ssy)
        {
            _skyMap = skyMap;

            m.shader = Shader.Find("Custom/mapConbine");
            m.SetTexture("_MainTex", _miniMap);
            m.SetTexture("_ConTex", skyMap);
            skyScaleX = ssx;
            skyScaleY = ssy;
            m.SetColor("uv_Offset", new Vector4(0.0f, 0.0f, ssx, ssy));
            m.SetColor("main_Offset", main_Offset);
        }

        public void updatePlayerOffset(float fx, float fy)
        {

            if (_skyMap != null)
            {
                // The y offset is flipped to match the texture's bottom-up V axis.
                m.SetColor("uv_Offset", new Vector4(fx, 1 - fy, skyScaleX, skyScaleY));
            }
        }

        public void setActive(bool value, bool isPng)
        {
            // Only the first call with value true does anything. A false value never unloads.
            if (value && loadState == 0)
            {
                loadState = 1;
                clearRes();

                // Slices marked deleted load nothing and keep showing the minimap patch.
                if (!MapUtil.mapData.isDelImg(_x, _y))
                {
                    // The file name puts the row before the column. For example, id 12, x 3, y 5
                    // gives "s12_5_3.jpg", or ".png" when there is a sky layer.
                    resPath = UrlManager.GetMapPath("s" + _mapId, "s" + _mapId + "_" + _y + "_" + _x + (isPng ? ".png" : ".jpg"), GlobalVar.map.isForceInlay);
                    LoadManager.getInstance().LoadImg(resPath, onImgLoaded, null, onError, null, 3);
                }
                else
                {
                    loadState = 2;
                }
            }
        }

        private void onError(LoadRequest obj)
        {
            if (onLoadError != null)
                onLoadError(obj);
        }

        private void onImgLoaded(LoadParam obj)
        {
            itemRes = obj;
            // A missing or zero-sized texture leaves loadState at 1 and the minimap patch in
            // place, so the load is not retried.
            if (itemRes != null && (itemRes.texture2d != null && itemRes.texture2d.width > 0 && itemRes.texture2d.height > 0))
            {
                loadState = 2;
                m.mainTexture = itemRes.texture2d;
                m.mainTexture.wrapMode = TextureWrapMode.Clamp;
                // The whole loaded image now fills the slice, so the offset is 0 and the scale is
                // 1.
                m.mainTextureOffset = new Vector2(0, 0);
                m.mainTextureScale = new Vector2(1, 1);
                m.SetColor("main_Offset", new Vector4(0, 0, 1, 1));
            }
        }

        private GameObject getQuad()
        {
            GameObject go = GameObject.CreatePrimitive(PrimitiveType.Quad);
            if (_parent != null) go.transform.parent = _parent.transform;
            // The quad is turned to lie flat. It is put on Unity's built-in Ignore Raycast layer,
            // and its collider is disabled.
            go.transform.Rotate(new Vector3(-90, 0, 0));
            go.transform.localScale = new Vector3(MapConfig.sliceWidth, MapConfig.sliceHeight, MapConfig.sliceWidth);
            go.layer = 2;
            go.collider.enabled = false;
            return go;
        }

        /// <summary>
        /// Both bounds are inclusive, matching MapDraw's slice index range.
        /// </summary>
        public bool isInView(Rect rect)
        {
            if ((_x >= rect.x && _x <= rect.xMax) && (_y >= rect.y && _y <= rect.yMax))
            {
                return true;
            }
            return false;
        }

        private void clearRes()
        {
            if (resPath != null)
            {
                LoadManager.getInstance().RemoveResource(resPath, onImgLoaded, true);
                resPath = null;
                itemRes = null;
            }
        }

        public void dispose()
        {
            this.clearRes();
            GameObject.Destroy(_go);
            if (this.m != null)
            {
                GameObject.Destroy(m);
                this.m = null;
            }
            _miniMap = null;
            _skyMap = null;
        }
    }
}
