/*
 * Loads a scene map and draws it as a grid of slice quads. loadMap chains the steps: the map
 * config (from cache or an .mpt load), then the minimap image, then an optional sky background,
 * then a "mapLoaded" message, advancing the loading screen at 40, 60 and 100. updateView turns the
 * pixel view rectangle from SceneRange into a slice index range. redrawMap then builds a MapItem
 * for each slice in range that has none yet and activates it, which starts that slice's full image
 * load. clearRes and dispose cancel pending loads and destroy every built slice, and loadMap calls
 * dispose first.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using System;

namespace AssemblyCSharp
{
    /// <summary>
    /// 地图绘制
    /// </summary>
    public class MapDraw
    {
        private GameObject _parent;

        public int _VIEWOFFST = 0;

        private int _mapId = 10000;

        private int _real_id = -1;

        private float rateX;
        private float rateY;

        private Vector2 _viewPos = new Vector2(1000, 1000);
        private Rect _viewRange = new Rect();

        private float skyWidth = 0;
        private float skyHeight = 0;
        private float skyScaleX = 0;
        private float skyScaleY = 0;

        private Dictionary<int, MapItem> _bitmapDic = new Dictionary<int, MapItem>();

        public string prefix = "s";
        /// <summary>
        /// 是否有背景图片层 若层则只绘制纹理块
        /// </summary>
        private bool isPngPiece;

        private string mptPath;
        private LoadParam mptRes;
        private MapData _mapData;

        private string minPath;
        private LoadParam minRes;

        private string skyPath;
        private LoadParam skyRes;
        public bool isForceInlay = false;
        private bool isFirst = true;
        private bool isNotWifiTips = true;
        private bool isNoTipShow = true;

        public MapDraw()
        {
            // On first entry to the game, background resource updating is resumed when this object
            // is built.
            if (AutoUpdateUtil.isFirstEnterGameToPauseUpdateResource && isFirst)
            {
                isFirst = false;
                UpdateResourceBackground.continueToUpdate(true);
            }
        }

        public void loadMap(int sceneID)
        {
            this.dispose();
            this._mapId = sceneID;
            this._real_id = MapUtil.getSceneSrc(sceneID);
            // Scenes whose source id lies strictly between 100 and 199 pass this flag to every map
            // URL lookup.
            isForceInlay = _real_id < 200 && _real_id > 100;

            _mapData = MapResource.getInstace().getMapData(sceneID);
            // For example, a source id of 12 gives "/maps/s12/s12.mpt".
            mptPath = UrlManager.GetMptPath(  "/maps/s" + MapUtil.getSceneSrc(sceneID) + "/s"+MapUtil.getSceneSrc(sceneID)+".mpt" , isForceInlay);
            // A config already cached in MapResource skips the download.
            if (_mapData == null)
            {
                LoadManager.getInstance().LoadMpt(mptPath, onMptLoaded, null, null, null, 50);
                return;
            }

            _onMapLoaded(_mapData);
        }

        #region 加载地图配置
        private void onMptLoaded(LoadParam paramObj)
        {
            this.mptRes = paramObj;
            MapData mapData = new MapData();
            mapData.mapId = this._mapId;
            mapData.read(this.mptRes.byteArr, true);

            // The default area is taken from MapConfig.currSceneId, not from the id passed to
            // loadMap.
            mapData.defaultAreaFlag = MapUtil.getDefaultArea(MapConfig.currSceneId);
            _mapData = mapData;
            // The config is cached so that a later loadMap of the same scene goes straight to
            // _onMapLoaded.
            MapResource.getInstace().addMapData(mapData);
            _onMapLoaded(_mapData);
            LoadManager.getInstance().RemoveResource(mptRes.url, onMptLoaded, true);
            mptRes = null;
            mptPath = null;
        }

        private void _onMapLoaded(MapData mapData)
        {
            _mapData = mapData;
            MapUtil.mapData = mapData;
            MapConfig.updateMapData(mapData);
            MapDivider.instance.updateMapDivider();
            // The minimap path is prefix + source id + "_s.jpg", for example "s12_s.jpg".
            minPath = UrlManager.GetMapPath("s" + _real_id, prefix + _real_id + "_s.jpg", isForceInlay);

            LoadingScreen.getInstance().setPrgress(Lang.getValue("107482"), 40, false);
            LoadManager.getInstance().LoadImg(minPath, onMinMapLoaded, null, null, null, 50);
        }

        private void onMinMapLoaded(LoadParam paramObj)
        {
            this.minRes = paramObj;
            // This is the fraction of the minimap one slice covers. A slice 256 wide on a
            // 2048-wide map gives 0.125.
            this.rateX = MapConfig.sliceWidth * 1f / MapUtil.mapData.gridWidth;
            this.rateY = MapConfig.sliceHeight * 1f / MapUtil.mapData.gridHeight;

            Dictionary<string, object> bgc = MapUtil.getSkyBg(MapConfig.currSceneId);
            // Without a sky config, slices later load as .jpg and the map finishes here with no
            // background.
            if (bgc == null)
            {
                this.isPngPiece = false;
                this.mapLoaded();
                return;
            }

            this.isPngPiece = true;
            string skyUrl = UrlManager.GetMapPath("s" + this._real_id, (string)bgc["img"], isForceInlay);
            this.skyPath = skyUrl;
            this.skyWidth = 1.0625f * int.Parse(bgc["width"].ToString()) * 1.4f;
            this.skyHeight = 1.0625f * int.Parse(bgc["height"].ToString()) * 1.558125f * 1.4f;

            // This is the fraction of the sky texture that one slice spans. MapItem uses it as the
            // sky UV scale.
            this.skyScaleX = MapConfig.sliceWidth / skyWidth;
            this.skyScaleY = MapConfig.sliceHeight / skyHeight;

            LoadingScreen.getInstance().setPrgress(Lang.getValue("107482"), 60, false);
            LoadManager.getInstance().LoadImg(skyUrl, onSkyLoaded, null, null, null, 50);
        }

        private void onSkyLoaded(LoadParam paramObj)
        {
            this.skyRes = paramObj;
            // Clamp stops the sky texture repeating at its edges.
            this.skyRes.texture2d.wrapMode = TextureWrapMode.Clamp;

            this.mapLoaded();
        }

        private void mapLoaded()
        {
            LoadingScreen.getInstance().setPrgress(Lang.getValue("107482"), 100, false);
            MsgUtil.callFunc("mapLoaded", null);
        }
        #endregion
        #region 视口更新

        public void setParent(GameObject value)
        {
            this._parent = value;
        }

        /// <summary>
        /// 更新视口
        /// </summary>
        public void updateView(bool force_update = false)
        {
            Rect range = this._viewRange;
            range.x = (int)Math.Floor((SceneRange.viewRange.x - this._VIEWOFFST) / MapConfig.sliceWidth);
            if (range.x <= 0) range.x = 0;

            range.xMax = (int)Math.Floor((SceneRange.viewRange.xMax + this._VIEWOFFST) / MapConfig.sliceWidth);
            if (range.xMax >= MapConfig.imageCol) range.xMax = MapConfig.imageCol - 1;

            range.y = (int)Math.Floor((SceneRange.viewRange.y - this._VIEWOFFST) / MapConfig.sliceHeight);
            if (range.y <= 0) range.y = 0;

            range.yMax = (int)Math.Floor((SceneRange.viewRange.yMax - this._VIEWOFFST) / MapConfig.sliceHeight);
            if (range.yMax >= MapConfig.imageRow) range.yMax = MapConfig.imageRow - 1;

            this._viewRange = range;
            this.redrawMap();
        }
        #endregion

        /// <summary>
        /// 绘制地图
        /// </summary>
        private void redrawMap()
        {
            // Nothing is drawn until the minimap is loaded, because every new slice samples it.
            if (this.minRes == null) return;

            int imageCol = MapConfig.imageCol;
            int imageRow = MapConfig.imageRow;

            float offsetX = SceneRange.viewVec.x - 120;
            float offsetY = SceneRange.viewVec.y - 105;
            for (int x = 0; x <= imageCol; x++)
            {
                for (int y = 0; y <= imageRow; y++)
                {
                    // The key packs the column and row into one int. It stays unique while the row
                    // is below 100000.
                    int key = 100000 * x + y;
                    MapItem bitmap;
                    if (_bitmapDic.ContainsKey(key))
                    {
                        bitmap = _bitmapDic[key];
                    }
                    else bitmap = null;

                    // The row range starts one row above the view. Slices outside the range are
                    // left as they are; they are neither hidden nor disposed here.
                    if (x >= _viewRange.x && x <= _viewRange.xMax && y >= (_viewRange.y - 1) && y <= _viewRange.yMax)
                    {
                        if (bitmap == null)
                        {
                            bitmap = new MapItem();
                            bitmap.buildMapSlice(this._real_id, x, y, this.minRes.texture2d, this._parent, rateX, rateY);
                            if (this.skyRes != null) bitmap.buildSkySlice(this.skyRes.texture2d, skyScaleX, skyScaleY);
                            bitmap.onLoadError = onImgLoadError;
                            _bitmapDic[key] = bitmap;
                        }

                        // This is the slice's position relative to the shifted view centre,
                        // measured in sky widths and heights. It becomes the slice's sky UV
                        // offset.
                        float sx = (((x * MapConfig.sliceWidth) - offsetX)) / skyWidth;
                        float sy = ((((y + 1) * MapConfig.sliceHeight) - offsetY)) / skyHeight;
                        bitmap.updatePlayerOffset(sx, sy);
                        // Only a slice's first activation starts its image load.
                        bitmap.setActive(true, this.isPngPiece);
                    }
                }
            }
        }

        private void onImgLoadError(LoadRequest request)
        {
            // The tip appears at most once per MapDraw. It is shown only off Wi-Fi, after the
            // server list is ready, while no background update is running or finished, and before
            // the user has chosen to load.
            if (!SDKInfo.isWifi() && this.isNotWifiTips && this.isNoTipShow && AutoUpdateUtil.isInitServerList && !AutoUpdateUtil.isUpdatingBgOver && !AutoUpdateUtil.isUpdatingBg && !AutoUpdateUtil.isClickLoad)
            {
                isNoTipShow = false;
                TipDialog.Show(Lang.getValue("10004"), onConfirmDownload, onCancelDownload, Lang.getValue("10005"), Lang.getValue("10006"), 2, 1);
            }
        }
        /// <summary>
        /// Either answer clears isNotWifiTips, so the tip cannot show again.
        /// </summary>
        private void onConfirmDownload()
        {
            AutoUpdateUtil.isClickLoad = true;
            UpdateResourceBackground.onConfirmContinue2();
            this.isNotWifiTips = false;
        }
        private void onCancelDownload()
        {
            AutoUpdateUtil.isClickLoad = false;
            UpdateResourceBackground.pauseToUpdate();
            this.isNotWifiTips = false;
        }

        /// <summary>
        /// Each stage that has a path is released from the loader and forgotten. The config stays
        /// cached in MapResource.
        /// </summary>
        private void clearRes()
        {
            if (mptPath != null)
            {
                LoadManager.getInstance().RemoveResource(mptPath, onMptLoaded, true);
                mptPath = null;
                mptRes = null;
            }
            if (minPath != null)
            {
                LoadManager.getInstance().RemoveResource(minPath, onMinMapLoaded, true);
                minPath = null;
                minRes = null;
            }
            if (skyPath != null)
            {
                LoadManager.getInstance().RemoveResource(skyPath, onSkyLoaded, true);
                skyPath = null;
                skyRes = null;
            }
            _mapData = null;
        }

        public void dispose()
        {
            this.clearRes();

            // Keys are collected first because removing entries inside the foreach would break the
            // enumeration. Null entries stay in the dictionary.
            List<int> bitmapKeys = new List<int>();

            foreach (KeyValuePair<int, MapItem> var in _bitmapDic)
            {
                int key = var.Key;
                MapItem bitmap = var.Value;
                if (bitmap != null)
                {
                    bitmapKeys.Add(key);
                }
            }
            int len = bitmapKeys.Count;

            for (int i = 0; i < len; i++)
            {
                MapItem bitmap = _bitmapDic[bitmapKeys[i]];
                bitmap.dispose();
                _bitmapDic.Remove(bitmapKeys[i]);
            }
            bitmapKeys.Clear();
            bitmapKeys = null;
        }
    }
}
