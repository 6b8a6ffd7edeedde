// Stand-in for NGUI: input events (UICamera, UIEventListener, EventDelegate, buttons).
using System.Collections.Generic;
using UnityEngine;

// The UI camera sends touches to objects as messages (OnClick, OnPress, OnDrag ...). With no screen, the host
// or a test sends them itself: UICamera.Click(go) is what a tap on go does.
public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 totalDelta;
	}

	public static Camera mainCamera { get { return Camera.main; } }
	public static Camera currentCamera { get { return Camera.main; } }
	public static MouseOrTouch currentTouch;
	public static RaycastHit lastHit;

	static readonly List<UICamera> list = new List<UICamera>();
	public Camera cachedCamera { get { return GetComponent<Camera>(); } }

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	public static UICamera FindCameraForLayer(int layer) { return list.Find(c => c.gameObject.layer == layer); }

	// Sends a message to go the way the camera does (active objects only).
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}

	// A tap on go: press, release, click.
	public static void Click(GameObject go)
	{
		currentTouch = new MouseOrTouch();
		Notify(go, "OnPress", true);
		Notify(go, "OnPress", false);
		Notify(go, "OnClick", null);
		currentTouch = null;
	}
}

// One listener per object; the camera's messages call its delegates.
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

	public object parameter;
	public VoidDelegate onClick;
	public BoolDelegate onHover, onPress;
	public VectorDelegate onDrag;
	public KeyCodeDelegate onKey;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

// A call to make later: a method (Callback) of some target.
public class EventDelegate
{
	public delegate void Callback();
	Callback mCallback;

	public EventDelegate(Callback call) { mCallback = call; }

	public bool Execute()
	{
		if (mCallback == null) return false;
		mCallback();
		return true;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate del in list.ToArray()) if (del != null) del.Execute();
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		foreach (EventDelegate d in list) if (d.mCallback == callback) return d;
		EventDelegate del = new EventDelegate(callback);
		list.Add(del);
		return del;
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev) { if (!list.Contains(ev)) list.Add(ev); }

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		if (callback != null) list.Add(new EventDelegate(callback));
	}
}

// Tints its target (a widget's object) when pressed.
public class UIButtonColor : MonoBehaviour
{
	public GameObject tweenTarget;
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f), pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f);
	public Color disabledColor = Color.gray;
	public float duration = 0.2f;
	Color mDefault;
	bool mStarted;

	public Color defaultColor { set { Start(); mDefault = value; } }

	void Start()
	{
		if (mStarted) return;
		mStarted = true;
		if (tweenTarget == null) tweenTarget = gameObject;
		UIWidget w = NGUITools.Get<UIWidget>(tweenTarget);
		mDefault = w != null ? w.color : Color.white;
	}

	protected virtual void OnPress(bool isPressed) { if (enabled) { Start(); TweenColor.Begin(tweenTarget, duration, isPressed ? pressed : mDefault); } }
}

// A button: on a click, runs its onClick delegates.
public class UIButton : UIButtonColor
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public string normalSprite, hoverSprite;

	void OnClick() { if (enabled) EventDelegate.Execute(onClick); }
}

// Scales its target up when pressed.
public class UIButtonScale : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f), pressed = new Vector3(1.05f, 1.05f, 1.05f);
	public float duration = 0.2f;
	Vector3 mScale;
	bool mStarted;

	void Start()
	{
		if (mStarted) return;
		mStarted = true;
		if (tweenTarget == null) tweenTarget = transform;
		mScale = tweenTarget.localScale;
	}

	void OnPress(bool isPressed) { if (enabled) { Start(); TweenScale.Begin(tweenTarget.gameObject, duration, isPressed ? Vector3.Scale(mScale, pressed) : mScale); } }
}

// Keyboard navigation between buttons: the drop-down list only checks that it is there and enabled.
public class UIButtonKeys : MonoBehaviour { }

// Shows its normal sprite (nothing hovers here).
public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite, hoverSprite;

	void SetSprite(string name)
	{
		if (target == null) target = GetComponentInChildren<UISprite>();
		if (target != null && !string.IsNullOrEmpty(name)) target.spriteName = name;
	}

	void OnEnable() { SetSprite(normalSprite); }
}
