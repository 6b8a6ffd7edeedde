/*
 * Shows a draggable world map. The map config and the map atlas load first, and only once the
 * atlas arrives are the background, a clipped drag panel, one WorldMapPiece per config entry and
 * twelve connecting line sprites built. The map is then shifted to bring the newly opened map, or
 * else the player's map, into view. Later drags move the same content, clamped to fixed bounds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
public class WorldMapView : BasePanel
{
    private Dictionary<string, WorldMapPiece> wmpList = new Dictionary<string, WorldMapPiece>();

    /// <summary>
    /// Positions for the sprites ditu_line1 to ditu_line12, matched by index. InitUI's loop count
    /// of 12 must equal the length of this list.
    /// </summary>
    private List<Vector2> linePos = new List<Vector2>() { 
    new Vector2(-676,379),
    new Vector2(-414,397),
    new Vector2(-333,232),
    new Vector2(-510,91),
    new Vector2(-676,-40),
    new Vector2(-390,-45),
    new Vector2(76,72),
    new Vector2(211,150),
    new Vector2(383,163),
    new Vector2(400,-30),
    new Vector2(271,-150),
    new Vector2(-109,-193),
    };
    /// <summary>
    /// Vector2.zero here means no piece reported this position.
    /// </summary>
    Vector2 playerV2 = Vector2.zero;
    Vector2 newMapV2 = Vector2.zero;
    /// <summary>
    /// Lets dispose release the atlas only after OnStart has run.
    /// </summary>
    bool isStart = false;
    private Dictionary<string, object> config;
    private UIAtlas uiAtlas;
    private GameObject dragObj;
    private GameObject DragParent;
    protected override void OnStart()
    {
        base.OnStart();
        config = ConfigManager.getInstance().getMiniJson("worldMap") as Dictionary<string, object>;
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("map", "").Replace("?", ""), loadAtlas, null, null, null, 2);
        isStart = true;
    }
    public void dispose()
    {
        if (isStart)
        {
            LoadManager.getInstance().removeResource(UrlManager.ModelPath("map", "uiatlas"));
            isStart = false;
        }
    }
    private void loadAtlas(LoadParam param)
    {
        uiAtlas = param.uiatlas;
        InitUI();
    }
    private void InitUI()
    {
        Image bg = UICreate.create<Image>(gameObject, 436, -232);
        bg.enable = false;
        bg.Url = UrlManager.GetImagesPath("worldMap/Map_bg2.png");

        dragObj = initDragPanel(gameObject.transform);
        DragParent = UICreate.createGameObject(dragObj, 0, 0, 0);
        // A collider covering the whole map content, so a drag anywhere on it reaches onD.
        DragParent.AddComponent<BoxCollider>().size = new Vector3(1934, 1196);
        UIEventListener uiL = DragParent.AddComponent<UIEventListener>();
        uiL.onDrag = onD;


        foreach (KeyValuePair<string, object> kvp in config)
        {
            WorldMapPiece wmp = UICreate.create<WorldMapPiece>(DragParent, 0, 0, 0);
            UIWidget uiW = wmp.gameObject.AddComponent<UIWidget>();
            // Pieces are drawn above the route lines, which use depth 2.
            uiW.depth = 3;
            wmp.depth = 1;
            wmp.InitUI(uiAtlas, kvp.Key, kvp.Value as Dictionary<string, object>);
            wmpList.Add(kvp.Key, wmp);
            if (wmp.isNewMap)
            {
                newMapV2 = wmp.mapPos;
            }
            if (wmp.avatarShow)
            {
                playerV2 = wmp.mapPos;
            }
        }
        for (int i = 0; i < 12; i++)
        {
            UISprite uis = UICreate.createUISprite(DragParent, "ditu_line" + (i + 1), 0, 0, null, uiAtlas);
            uis.transform.localPosition = linePos[i];
            uis.depth = 2;

        }
        setMapPos();
    }
    /// <summary>
    /// A new map takes precedence over the player's map and is used once, then reset. A piece
    /// located exactly at the origin is treated as unset.
    /// </summary>
    public void setMapPos()
    {
        if (newMapV2 != Vector2.zero)
        {
            DragParent.transform.localPosition = NegatePos(calibrationPos(newMapV2));
            newMapV2 = Vector2.zero;
        }
        else
        {
            if (playerV2 != Vector2.zero)
            {
                DragParent.transform.localPosition = NegatePos(calibrationPos(playerV2));
            }
        }
    }
    /**
         * 对坐标某单位取反
         */
    public Vector2 NegatePos(Vector2 pos)
    {
        float x = pos.x;
        float y = pos.y;
        Vector2 v2 = new Vector2();
        if (x >= 0)
            v2.x = 0 - x;
        else
            v2.x = 0 + Mathf.Abs(x); ;
        if (y >= 0)
            v2.y = 0 - y;
        else
            v2.y = 0 + Mathf.Abs(y);
        return v2;
    }
    /// <summary>
    /// Clamps x to ±545 and y to ±380. Example: (600, -400) becomes (545, -380). Centering and
    /// dragging share these limits.
    /// </summary>
    public Vector2 calibrationPos(Vector2 pos)
    {
        Vector2 v2 = pos;
        if (v2.x > 545)
            v2.x = 545;
        if (v2.y > 380)
            v2.y = 380;
        if (v2.x < -545)
            v2.x = -545;
        if (v2.y < -380)
            v2.y = -380;
        return v2;
    }
    /// <summary>
    /// Adds the drag delta to the current offset, then clamps it.
    /// </summary>
    public void onD(GameObject go, Vector2 delta)
    {
        Vector2 v2 = DragParent.transform.localPosition;
        v2 += delta;
        v2 = calibrationPos(v2);
        DragParent.transform.localPosition = v2;
    }
    public GameObject initDragPanel(Transform parent)
    {
        // {"name":"DragPanel","clipping":3,"clipOffset":"0.00,0.00","clipSoftness":"4.00,4.00","clipRange":"0.00,0.00,838.00,434.00","pos":"435.00,-232.00,0.00" }
        GameObject obj = new GameObject();
        obj.name = "DragPanel";
        obj.transform.parent = parent;
        obj.transform.localPosition = new Vector3(435, -232, 0);
        obj.transform.localScale = Vector3.one;
        UIPanel panel = obj.AddComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.clipOffset = new Vector2(0, 0);
        panel.clipSoftness = new Vector2(4, 4);
        panel.clipRange = new Vector4(0, 0, 838, 434);
        panel.depth = depth+2;
        return obj;
    }


}
