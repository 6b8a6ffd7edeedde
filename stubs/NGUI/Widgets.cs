// Stand-in for NGUI: the widgets (UIRect, UIWidget, sprites, label, texture) with the state the panels set on them.
using System.Collections.Generic;
using UnityEngine;

public class UIRect : UIWidgetContainer
{
	// One side's anchor: the point relative (0..1) across the target's rect, plus absolute pixels.
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;
		public AnchorPoint() { }
		public AnchorPoint(float relative) { this.relative = relative; }
		public void Set(float relative, float absolute) { this.relative = relative; this.absolute = Mathf.FloorToInt(absolute + 0.5f); }
	}

	public AnchorPoint leftAnchor = new AnchorPoint(0f), rightAnchor = new AnchorPoint(1f), bottomAnchor = new AnchorPoint(0f), topAnchor = new AnchorPoint(1f);
	public virtual float alpha { get; set; } = 1f;
	public float finalAlpha { get { UIRect p = parent; return p != null ? p.finalAlpha * alpha : alpha; } }
	public Transform cachedTransform { get { return transform; } }
	public UIRect parent { get { return transform.parent != null ? NGUITools.FindInParents<UIRect>(transform.parent) : null; } }

	// Corners in world space: bottom left, top left, top right, bottom right.
	public virtual Vector3[] worldCorners { get { Vector3 p = transform.position; return new Vector3[] { p, p, p, p }; } }

	// Anchors all four sides to go's rect: left/bottom to its left/bottom edge, right/top to its right/top edge.
	public void SetAnchor(GameObject go) { SetAnchor(go, 0, 0, 0, 0); }

	public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
	{
		Transform t = go != null ? go.transform : null;
		leftAnchor = new AnchorPoint(0f) { target = t, absolute = left };
		bottomAnchor = new AnchorPoint(0f) { target = t, absolute = bottom };
		rightAnchor = new AnchorPoint(1f) { target = t, absolute = right };
		topAnchor = new AnchorPoint(1f) { target = t, absolute = top };
	}

	protected virtual void OnAnchor() { }
	protected virtual void OnStart() { }
	protected virtual void OnUpdate() { }
	protected virtual void OnInit() { }
	protected virtual void Awake() { OnInit(); }
	protected virtual void Start() { OnStart(); }
	protected virtual void Update() { OnAnchor(); OnUpdate(); }
}

public class UIWidget : UIRect
{
	public delegate bool HitCheck(Vector3 worldPos);

	protected int mWidth = 100, mHeight = 100;
	public int depth;
	public Pivot pivot = Pivot.Center;
	public Color color = Color.white;
	public bool autoResizeBoxCollider;
	public HitCheck hitCheck;
	public UIDrawCall drawCall;
	public virtual int width { get { return mWidth; } set { mWidth = value; } }
	public virtual int height { get { return mHeight; } set { mHeight = value; } }
	public override float alpha { get { return color.a; } set { color.a = value; } }
	public Pivot rawPivot { set { pivot = value; } }
	public Vector2 localSize { get { return new Vector2(width, height); } }
	public bool isVisible { get { return gameObject.activeInHierarchy && finalAlpha > 0.001f; } }
	public virtual Material material { get; }
	public virtual Texture mainTexture { get { Material m = material; return m != null ? m.mainTexture : null; } set { } }

	// The offset of the pivot inside the rectangle: (0,1) top left .. (1,0) bottom right.
	public Vector2 pivotOffset
	{
		get
		{
			int p = (int)pivot;
			return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
		}
	}

	// The rect in the widget's own space: x0, y0, x1, y1.
	public Vector4 drawingDimensions
	{
		get { Vector2 po = pivotOffset; float x0 = -po.x * width, y0 = -po.y * height; return new Vector4(x0, y0, x0 + width, y0 + height); }
	}

	public override Vector3[] worldCorners
	{
		get
		{
			Vector4 d = drawingDimensions;
			Transform t = transform;
			return new Vector3[] { t.TransformPoint(new Vector3(d.x, d.y)), t.TransformPoint(new Vector3(d.x, d.w)),
				t.TransformPoint(new Vector3(d.z, d.w)), t.TransformPoint(new Vector3(d.z, d.y)) };
		}
	}

	// Anchored sides follow their target's rect (in the parent's space): the widget is moved and resized to fit.
	protected override void OnAnchor()
	{
		if (leftAnchor.target == null && rightAnchor.target == null && bottomAnchor.target == null && topAnchor.target == null) return;
		Vector4 d = drawingDimensions;
		Vector3 p = transform.localPosition;
		float l = Side(leftAnchor, true, p.x + d.x), r = Side(rightAnchor, true, p.x + d.z);
		float b = Side(bottomAnchor, false, p.y + d.y), t = Side(topAnchor, false, p.y + d.w);
		Vector2 po = pivotOffset;
		SetDimensions(Mathf.Max(2, Mathf.RoundToInt(r - l)), Mathf.Max(2, Mathf.RoundToInt(t - b)));
		transform.localPosition = new Vector3(l + po.x * (r - l), b + po.y * (t - b), p.z);
	}

	float Side(AnchorPoint a, bool horizontal, float current)
	{
		if (a.target == null) return current;
		UIRect rect = NGUITools.Get<UIRect>(a.target.gameObject);
		Vector3[] c = rect != null ? rect.worldCorners : new Vector3[] { a.target.position, a.target.position, a.target.position, a.target.position };
		Transform space = transform.parent;
		Vector3 min = space != null ? space.InverseTransformPoint(c[0]) : c[0], max = space != null ? space.InverseTransformPoint(c[2]) : c[2];
		return horizontal ? min.x + (max.x - min.x) * a.relative + a.absolute : min.y + (max.y - min.y) * a.relative + a.absolute;
	}

	public virtual void SetDimensions(int w, int h) { width = w; height = h; }
	public void SetDimensions(float w, float h) { SetDimensions(Mathf.RoundToInt(w), Mathf.RoundToInt(h)); }
	public void SetDimensions(float w, float h, float z) { SetDimensions(Mathf.RoundToInt(w), Mathf.RoundToInt(h)); }
	public virtual void MakePixelPerfect() { }
}

public class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled }
	public enum FillDirection { Horizontal, Vertical, Radial360 }

	public Type type = Type.Simple;
	public FillDirection fillDirection = FillDirection.Radial360;
	public float fillAmount = 1f;
	public bool invert;
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;
	public override Material material { get { return atlas != null ? atlas.spriteMaterial : null; } }

	// The sprite's borders: left, bottom, right, top.
	public Vector4 border { get { UISpriteData sd = GetAtlasSprite(); return sd == null ? Vector4.zero : new Vector4(sd.borderLeft, sd.borderBottom, sd.borderRight, sd.borderTop); } }

	protected UISpriteData mSprite;

	public UISpriteData GetAtlasSprite() { return mSprite = atlas != null ? atlas.GetSprite(spriteName) : null; }

	// Pixel perfect: the size of the sprite in its atlas.
	public override void MakePixelPerfect()
	{
		UISpriteData sd = GetAtlasSprite();
		if (sd != null && sd.width > 0 && sd.height > 0) SetDimensions(sd.width, sd.height);
	}
}

public class UISlicedSprite : UISprite
{
	public UISlicedSprite() { type = Type.Sliced; }
}

public class UIFilledSprite : UISprite
{
	public UIFilledSprite() { type = Type.Filled; }
}

public class UITexture : UIBasicSprite
{
	Texture mTexture;
	public Shader shader;
	public override Texture mainTexture { get { return mTexture ?? base.mainTexture; } set { mTexture = value; } }
	public Rect uvRect = new Rect(0f, 0f, 1f, 1f);

	public override void MakePixelPerfect()
	{
		if (mainTexture != null) SetDimensions(mainTexture.width, mainTexture.height);
	}
}

public class UISpriteData
{
	public string name = "Sprite";
	public int width, height;
	public int borderLeft, borderRight, borderTop, borderBottom;
}

// An atlas: named sprites on one texture (the project ships no art: a loaded atlas is a blank one: a blank texture, no sprites).
public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();
	public Material spriteMaterial = new Material(Shader.Find("Unlit/Transparent Colored")) { mainTexture = new Texture2D() };
	public Texture texture { get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; } }

	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		foreach (UISpriteData sd in spriteList) if (sd.name == name) return sd;
		return null;
	}
}

// A bitmap font (the game loads one from an asset bundle and hands it to the labels).
public class UIFont : MonoBehaviour
{
	public Font dynamicFont = new Font();   // the game's fonts are dynamic ones: a blank one
	public int size = 20;
}
