/*
 * Draws a non-negative integer as a row of NumberIcon children, one per digit, taken from the
 * shared pool or newly created. A value passed to setNum before Start is stored, and Start replays
 * it once the original local position is known. returnPool hands the icons back to the pool.
 */
using UnityEngine;
using System;

public class NumberSprite : MonoBehaviour {
    int count = 0;
    Vector3 location;
    public Vector3 scale = Vector3.one;
    public int numWidth = 20;
    int num = -1;
    bool isCreate = false;
    public string prefix = "";
    int _depth = 3;
    int w;
    int h;
    void Start()
    {
        location= gameObject.transform.localPosition;
        isCreate = true;
        // num is -1 when nothing is waiting; it is reset after the replay so Start does not draw
        // the value twice.
        if (num != -1)
        {
            setNum(num);
            num = -1;
        }
    }

    /// <summary>
    /// Only adds icons and never removes earlier ones, so digits from a previous value stay unless
    /// returnPool runs first.
    /// </summary>
    public void setNum(int n)
    {
        try
        {
            count = 0;
            if (!isCreate || transform == null || gameObject == null)
            {
                num = n;
                return;
            }
            gameObject.transform.localScale = scale;
            // Runs once when n is 0, so zero shows one digit, and draws nothing for negative
            // values. For example, 305 yields the digits 5, 0 and 3 at x = 0, -numWidth and
            // -2*numWidth.
            while (n > 0 || (n == 0 && count == 0))
            {
                string str = prefix + (n % 10).ToString();
                NumberIcon icon;
                icon = NumberIconUtils.fromPool();
                if (icon == null)
                {
                    icon = UICreate.create<NumberIcon>(gameObject, 0, 0, 0);
                }
                else
                {
                    NumberIconUtils.removeOne(icon);
                    icon.transform.parent = gameObject.transform;
                }
                if (w != 0 && h != 0)
                    icon.SetSize(w, h);
                icon.spriteName(str, MyUISettings.number);
                icon.setLocation(-numWidth * count, 0, 0);
                icon.SetDepth(_depth);
                icon.transform.localScale = Vector3.one;
                n = n / 10;
                count = count + 1;
            }
            if (count == 1)
            {
                transform.localPosition = new Vector3(location.x, location.y, location.z);
            }
            else
            {
                // Shifts the object right by numWidth per extra digit so the leftmost digit lands
                // at the stored location at unit scale: with 3 digits and numWidth 20 it moves 40
                // to the right.
                transform.localPosition = new Vector3(location.x + numWidth * (count - 1), location.y, location.z);
            }
        }
        catch (Exception e)
        {
            DebugManager.LogError(e);
            OutLog.Log("error" + e);
        }
    }

    public void setLocation(int x, int y, int z)
    {
        transform.localPosition = new Vector3(x, y, z);
        location = transform.localPosition;
    }

    public void SetSize(int w, int h)
    {
        this.w = w;
        this.h = h;
    }

    public void returnPool()
    {        
        // i steps back only when the pool accepts an icon; when the pool is full the icon is
        // destroyed and the index moves on. Icons with an empty sprite name are skipped.
        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            NumberIcon obj = gameObject.transform.GetChild(i).GetComponent<NumberIcon>();
            if (obj != null)
            {
                string spName = obj.spName;
                if (spName == string.Empty)
                {
                    continue;
                }
                if( NumberIconUtils.returnPool(obj) )
                    i--;
            }
            
        }
    }

    public bool IsCreate
    {
        get {
            return isCreate;
        }
    }

    public void SetDepth(int d)
    {
        _depth = d;
    }
}
