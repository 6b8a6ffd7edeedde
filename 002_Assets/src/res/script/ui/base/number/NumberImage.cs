/*
 * Draws a whole or decimal number as a row of sprites from the number atlas, one child sprite per
 * character. The lowest digit sits at local x 0 and each higher digit sits numWidth further left.
 * Child sprites are reused in place, created through UICreate when there are too few, and
 * destroyed when surplus, so the same object can be renumbered many times. After the digits are
 * placed, the object itself is shifted from the stored location so the row starts there, or ends
 * there when isAlignRight is set. A number set before Start is held and drawn once Start runs, and
 * MoveUp floats the number upward before the component goes back to a pool.
 */
using System;
using AssemblyCSharp;
using UnityEngine;

public class NumberImage : MonoBehaviour
{
    private UIAtlas atlas = MyUISettings.number;
    private int count = 0;

    public int numWidth = 18;
    public int _depth = 2;

    /// <summary>
    /// Holds a value requested before Start ran; -1 means nothing is pending, so a pending -1
    /// cannot be told apart from none.
    /// </summary>
    private int num = -1;
    private bool isCreate = false;

    private Vector3 location;
    public string prefix = "";

    /// <summary>
    /// Optional size for each digit sprite, set through setDimensions; setNum applies it only when
    /// both values are nonzero.
    /// </summary>
    private int w = 0;
    private int h = 0;

    public bool isAlignRight = false;

    private string _type;

    private int _currNum = -1;

    /// <summary>
    /// Marks the component ready and draws any number that setNum stored earlier, together with its
    /// saved type suffix, then clears the pending value.
    /// </summary>
    void Start()
    {
        isCreate = true;
        if (num != -1)
        {
            setNum(num,_type);
            num = -1;
        }
    }

    public int currNum
    {
        get
        {
            return _currNum;
        }
    }

    /// <summary>
    /// A decimal whose string form has no dot, such as 12, falls through to setNum after truncation
    /// to int; setDecimalNum does not check isCreate or apply the w and h dimensions.
    /// </summary>
    public void setDecimalNum(decimal num)
    {
        if (num.ToString().Contains("."))
        {
            int length = num.ToString().Length;
            int dotPostion = num.ToString().IndexOf(".");

            count = 0;
            // Walks the string from its last character to its first, so the child at index count
            // always holds the character that is count places from the right.
            for (int i = length - 1; i >= 0; i--)
            {
                UISprite numSprite;
                if (transform.childCount > count)
                {
                    numSprite = transform.GetChild(count).GetComponent<UISprite>();
                    if (numSprite != null && numSprite.transform != null)
                    {
                        // The dot uses its own sprite, placed 4 units lower to sit on the
                        // baseline; every other character, the minus sign included, uses prefix
                        // plus that character as the sprite name.
                        numSprite.spriteName = prefix + ((dotPostion == i) ? "dian_biaoshi1" : num.ToString().Substring(i, 1));
                        numSprite.transform.localPosition = new Vector3(-numWidth * count, (dotPostion == i ? -4 : 0), 0);
                    }
                }
                else
                {
                    numSprite = UICreate.createUISprite(gameObject, prefix + ((dotPostion == i) ? "dian_biaoshi1" : num.ToString().Substring(i, 1)), -numWidth * count, (dotPostion == i ? -4 : 0), null, atlas);
                    numSprite.depth = _depth;
                }
                numSprite.MakePixelPerfect();
                count++;
            }

            // A single character shifts the row by a fixed 10 instead of by numWidth times zero.
            if (count == 1)
            {
                transform.localPosition = new Vector3(location.x + (isAlignRight ? 0 : 10), location.y, location.z);
            }
            else
            {
                transform.localPosition = new Vector3(location.x + (isAlignRight ? 0 : numWidth * (count - 1)), location.y, location.z);
            }

            // Children from index length upward belong to a longer earlier number; Destroy is
            // deferred to the end of the frame, so the indices stay valid while this loop runs.
            for (int i = length; i < transform.childCount; i++)
            {
                if (transform.GetChild(i) != null && transform.GetChild(i).gameObject != null)
                {
                    Destroy(transform.GetChild(i).gameObject);
                }
            }
        }
        else
        {
            setNum((int)num);
        }
    }

    /// <summary>
    /// Fills digits from the lowest upward by taking n % 10 and then dividing by 10; for 305 this
    /// gives 5 at x 0, 0 at -18 and 3 at -36 with the default numWidth of 18.
    /// </summary>
    public void setNum(int n, string type = "")
    {
        try
        {
            count = 0;
            _type = type;
            _currNum = n;
            // Before Start, only the value and type are stored; _currNum is still updated, so
            // currNum reports the latest request even while drawing is deferred.
            if (!isCreate || transform == null || gameObject == null)
            {
                num = n;
                return;
            }
            UISprite numSprite;
            // The second condition makes 0 draw one "0" sprite; a negative n draws no digits at
            // all.
            while (n > 0 || (n == 0 && count == 0))
            {
                if (transform.childCount > count)
                {
                    numSprite = transform.GetChild(count).GetComponent<UISprite>();
                    if (numSprite == null || numSprite.transform == null)
                    {
                        // A reused child with no UISprite ends the update here, before the
                        // alignment and cleanup steps.
                        return;
                    }
                    numSprite.spriteName = prefix + (n % 10);
                    numSprite.transform.localPosition = new Vector3(-numWidth * count, 0, 0);
                }
                else
                {
                    numSprite = UICreate.createUISprite(gameObject, prefix + (n % 10), -numWidth * count, 0, null, atlas);
                    numSprite.depth = _depth;
                }
                numSprite.MakePixelPerfect();
                if (w != 0 && h != 0) numSprite.SetDimensions(w, h);

                n = n / 10;
                count++;
            }

            // For 305 with the row left-aligned, count is 3 and the object moves to location.x +
            // 36, which puts the leftmost digit on location.x.
            if (count == 1)
            {
                transform.localPosition = new Vector3(location.x + (isAlignRight ? 0 : 10), location.y, location.z);
            }
            else
            {
                transform.localPosition = new Vector3(location.x + (isAlignRight ? 0 : numWidth * (count - 1)), location.y, location.z);
            }

            int childCount = transform.childCount;



            // A non-empty type adds one fixed 24×25 sprite in the next slot, to the left of the
            // highest digit, and it counts toward the children that are kept.
            if (type.Length > 0)
            {

                if (childCount > count)
                {
                    numSprite = transform.GetChild(count).GetComponent<UISprite>();

                    if (numSprite == null || numSprite.transform == null)
                    {
                        numSprite = UICreate.createUISprite(gameObject, prefix + type, -numWidth * count, 0, null, atlas);
                        numSprite.depth = _depth;
                    }

                    numSprite.spriteName = prefix + type;
                    numSprite.transform.localPosition = new Vector3(-numWidth * count, 0, 0);
                    numSprite.SetDimensions(24, 25);
                }
                else
                {
                    numSprite = UICreate.createUISprite(gameObject, prefix + type, -numWidth * count, 0, null, atlas);
                    numSprite.depth = _depth;
                    numSprite.SetDimensions(24, 25);
                }
                count++;
                childCount = transform.childCount;
            }

            // Removes children from the end using a local count, because the deferred Destroy
            // leaves transform.childCount unchanged during this frame.
            while (childCount > count)
            {
                if (transform.GetChild(childCount - 1) != null && transform.GetChild(childCount - 1).gameObject != null)
                {
                    Destroy(transform.GetChild(childCount - 1).gameObject);
                    childCount--;
                }
            }
        }
        catch (Exception ex)
        {
            OutLog.Log("error" + ex);
        }
    }

    /// <summary>
    /// Both setters also record the base position that setNum and setDecimalNum offset from;
    /// without a call, that base is the origin.
    /// </summary>
    public void setLocation(int x, int y, int z = 0)
    {
        transform.localPosition = new Vector3(x, y, z);
        location = transform.localPosition;
    }

    public void setFloatLocation(float x, float y, int z = 0)
    {
        transform.localPosition = new Vector3(x, y, z);
        location = transform.localPosition;
    }

    public void setDimensions(int w, int h)
    {
        this.w = w;
        this.h = h;
    }

    public bool IsCreate
    {
        get
        {
            return isCreate;
        }
    }

    /// <summary>
    /// Tweens 50 units up from the stored location over 0.8 seconds in local space; iTween then
    /// calls SwithOutEnd by name on this object.
    /// </summary>
    public void MoveUp()
    {
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(location.x, location.y + 50f, location.z), "time", 0.8f, "islocal", true, "oncomplete", "SwithOutEnd"));
    }

    /// <summary>
    /// Returns the pending value from before Start, not the displayed one; that is currNum.
    /// </summary>
    public int Number
    {
        get
        {
            return num;
        }
    }

    /// <summary>
    /// Stops the tween and hands the component to CornucopiaUtil's number image pool.
    /// </summary>
    private void SwithOutEnd()
    {
        iTween.Stop(gameObject);
        CornucopiaUtil.returnToNumberImagePool(this);
    }

}
