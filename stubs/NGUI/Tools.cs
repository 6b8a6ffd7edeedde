// Stand-in for NGUI: helpers (NGUITools, NGUIMath, NGUIDebug, BetterList, Localization).
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
	// go's component of type T, or null: GetComponents never makes one (a placeholder object's GetComponent would).
	internal static T Get<T>(GameObject go) { T[] all = go.GetComponents<T>(); return all.Length > 0 ? all[0] : default(T); }

	// One more than the highest widget depth under go (0 when it has none).
	public static int CalculateNextDepth(GameObject go)
	{
		int depth = -1;
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true)) depth = Mathf.Max(depth, w.depth);
		return depth + 1;
	}

	public static int CalculateRaycastDepth(GameObject go)
	{
		UIWidget w = Get<UIWidget>(go);
		if (w != null) return w.depth;
		int depth = int.MaxValue;
		foreach (UIWidget c in go.GetComponentsInChildren<UIWidget>()) depth = Mathf.Min(depth, c.depth);
		return depth == int.MaxValue ? 0 : depth;
	}

	// A new child object of parent, on its layer, at the origin with scale one.
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static T AddChild<T>(GameObject parent) where T : Component
	{
		GameObject go = AddChild(parent);
		go.name = typeof(T).Name;
		return go.AddComponent<T>();
	}

	// A widget on a new child, above the widgets already there.
	public static T AddWidget<T>(GameObject go) where T : UIWidget
	{
		int depth = CalculateNextDepth(go);
		T widget = AddChild<T>(go);
		widget.width = 100;
		widget.height = 100;
		widget.depth = depth;
		return widget;
	}

	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
	{
		UISprite sprite = AddWidget<UISprite>(go);
		UISpriteData sp = atlas != null ? atlas.GetSprite(spriteName) : null;
		if (sp != null && (sp.borderLeft != 0 || sp.borderRight != 0 || sp.borderTop != 0 || sp.borderBottom != 0)) sprite.type = UIBasicSprite.Type.Sliced;
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}

	// A box collider around the widgets of go.
	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null) box = go.AddComponent<BoxCollider>();
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, go.transform);
		box.center = b.center;
		box.size = new Vector3(b.size.x, b.size.y, 0f);
		return box;
	}

	public static T FindInParents<T>(GameObject go) where T : Component { return go == null ? null : FindInParents<T>(go.transform); }

	public static T FindInParents<T>(Transform trans) where T : Component
	{
		for (Transform t = trans; t != null; t = t.parent)
		{
			T comp = Get<T>(t.gameObject);
			if (comp != null) return comp;
		}
		return null;
	}

	public static bool IsChild(Transform parent, Transform child)
	{
		for (Transform t = child; t != null; t = t.parent) if (t == parent) return true;
		return false;
	}

	public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
	public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }
	public static void MarkParentAsChanged(GameObject go) { }
	public static int RandomRange(int min, int max) { return min == max ? min : Random.Range(min, max + 1); }
}

public static class NGUIMath
{
	// The bounds of the widgets under content, in relativeTo's local space (a zero box at relativeTo's origin when none).
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
	{
		bool any = false;
		Vector3 min = Vector3.zero, max = Vector3.zero;
		foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>())
		{
			if (!w.enabled) continue;
			foreach (Vector3 c in w.worldCorners)
			{
				Vector3 p = relativeTo.InverseTransformPoint(c);
				if (!any) { min = max = p; any = true; continue; }
				min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
				max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
			}
		}
		return new Bounds((min + max) * 0.5f, max - min);
	}

	public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans); }

	// The same in world space.
	public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
	{
		Bounds b = CalculateRelativeWidgetBounds(trans, trans);
		Vector3 min = trans.TransformPoint(b.center - b.extents), max = trans.TransformPoint(b.center + b.extents);
		return new Bounds((min + max) * 0.5f, max - min);
	}
}

public static class NGUIDebug
{
	public static void Log(params object[] objs) { Debug.Log(string.Join(", ", objs)); }
}

// A list whose buffer can be used in place (size items of buffer are in use).
public class BetterList<T>
{
	public T[] buffer = new T[8];
	public int size;

	public T this[int i] { get { return buffer[i]; } }

	public void Add(T item)
	{
		if (size == buffer.Length) System.Array.Resize(ref buffer, size * 2);
		buffer[size++] = item;
	}

	public void Clear() { size = 0; }
	public void Sort(System.Comparison<T> comparer) { System.Array.Sort(buffer, 0, size, Comparer<T>.Create(comparer)); }
}

// Texts by key (a script's OnLocalize names it).
public class Localization : MonoBehaviour { }
