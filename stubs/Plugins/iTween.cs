// Stand-in for iTween (Bob Berkebile): each tween is an iTween component on the target that moves, rotates, scales, shakes or tweens a value
// on the frame clock, and calls its onstart/onupdate/oncomplete methods by name through SendMessage.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only these thirteen curves exist here, while iTween also has quart, quint, circ, bounce,
	/// spring and other ease types.
	/// </summary>
	public enum EaseType
	{
		easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
		easeInSine, easeOutSine, easeOutExpo, easeInBack, easeOutBack, easeInElastic, linear
	}

	string type;		// "move", "rotate", "scale", "shake", "value"
	string method;		// "to", "by", "position"
	string tweenName;
	Hashtable args;
	float time, delay, elapsed;
	EaseType easeType;
	bool isLocal, ignoreTimeScale, started, paused;
	Vector3 from, to;
	Vector3[] path;
	float valueFrom, valueTo;

	static iTween Launch(GameObject target, Hashtable args, string type, string method)
	{
		Hashtable a = new Hashtable();
		foreach (DictionaryEntry e in args)
			a[e.Key.ToString().ToLowerInvariant()] = e.Value;
		if (type != "value")
		{
			foreach (iTween other in target.GetComponents<iTween>())
				if (other.type == type)
					other.Finish(false);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.Setup(a, type, method);
		return tween;
	}

	static Hashtable Args(string key, object value, float time)
	{
		Hashtable a = new Hashtable();
		a[key] = value;
		a["time"] = time;
		return a;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move", "to"); }
	public static void MoveTo(GameObject target, Vector3 position, float time) { Launch(target, Args("position", position, time), "move", "to"); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, "move", "by"); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate", "to"); }
	public static void RotateBy(GameObject target, Vector3 amount, float time) { Launch(target, Args("amount", amount, time), "rotate", "by"); }
	public static void ScaleTo(GameObject target, Vector3 scale, float time) { Launch(target, Args("scale", scale, time), "scale", "to"); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, "shake", "position"); }
	public static void ShakePosition(GameObject target, Vector3 amount, float time) { Launch(target, Args("amount", amount, time), "shake", "position"); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value", "to"); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.Finish(false);
	}

	public static void StopByName(GameObject target, string name)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			if (tween.tweenName == name)
				tween.Finish(false);
	}

	public static void Pause(GameObject target) { SetPaused(target, null, true); }
	public static void Pause(GameObject target, string type) { SetPaused(target, type, true); }
	public static void Resume(GameObject target) { SetPaused(target, null, false); }
	public static void Resume(GameObject target, string type) { SetPaused(target, type, false); }

	// A type names the tween kind ("shake", "move", ...) or kind and method ("shakeposition", "moveto").
	static void SetPaused(GameObject target, string type, bool pause)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			if (type == null || (tween.type + tween.method).StartsWith(type.ToLowerInvariant(), StringComparison.Ordinal))
				tween.paused = pause;
	}

	void Setup(Hashtable a, string type, string method)
	{
		args = a;
		this.type = type;
		this.method = method;
		tweenName = a["name"] as string;
		// Keys such as looptype are never read here, so every tween runs once, whereas iTween can
		// repeat a tween with loop or pingPong.
		time = a.ContainsKey("time") ? Convert.ToSingle(a["time"]) : 1f;
		delay = a.ContainsKey("delay") ? Convert.ToSingle(a["delay"]) : 0f;
		isLocal = a.ContainsKey("islocal") && Convert.ToBoolean(a["islocal"]);
		ignoreTimeScale = a.ContainsKey("ignoretimescale") && Convert.ToBoolean(a["ignoretimescale"]);
		object ease = a["easetype"];
		easeType = ease is EaseType e ? e : ease is string s ? (EaseType)Enum.Parse(typeof(EaseType), s, true) : (type == "value" || type == "shake" ? EaseType.linear : EaseType.easeOutExpo);
		if (type == "shake")
			easeType = EaseType.linear;
	}

	// Start values are taken when the tween begins, after its delay.
	void Begin()
	{
		started = true;
		Transform t = transform;
		switch (type)
		{
			case "move":
				from = isLocal ? t.localPosition : t.position;
				if (method == "by")
					to = from + (Vector3)args["amount"];
				else if (args["path"] is Vector3[] points)
				{
					path = new Vector3[points.Length + 1];
					path[0] = from;
					Array.Copy(points, 0, path, 1, points.Length);
					to = points.Length > 0 ? points[points.Length - 1] : from;
				}
				else
					to = args["position"] is Transform target ? (isLocal ? target.localPosition : target.position) : (Vector3)args["position"];
				if (args.ContainsKey("speed"))
				{
					float speed = Convert.ToSingle(args["speed"]);
					time = speed > 0f ? PathLength() / speed : 0f;
				}
				break;
			case "rotate":
				from = isLocal ? t.localEulerAngles : t.eulerAngles;
				to = method == "by" ? from + (Vector3)args["amount"] * 360f : (Vector3)args["rotation"];
				break;
			case "scale":
				from = t.localScale;
				to = (Vector3)args["scale"];
				break;
			case "shake":
				from = isLocal ? t.localPosition : t.position;
				to = (Vector3)args["amount"];
				break;
			case "value":
				valueFrom = Convert.ToSingle(args["from"]);
				valueTo = Convert.ToSingle(args["to"]);
				break;
		}
		// onstartparams is ignored and onstart is sent with no argument, while iTween passes
		// onstartparams to the method.
		Callback("onstart", null);
	}

	float PathLength()
	{
		if (path == null)
			return Vector3.Distance(from, to);
		float length = 0f;
		for (int i = 1; i < path.Length; i++)
			length += Vector3.Distance(path[i - 1], path[i]);
		return length;
	}

	/// <summary>
	/// A path is followed as straight segments between its points, whereas iTween moves along a
	/// smooth curve through them.
	/// </summary>
	Vector3 PointOnPath(float p)
	{
		float length = PathLength(), goal = p * length;
		for (int i = 1; i < path.Length; i++)
		{
			float seg = Vector3.Distance(path[i - 1], path[i]);
			if (goal <= seg || i == path.Length - 1)
				return seg > 0f ? Vector3.Lerp(path[i - 1], path[i], goal / seg) : path[i];
			goal -= seg;
		}
		return to;
	}

	void Update()
	{
		if (paused || args == null)
			return;
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (delay > 0f)
		{
			delay -= delta;
			if (delay > 0f)
				return;
			delta = -delay;
		}
		if (!started)
			Begin();
		elapsed += delta;
		float p = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
		Apply(p);
		if (p >= 1f)
			Finish(true);
	}

	void Apply(float p)
	{
		float e = Ease(easeType, p);
		Transform t = transform;
		switch (type)
		{
			case "move":
				Vector3 position = path != null ? PointOnPath(e) : from + (to - from) * e;
				if (path != null && args.ContainsKey("orienttopath") && Convert.ToBoolean(args["orienttopath"]) && position != (isLocal ? t.localPosition : t.position))
					t.rotation = Quaternion.LookRotation(position - (isLocal ? t.localPosition : t.position));
				if (isLocal) t.localPosition = position; else t.position = position;
				break;
			case "rotate":
				Vector3 angles = new Vector3(Mathf.LerpAngle(from.x, to.x, e), Mathf.LerpAngle(from.y, to.y, e), Mathf.LerpAngle(from.z, to.z, e));
				if (method == "by") angles = from + (to - from) * e;
				if (isLocal) t.localEulerAngles = angles; else t.eulerAngles = angles;
				break;
			case "scale":
				t.localScale = from + (to - from) * e;
				break;
			case "shake":
				Vector3 shake = p >= 1f ? Vector3.zero : new Vector3(UnityEngine.Random.Range(-to.x, to.x), UnityEngine.Random.Range(-to.y, to.y), UnityEngine.Random.Range(-to.z, to.z)) * (1f - p);
				if (isLocal) t.localPosition = from + shake; else t.position = from + shake;
				break;
			case "value":
				Callback("onupdate", valueFrom + (valueTo - valueFrom) * e);
				return;
		}
		// onupdateparams is ignored here and onupdate gets no argument outside ValueTo, while
		// iTween sends onupdateparams when it is given.
		Callback("onupdate", null);
	}

	void Finish(bool complete)
	{
		if (this == null || args == null)
			return;
		Hashtable a = args;
		args = null;
		Destroy(this);
		if (complete)
			Callback(a, "oncomplete", a["oncompleteparams"]);
	}

	void Callback(string key, object value)
	{
		Callback(args, key, value);
	}

	void Callback(Hashtable a, string key, object value)
	{
		string name = a[key] as string;
		if (string.IsNullOrEmpty(name))
			return;
		GameObject target = a[key + "target"] as GameObject ?? gameObject;
		if (target == null)
			return;
		if (value != null)
			target.SendMessage(name, value, SendMessageOptions.DontRequireReceiver);
		else
			target.SendMessage(name, SendMessageOptions.DontRequireReceiver);
	}

	static float Ease(EaseType type, float t)
	{
		const float s = 1.70158f;
		switch (type)
		{
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuad: return -t * (t - 2f);
			case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeOutCubic: t -= 1f; return t * t * t + 1f;
			case EaseType.easeInOutCubic: return t < 0.5f ? 4f * t * t * t : (t - 1f) * (2f * t - 2f) * (2f * t - 2f) + 1f;
			case EaseType.easeInSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
			case EaseType.easeOutSine: return Mathf.Sin(t * Mathf.PI / 2f);
			case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
			case EaseType.easeInBack: return t * t * ((s + 1f) * t - s);
			case EaseType.easeOutBack: t -= 1f; return t * t * ((s + 1f) * t + s) + 1f;
			case EaseType.easeInElastic:
				if (t <= 0f || t >= 1f) return t;
				return -Mathf.Pow(2f, 10f * (t - 1f)) * Mathf.Sin((t - 1.075f) * (2f * Mathf.PI) / 0.3f);
			default: return t;
		}
	}
}
