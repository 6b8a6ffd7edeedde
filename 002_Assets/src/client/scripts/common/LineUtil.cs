/*
 * Draws NGUI sprite lines between two points in parent space: a sprite, or a container of dot
 * sprites, is built along the local x axis, then moved to the midpoint and rotated about z by
 * calcAngle.
 */
using UnityEngine;

public class LineUtil
{

    public static UISprite drawFullLine(Vector3 from, Vector3 to, GameObject parent, string spName, int depth)
    {
        var centerPoint = Vector3.Lerp(from, to, 0.5f);
        var sp = UICreate.createUISprite(parent, spName, centerPoint.x, centerPoint.y);
        sp.name = "lineWay";
        sp.depth = depth;
        sp.width = (int)Vector3.Distance(from, to);
        sp.transform.localPosition = centerPoint;
        sp.transform.localRotation = Quaternion.AngleAxis(calcAngle(from, to), Vector3.forward);

        return sp;
    }
    public static UISprite drawDottedLine(Vector3 from, Vector3 to, GameObject parent, string spName, int depth, int lineW)
    {
        var centerPoint = Vector3.Lerp(from, to, 0.5f);
        var dotLineLen = (int)Vector3.Distance(from, to);
        var line = UICreate.createUISprite(parent, "", 0, 0);
        line.name = "lineWay";
        line.SetDimensions(dotLineLen, 4);

        // Dots run from start to end along x, lineW+1 apart; e.g. length 100 and lineW 10 give
        // start -45, end 45 and dots at -45, -34, ... 43, leaving start at 54.
        var start = (lineW - dotLineLen) / 2;
        var end = (dotLineLen - lineW) / 2;
        while (start <= end)
        {
            UICreate.createUISprite(line.gameObject, spName, start, 0).depth = depth;
            start = start + (lineW + 1);
        }
        // The leftover gap gets a narrowed dot: with start 54 it is scaled to 1-0.9=0.1 in x and
        // shifted to 49.5.
        if (start < end + lineW)
        {
            var scale = (start - end) / (float)lineW;
            var sp = UICreate.createUISprite(line.gameObject, spName, start, 0);
            sp.transform.localScale = new Vector3(1 - scale, 1, 1);
            sp.transform.localPosition = new Vector3(start - scale * lineW / 2f, 0); //新的缩放后 坐标会发生变化需要修正
            sp.depth = depth;

        }
        line.depth = depth;
        line.transform.localPosition = centerPoint;
        line.transform.localRotation = Quaternion.AngleAxis(calcAngle(from, to), Vector3.forward);

        return line;
    }
    private static float calcAngle(Vector3 from, Vector3 to)
    {
        return Mathf.Atan2(to.y - from.y, to.x - from.x) * 180 / Mathf.PI;
    }
}
