/*
 * Holds static shared rectangles for the current map. map stores the map size. cameraRange is the
 * band the camera centre may move within. viewRange is the padded area that MapDraw turns into
 * visible slices. setting_viewRange is the unpadded screen area. init and setCameraRangeScale
 * recompute the camera band, and setCameraRangeScale also derives the view sizes from the screen.
 * updateViewRange is fed the view position.
 */
using UnityEngine;
using AssemblyCSharp;

public class SceneRange
{
    public static Rect map = new Rect();
    public static Rect viewRange = new Rect();
    public static Rect cameraRange = new Rect();
    private static Rect setting_viewRange = new Rect();
    private static int padding = 250;
    public static Vector2 viewVec = new Vector2();
    public static void init(MapData info = null)
    {
        if (info != null)
        {
            map.width = info.gridWidth;
            map.height = info.gridHeight;

            // The camera centre keeps half a view from the left and right edges, with extra
            // margins on the y axis.
            cameraRange.xMin = (MapConfig.M_width + 1) / 2;
            cameraRange.yMin = MapConfig.M_height / 2 + 100;
            cameraRange.xMax = map.width - cameraRange.xMin;
            cameraRange.yMax = map.height - cameraRange.yMin + 200;
        }
    }

    public static void setCameraRangeScale(float scale)
    {
        GlobalVar.cameraScale = scale;
        MapConfig.V_width = (int)(Screen.width / GlobalVar.scaleRatio);
        MapConfig.V_height = (int)(Screen.height / GlobalVar.scaleRatio);

        // This scales the view by 1.25 times scale. For example, a 1280-wide screen with a
        // scaleRatio of 1 and a scale of 1 gives 1600.
        MapConfig.V_width = (int)(MapConfig.V_width * 400 * scale / 320f);
        MapConfig.V_height = (int)(MapConfig.V_height * 400 * scale / 320f);

        MapConfig.M_width = MapConfig.V_width;
        MapConfig.M_height = (int)(MapConfig.V_height / 0.642f);

        cameraRange.xMin = (MapConfig.M_width + 1) / 2;
        cameraRange.yMin = MapConfig.M_height / 2 + 100;
        cameraRange.xMax = map.width - cameraRange.xMin;
        cameraRange.yMax = map.height - cameraRange.yMin + 200;

        cameraRange.xMin = cameraRange.xMin;
        cameraRange.yMin = cameraRange.yMin;
        cameraRange.xMax = cameraRange.xMax;
        cameraRange.yMax = cameraRange.yMax;
    }

    public static void updateViewRange(float x, float y)
    {
        viewVec.Set(x, y);
        // (x, y) is the corner of the view, not its centre. The padded view adds 250 on every
        // side.
        viewRange.x = x - padding;
        viewRange.y = y - padding;
        viewRange.width = (MapConfig.M_width + padding * 2);
        viewRange.height = (MapConfig.M_height + padding * 2);

        setting_viewRange.x = x;
        setting_viewRange.y = y;
        setting_viewRange.width = MapConfig.M_width;
        setting_viewRange.height = MapConfig.M_height;
    }

    /// <summary>
    /// Unity's Rect.Contains includes the min edges and excludes the max edges.
    /// </summary>
    public static bool isInView(float x, float y)
    {
        return viewRange.Contains(new Vector2(x, y));
    }

    public static bool isInSettingView(float x, float y)
    {
        // This tests against the unpadded view set by the last updateViewRange.
        return setting_viewRange.Contains(new Vector2(x, y));
    }
}
