/*
 * A row of page-indicator dots centred on x 0 and spaced 30 apart. The selected dot is shown by
 * swapping its sprite name. CreateSubviews must be called before anything else, because it is the
 * only place that creates pointList and CleanPointList reads pointList.Count. It sets the count,
 * rebuilds the dots and then marks the selected index. Setting count to a new value rebuilds the
 * dots. Setting index ignores values outside 0 to count-1. Dispose removes the dots and puts count
 * and index back to -1.
 */
using UnityEngine;
using System.Collections.Generic;

using AssemblyCSharp;

public class XPagePointView : MonoBehaviour
{
    private const int Space = 30;

    private int _count = -1;
    private int _index = -1;
    private List<UISprite> pointList;
    public void CreateSubviews(int pointCount, int selectedIndex = 0)
    {
        if (pointList == null) pointList = new List<UISprite>();
        _count = pointCount;
        // CreatePointList cleans again on entry, so this second clear works on an already empty
        // list.
        CleanPointList();
        CreatePointList();
        // The field is written directly, which skips the range check in the index setter.
        // UpdateSelectIndex still checks bounds before highlighting.
        _index = selectedIndex;
        UpdateSelectIndex();
    }

    public void Dispose()
    {
        CleanPointList();
        _count = -1;
        _index = -1;
    }

    private void CleanPointList()
    {
        int len = pointList.Count;
        for (int i = 0; i < len; ++i)
        {
            Destroy(pointList[i]);
        }

        pointList.Clear();
    }

    private void CreatePointList()
    {
        CleanPointList();
        // A count of 0 or -1 leaves the row empty.
        if (count > 0)
        {
            for(int i=0; i<count; i++)
            {
                UISprite point = UICreate.createUISprite(gameObject, "Set_danxuanbg",
                    GetPosition(i), 0);
                point.name = "Point_" + i;
                point.depth = NGUITools.CalculateNextDepth(gameObject);
                pointList.Add(point);
            }
        }
    }

    private float GetPosition(int itemIndex)
    {
        float position = 0;
        // An even count is shifted by half a space so the dots straddle 0. For count 4 the
        // positions are -45, -15, 15 and 45; for count 3 they are -30, 0 and 30.
        if (count % 2 == 0)
        {
            position = (itemIndex - count / 2) * Space + 15;
        }
        else
        {
            position = (itemIndex - count / 2) * Space;
        }
        return position;
    }

    private void UpdateSelectIndex()
    {
        int length = pointList.Count;
        for (int i = 0; i < length; ++i)
        {
            pointList[i].spriteName = "Set_danxuanbg";
        }
        // Every dot is first reset to the unselected sprite, so at most one dot is highlighted. An
        // out-of-range index leaves none highlighted.
        if (index >= 0 && index < length) pointList[index].spriteName = "Set_danxuan";
    }

    public int count
    {
        get
        {
            return _count;
        }
        set
        {
            if (_count != value)
            {
                _count = value;
                CreatePointList();
            }
        }
    }

    public int index
    {
        get
        {
            return _index;
        }
        set
        {
            // While count is -1 (before setup or after Dispose) every value is rejected.
            if (value < 0 || value >= count) return;
            if(_index != value)
            {
                _index = value;
                UpdateSelectIndex();
            }
        }
    }
}
