// Stand-in for iTween: moves, rotates, scales, shakes or runs a value over the engine's frame loop, then SendMessages "oncomplete" to its target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInQuad, easeInSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo, easeInCirc, easeOutCirc }
	public enum LoopType { none, loop, pingPong }

	string kind;        // move, scale, rotate, shake, value
	bool add, reverse, local, begun, back;
	Hashtable args;
	Vector3 a, b;       // start and end
	Vector3[] path;
	float delay, time, elapsed, length;
	EaseType ease;
	LoopType loop;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	public static iTween MoveTo(GameObject go, Hashtable args) { return launch(go, args, "move", false, false); }
	public static iTween MoveTo(GameObject go, Vector3 position, float time) { return MoveTo(go, Hash("position", position, "time", time)); }
	public static iTween MoveFrom(GameObject go, Hashtable args) { return launch(go, args, "move", false, true); }
	public static iTween MoveAdd(GameObject go, Hashtable args) { return launch(go, args, "move", true, false); }
	public static iTween ScaleTo(GameObject go, Hashtable args) { return launch(go, args, "scale", false, false); }
	public static iTween ScaleTo(GameObject go, Vector3 scale, float time) { return ScaleTo(go, Hash("scale", scale, "time", time)); }
	public static iTween ScaleFrom(GameObject go, Hashtable args) { return launch(go, args, "scale", false, true); }
	public static iTween ScaleFrom(GameObject go, Vector3 scale, float time) { return ScaleFrom(go, Hash("scale", scale, "time", time)); }
	public static iTween RotateTo(GameObject go, Hashtable args) { return launch(go, args, "rotate", false, false); }
	public static iTween RotateTo(GameObject go, Vector3 rotation, float time) { return RotateTo(go, Hash("rotation", rotation, "time", time)); }
	public static iTween RotateAdd(GameObject go, Hashtable args) { return launch(go, args, "rotate", true, false); }
	public static iTween ShakePosition(GameObject go, Hashtable args) { return launch(go, args, "shake", true, false); }
	public static iTween ValueTo(GameObject go, Hashtable args) { return launch(go, args, "value", false, false); }

	public static void Stop(GameObject go)
	{
		foreach (iTween t in go.GetComponents<iTween>())
			Destroy(t);
	}

	public void Dispose()
	{
		Destroy(this);
	}

	static iTween launch(GameObject go, Hashtable h, string kind, bool add, bool reverse)
	{
		iTween t = go.AddComponent<iTween>();
		t.kind = kind;
		t.add = add;
		t.reverse = reverse;
		t.args = new Hashtable();
		foreach (DictionaryEntry e in h)   // keys are read in any case ("easeType", "onComplete")
			t.args[e.Key.ToString().ToLower()] = e.Value;
		t.delay = num("delay", t.args, 0);
		t.local = t.args["islocal"] is bool l && l;
		t.ease = en("easetype", t.args, EaseType.easeOutExpo);
		t.loop = en("looptype", t.args, LoopType.none);
		return t;
	}

	static float num(string key, Hashtable h, float def) { return h[key] == null ? def : Convert.ToSingle(h[key]); }

	static float turn(float d) { d %= 360; return d > 180 ? d - 360 : d < -180 ? d + 360 : d; }

	static T en<T>(string key, Hashtable h, T def) where T : struct, Enum
	{
		object v = h[key];
		return v == null ? def : v is T t ? t : Enum.Parse<T>(v.ToString(), true);
	}

	// the value the tween drives now
	Vector3 current
	{
		get {
			switch (kind) {
			case "scale": return transform.localScale;
			case "rotate": return local ? transform.localEulerAngles : transform.eulerAngles;
			case "shake": return transform.localPosition;
			default: return local ? transform.localPosition : transform.position;
			}
		}
		set {
			switch (kind) {
			case "scale": transform.localScale = value; break;
			case "rotate": if (local) transform.localEulerAngles = value; else transform.eulerAngles = value; break;
			case "shake": transform.localPosition = value; break;
			case "value": break;
			default: if (local) transform.localPosition = value; else transform.position = value; break;
			}
		}
	}

	// start values are taken when the tween starts (after its delay)
	void begin()
	{
		begun = true;
		foreach (iTween t in GetComponents<iTween>())   // a newer tween of the same kind takes over
			if (t != this && t.kind == kind && t.begun)
				Destroy(t);
		// Only single float "from" and "to" values are read here, unlike iTween's ValueTo, which
		// also runs Vector2, Vector3, Color and Rect values.
		a = kind == "value" ? new Vector3(num("from", args, 0), 0, 0) : current;
		string key = kind == "move" ? "position" : kind == "rotate" ? "rotation" : kind == "scale" ? "scale" : "amount";
		b = kind == "value" ? new Vector3(num("to", args, 0), 0, 0)
			: args[key] is Vector3 v ? v
			: add ? Vector3.zero : a;
		if (!(args[key] is Vector3) && kind != "value") {
			b.x = num("x", args, b.x);
			b.y = num("y", args, b.y);
			b.z = num("z", args, b.z);
		}
		if (add && kind != "shake")
			b = a + b;
		else if (kind == "rotate")   // the short way round
			b = a + new Vector3(turn(b.x - a.x), turn(b.y - a.y), turn(b.z - a.z));
		path = args["path"] as Vector3[];
		if (reverse) {
			Vector3 s = a; a = b; b = s;
		}
		length = Vector3.Distance(a, b);
		if (path != null) {
			length = 0;
			for (int i = 1; i < path.Length; i++)
				length += Vector3.Distance(path[i - 1], path[i]);
		}
		time = args["time"] != null ? num("time", args, 1) : args["speed"] != null ? length / num("speed", args, 1) : 1;
		call("onstart", null);
	}

	void Update()
	{
		if (delay > 0) {
			delay -= Time.deltaTime;
			return;
		}
		if (!begun)
			begin();
		// No "ignoretimescale" argument is read in this stub, so every tween follows the scaled
		// Time.deltaTime, unlike iTween, where that argument makes a tween ignore timeScale.
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1 : Mathf.Clamp01(elapsed / time);
		float f = eased(back ? 1 - t : t);
		apply(f, t < 1);
		call("onupdate", kind == "value" ? (object)Mathf.Lerp(a.x, b.x, f) : null);
		if (t < 1)
			return;
		call("oncomplete", null);
		if (loop == LoopType.none)
			Destroy(this);
		elapsed = 0;
		if (loop == LoopType.pingPong)
			back = !back;
	}

	void apply(float f, bool running)
	{
		if (kind == "shake") {   // shake about the start, fading out, then back to it
			Vector3 r = running ? b * (1 - f) : Vector3.zero;
			current = a + new Vector3(UnityEngine.Random.Range(-r.x, r.x), UnityEngine.Random.Range(-r.y, r.y), UnityEngine.Random.Range(-r.z, r.z));
		} else if (path != null && path.Length > 1) {   // along the path's lines, same speed
			float d = 0;
			for (int i = 1; i < path.Length; i++) {
				float seg = Vector3.Distance(path[i - 1], path[i]);
				if (d + seg >= f * length || i == path.Length - 1) {
					current = Vector3.Lerp(path[i - 1], path[i], seg <= 0 ? 1 : (f * length - d) / seg);
					return;
				}
				d += seg;
			}
		} else {
			current = Vector3.Lerp(a, b, f);
		}
	}

	float eased(float t)
	{
		switch (ease) {
		case EaseType.linear: return t;
		case EaseType.easeInQuad: return t * t;
		case EaseType.easeInSine: return 1 - Mathf.Cos(t * Mathf.PI / 2);
		case EaseType.easeInOutSine: return (1 - Mathf.Cos(Mathf.PI * t)) / 2;
		case EaseType.easeInExpo: return t <= 0 ? 0 : Mathf.Pow(2, 10 * (t - 1));
		case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - Mathf.Pow(2, -10 * t);
		case EaseType.easeInOutExpo: return t <= 0 ? 0 : t >= 1 ? 1 : t < 0.5f ? Mathf.Pow(2, 20 * t - 10) / 2 : (2 - Mathf.Pow(2, 10 - 20 * t)) / 2;
		case EaseType.easeInCirc: return 1 - Mathf.Sqrt(1 - t * t);
		default: return Mathf.Sqrt(1 - (t - 1) * (t - 1));   // easeOutCirc
		}
	}

	// SendMessage "on…" to "on…target" (else this GameObject) with "on…params"
	void call(string key, object value)
	{
		string name = args[key] as string;
		if (name == null)
			return;
		GameObject target = args[key + "target"] as GameObject ?? gameObject;
		target.SendMessage(name, value ?? args[key + "params"], SendMessageOptions.DontRequireReceiver);
	}
}
