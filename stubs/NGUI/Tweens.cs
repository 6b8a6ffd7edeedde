// Stand-in for NGUI: tweens (UITweener and its position, scale, alpha, rotation, width and colour tweens).
using System.Collections.Generic;
using UnityEngine;

// Moves a value from 'from' to 'to' over duration seconds as the frames pass, then calls onFinished.
public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut }
	public enum Style { Once, Loop, PingPong }

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public AnimationCurve animationCurve;
	public float delay, duration = 1f;
	public int tweenGroup;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float mFactor, mDelayLeft, mDir = 1f;

	void Update()
	{
		if (mDelayLeft > 0f) { mDelayLeft -= Time.deltaTime; return; }
		// This stub always uses Time.deltaTime, so a time scale of zero freezes every tween;
		// NGUI's tweens ignore the time scale by default.
		mFactor += (duration > 0f ? Time.deltaTime / duration : 1f) * mDir;
		bool done = false;
		if (style == Style.Loop) { if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor); }
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f) { mFactor = 2f - mFactor; mDir = -mDir; }
			else if (mFactor < 0f) { mFactor = -mFactor; mDir = -mDir; }
		}
		else if (mFactor >= 1f || mFactor <= 0f) { mFactor = Mathf.Clamp01(mFactor); done = true; }
		Sample(mFactor, done);
		if (done)
		{
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
	}

	public void Sample(float factor, bool isFinished)
	{
		float v = Mathf.Clamp01(factor);
		if (method == Method.EaseIn) v = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - v));
		else if (method == Method.EaseOut) v = Mathf.Sin(0.5f * Mathf.PI * v);
		else if (method == Method.EaseInOut) v = v - Mathf.Sin(v * 2f * Mathf.PI) / (2f * Mathf.PI);
		if (animationCurve != null) v = animationCurve.Evaluate(v);
		OnUpdate(v, isFinished);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }
	public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }
	public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }

	public void Play(bool forward)
	{
		mDir = forward ? 1f : -1f;
		if (forward ? mFactor >= 1f : mFactor <= 0f) mFactor = forward ? 0f : 1f;
		mDelayLeft = delay;
		enabled = true;
	}

	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }
	public void ResetToBeginning() { mFactor = mDir > 0f ? 0f : 1f; Sample(mFactor, false); }

	// Adds (or reuses) the tween on go and starts it from the start.
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		// This stub keeps the tween's method and animationCurve as they were; NGUI's Begin resets
		// the curve to its default linear one.
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.style = Style.Once;
		comp.duration = duration;
		comp.mFactor = 0f;
		comp.mDir = 1f;
		comp.mDelayLeft = comp.delay;
		comp.onFinished.Clear();
		comp.enabled = true;
		return comp;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }
	protected override void OnUpdate(float f, bool isFinished) { value = from * (1f - f) + to * f; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.from = comp.value;
		comp.to = pos;
		if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
		return comp;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }
	protected override void OnUpdate(float f, bool isFinished) { value = from * (1f - f) + to * f; }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale>(go, duration);
		comp.from = comp.value;
		comp.to = scale;
		if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
		return comp;
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;
	public Quaternion value { set { transform.localRotation = value; } }
	protected override void OnUpdate(float f, bool isFinished) { value = Quaternion.Euler(from * (1f - f) + to * f); }
}

// Fades the widget (or panel) on its object.
public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;
	public float value
	{
		get { UIRect r = NGUITools.Get<UIRect>(gameObject); return r != null ? r.alpha : 1f; }
		set { UIRect r = NGUITools.Get<UIRect>(gameObject); if (r != null) r.alpha = value; }
	}
	protected override void OnUpdate(float f, bool isFinished) { value = Mathf.Lerp(from, to, f); }

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
		return comp;
	}
}

public class TweenWidth : UITweener
{
	public int from = 100, to = 100;
	public int value { set { NGUITools.Get<UIWidget>(gameObject).width = value; } }
	protected override void OnUpdate(float f, bool isFinished) { value = Mathf.RoundToInt(from * (1f - f) + to * f); }

	public static TweenWidth Begin(UIWidget widget, float duration, int width)
	{
		TweenWidth comp = Begin<TweenWidth>(widget.gameObject, duration);
		comp.from = widget.width;
		comp.to = width;
		if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
		return comp;
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white, to = Color.white;
	public Color value
	{
		get { UIWidget w = NGUITools.Get<UIWidget>(gameObject); return w != null ? w.color : Color.white; }
		set { UIWidget w = NGUITools.Get<UIWidget>(gameObject); if (w != null) w.color = value; }
	}
	protected override void OnUpdate(float f, bool isFinished) { value = Color.Lerp(from, to, f); }

	public static TweenColor Begin(GameObject go, float duration, Color color)
	{
		TweenColor comp = Begin<TweenColor>(go, duration);
		comp.from = comp.value;
		comp.to = color;
		if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
		return comp;
	}
}
