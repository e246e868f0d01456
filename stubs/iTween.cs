// Stand-in for the iTween tweening plug-in: a tween is a component on its GameObject that waits
// its delay, then moves the position, scale or alpha to the target over its time in game time
// (linear), and removes itself at the end. A starting tween ends any running one of its kind.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInCirc, easeOutCirc, easeInExpo, easeOutExpo, easeInElastic, easeOutElastic }

	static bool paused;

	string kind, tweenName;
	Hashtable args;
	float elapsed, delay, time;
	bool running, isLocal;
	Vector3 from, to;
	List<(Graphic graphic, SpriteRenderer sprite, float alpha)> faded;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	static float get(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
	}

	/// <summary>
	/// Only name, delay, time, islocal, x, y and alpha are ever read; easetype and callbacks such
	/// as oncomplete are ignored, unlike iTween, which honors them.
	/// </summary>
	static void start(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.tweenName = args.ContainsKey("name") ? (string)args["name"] : null;
		tween.delay = get(args, "delay", 0);
		tween.time = get(args, "time", 1);
		tween.isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
	}

	public static void MoveTo(GameObject target, Hashtable args) { start(target, "move", args); }

	public static void ScaleTo(GameObject target, Hashtable args) { start(target, "scale", args); }

	public static void FadeTo(GameObject target, Hashtable args) { start(target, "fade", args); }

	public static void StopByName(string name)
	{
		foreach (GameObject go in Host.objects.ToArray())
			foreach (iTween tween in go.GetComponentsInChildren<iTween>(true))
				if (tween.tweenName == name && go == tween.gameObject) Destroy(tween);
	}

	public static void Pause() { paused = true; }

	public static void Resume() { paused = false; }

	void begin()
	{
		running = true;
		foreach (iTween other in gameObject.GetComponentsInChildren<iTween>(true))
			if (other != this && other.gameObject == gameObject && other.running && other.kind == kind) Destroy(other);
		Vector3 now = kind == "scale" ? transform.localScale : isLocal ? transform.localPosition : transform.position;
		from = now;
		// Only x and y come from the arguments and z keeps its value, unlike iTween, which also
		// reads z and a position argument.
		to = new Vector3(get(args, "x", now.x), get(args, "y", now.y), now.z);
		if (kind == "fade")
		{
			faded = gameObject.GetComponentsInChildren<Component>(true)
				.Where(c => c is Graphic || c is SpriteRenderer)
				.Select(c => (c as Graphic, c as SpriteRenderer, c is Graphic g ? g.color.a : ((SpriteRenderer)c).color.a)).ToList();
			to.x = get(args, "alpha", 0);
		}
	}

	void apply(float t)
	{
		if (kind == "fade")
		{
			foreach ((Graphic graphic, SpriteRenderer sprite, float alpha) in faded)
			{
				float a = alpha + (to.x - alpha) * t;
				if (graphic != null) graphic.color.a = a;
				else sprite.color.a = a;
			}
			return;
		}
		Vector3 v = from + (to - from) * t;
		if (kind == "scale") transform.localScale = v;
		else if (isLocal) transform.localPosition = v;
		else transform.position = v;
	}

	void Update()
	{
		if (paused) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!running) begin();
		float t = time <= 0 ? 1 : Mathf.Abs((elapsed - delay) / time);
		apply(t > 1 ? 1 : t);
		if (t >= 1) Destroy(this);
	}
}
