/*
 * Builds an NGUI loading bar at runtime once the shared atlas MyUISettings.atlasAutoUpdate exists.
 * The bar has a background, a fill, a tip marker inside a clipped panel, a decoration sprite and a
 * text label. Text, value and an effect transform given before the widgets exist are stored and
 * applied when createChildren runs, so callers may set them in any order. setValue maps a
 * percentage to a fill width of up to _max pixels and moves the fill and tip to match.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;

public class LoadProgressBar : MonoBehaviour
{

    float scale;
    public  UISlicedSprite bg;

    protected UISlicedSprite fg;
    protected UISprite tipBg;
    protected UILabel label;
    private UIPanel maskpl;
    private int _depth = 0;
    /// <summary>
    /// Fill position while progress is above zero, and an off-screen position that hides the
    /// zero-width fill.
    /// </summary>
    private Vector3 fgPos = new Vector3(92, 0, 0);
    private Vector3 fgHidePos = new Vector3(-1000, 0, 0);

    /// <summary>
    /// Full fill width in pixels at 100 percent; _value holds the current width.
    /// </summary>
    private int _max = 500;
    private int _value = 0;
    
    /// <summary>
    /// Holds the label text until the label widget exists.
    /// </summary>
    Dictionary<string, object> obj = new Dictionary<string, object>();

    void Start()
    {
        if (!obj.ContainsKey("label")) obj["label"] = ""; 
        if (MyUISettings.atlasAutoUpdate == null)
        {
            // Polls every 0.01 s until the atlas is assigned. createChildren returns early until
            // then and cancels the polling on its first full run.
            InvokeRepeating("createChildren", .01f, .01f);
        }
        else
        {
            createChildren();
        }
    }
    protected void createChildren()
    {
        if (MyUISettings.atlasAutoUpdate == null) return;
        CancelInvoke();
        // Scales from the 1136x640 layout to the screen, with a floor of 1, so the bar can grow
        // but never shrinks.
        scale = AssemblyCSharp.MainWinUtil.calWinScale(1136, 640, true, Screen.width, Screen.height);
		if(scale<1)scale=1;
        transform.localScale = Vector3.one * scale;
        

        GameObject go = gameObject;
        bg = NGUITools.AddWidget<UISlicedSprite>(go);
        bg.name = "Background";
        bg.pivot = UIWidget.Pivot.Left;
		bg.atlas = MyUISettings.atlasAutoUpdate;
        bg.spriteName = "bg_loadingjdt1";
        bg.transform.localPosition = Vector3.zero;
        bg.transform.localScale = Vector3.one;
        bg.SetDimensions(682, 33);
        GameObject mask = UICreate.createGameObject(go, 0, 0, 0);
        maskpl = mask.AddComponent<UIPanel>();
        maskpl.clipping = UIDrawCall.Clipping.SoftClip;
        // Clips the tip marker to a 508 by 50 region centred at x 340, with 2-pixel soft edges.
        maskpl.clipRange = new Vector4(340, 0, 508, 50);
        maskpl.clipSoftness = new Vector2(2, 2);
        maskpl.clipOffset = Vector2.zero;
        fg = NGUITools.AddWidget<UISlicedSprite>(go);
        fg.name = "Foreground";
        fg.pivot = UIWidget.Pivot.Left;
		fg.atlas = MyUISettings.atlasAutoUpdate;
        fg.spriteName = "bg_loadingjdt2";
        fg.transform.localScale = Vector3.one;
        fg.SetDimensions(_value, 13);
        
        // Picks up any value stored by setValue before creation.
        fg.transform.localPosition = _value != 0 ? fgPos : fgHidePos;
        tipBg = UICreate.createUISprite(mask, "bg_loadingjdt3", 0, 0, null, MyUISettings.atlasAutoUpdate);
        tipBg.name = "tipBg";
        
        tipBg.pivot = UIWidget.Pivot.Right;
        tipBg.spriteName = "bg_loadingjdt3";
        tipBg.transform.localPosition = new Vector3(_value + 100, 1, 0);
        tipBg.transform.localScale = Vector3.one;
        tipBg.SetDimensions(134, 45);
        tipBg.depth = 2;
        
        // Decoration sprite placed at x = 500/2 + 105 = 355.
        UISprite tou = UICreate.createUISprite(go, "loadingtou", _max / 2 + 105, -30, null, MyUISettings.atlasAutoUpdate);
       
        tou.SetDimensions(1500, 128);
        tou.depth = 1;
        label = NGUITools.AddWidget<UILabel>(go);
        label.fontSize = 20;
        label.bitmapFont = MyUISettings.font;
        label.pivot = UIWidget.Pivot.Center;
        label.text = obj["label"].ToString();
        label.transform.localScale = Vector3.one;
        label.transform.localPosition = new Vector3(348,-30, -1);
        label.width = 400;
        label.SetDimensions(682, 40);
        label.color = new Color32(255, 255, 255, 255);
        // Falls back to the asset font when no bitmap font is configured.
        if (label.bitmapFont == null)
        {
            label.fontSize = 20;
            label.bitmapFont = MyUISettings.assetFont;
        }

        setDepth(_depth);

        // Applies an effect transform that was passed to AddProgressEffect before the widgets
        // existed.
        if (tran != null) AddProgressEffect(tran);
    }

    static void SetQueue(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 4010);
    }

    /// <summary>
    /// Before createChildren runs, the text is buffered in obj and shown on creation.
    /// </summary>
    public void setText(string value)
    {
        if (label != null)
        {
            label.text = value;
        }
        else obj["label"] = value;
    }

    public void setLocation(float x, float y)
    {
        gameObject.transform.localPosition = new Vector3(x, y, 0);
    }

    /// <summary>
    /// Stacks the parts above the given base in this order: background, fill, tip, label, then the
    /// mask panel on top.
    /// </summary>
    public void setDepth(int d)
    {
        _depth = d;
        if (bg != null)
        {
            bg.depth = _depth;
        }
        if (fg != null)
        {
            fg.depth = _depth + 1;
        }
        if (tipBg != null)
        {
            tipBg.depth = _depth + 2;
        }
       
        if (label != null)
        {
            label.depth = _depth + 3;
        }
        if (maskpl != null)
        {
            maskpl.depth = _depth + 4;
        }
    }

    /// <summary>
    /// Converts a percentage to a width. For example, value 40 gives 500*40/100 = 200, so the fill
    /// is 200 wide at x 92 and the tip's right edge sits at x 300. Before creation only _value is
    /// stored.
    /// </summary>
    public void setValue(int value)
    {
        _value = int.Parse((_max * value / 100).ToString());
        if (fg)
        {
            fg.transform.localPosition = _value != 0 ? fgPos : fgHidePos;
            tipBg.transform.localPosition = new Vector3(_value + 100, 1, 0);
            fg.SetDimensions(_value, 13);
            
        }
         
    }

    Transform tran = null;

    /// <summary>
    /// If the tip exists, the transform is parented under it at a fixed offset and the pending
    /// reference is cleared. Otherwise it is kept in tran for createChildren to apply.
    /// </summary>
    public void AddProgressEffect(Transform t)
    {

        tran = t;
        if (tipBg != null)
        {
            tran.gameObject.SetActive(true);
            tran.parent = tipBg.transform;
            tran.localScale = Vector3.one;
            tran.localPosition = new Vector3(-35, 10, -10);
            tran.localScale = Vector3.one;

            this.tran = null;

        }

    }

}
