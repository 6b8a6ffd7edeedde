/*
 * Shows one digit image: spriteName creates its UISprite on the first call, using whatever depth
 * was set beforehand, then switches the sprite and applies a stored size when both dimensions are
 * nonzero.
 */
using UnityEngine;

public class NumberIcon : MonoBehaviour
{
    UISprite sp;
    int w, h;
    void Start()
    {
    }

    public void spriteName(string value, UIAtlas atlas)
    {
        if (sp == null)
        {
            sp = UICreate.createUISprite(gameObject, value, 0, 0, null, atlas);
            sp.transform.localScale = Vector3.one;
            // Depth is read only here at creation, so a SetDepth after the first spriteName call
            // does not reach an existing sprite.
            sp.depth = _depth;
        }
        sp.spriteName = value;
        sp.MakePixelPerfect();
        if (w != 0 && h != 0)
            sp.SetDimensions(w, h);
    }

    public void SetSize(int w, int h)
    {
        this.w = w;
        this.h = h;
    }

    int _depth = 3;
    public void setLocation(int x, int y, int z)
    {
        transform.localPosition = new Vector3(x, y, z);
    }

    public string spName
    {
        get
        {
            if (sp)
                return sp.spriteName;
            else 
                return string.Empty;
        }
    }

    public void SetDepth(int d)
    {        
        _depth = d;
    }
}
