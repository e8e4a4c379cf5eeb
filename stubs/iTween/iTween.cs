// Stand-in for iTween: a small working replacement of MoveTo, PunchScale and ScaleFrom; each tween is one iTween component on the target, run on Time.deltaTime.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutCubic }

	enum Kind { Move, Punch, ScaleFrom }

	Kind kind;
	bool isLocal, done;
	float time, elapsed;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		StopAll(target, false);
		bool local = Arg(args, "isLocal") != null && Convert.ToBoolean(Arg(args, "isLocal"));
		Vector3 start = local ? target.transform.localPosition : target.transform.position;
		Begin(target, Kind.Move, args, start, Axes(args, start), local);
	}

	public static void PunchScale(GameObject target, Hashtable args)
	{
		Vector3 own = StopAll(target, true);
		// "to" holds the punch amount; the scale swings around its own scale "from".
		Begin(target, Kind.Punch, args, own, Axes(args, Vector3.zero), false);
	}

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Vector3 own = StopAll(target, true);
		Begin(target, Kind.ScaleFrom, args, Axes(args, own), own, false);
	}

	static void Begin(GameObject target, Kind kind, Hashtable args, Vector3 from, Vector3 to, bool isLocal)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.from = from;
		t.to = to;
		t.isLocal = isLocal;
		t.time = Arg(args, "time") != null ? Convert.ToSingle(Arg(args, "time")) : 1f;
		t.Apply(0f);
	}

	// Stops the running tweens of the same sort (moves, or scales) and gives back the scale the object rests at.
	static Vector3 StopAll(GameObject target, bool scales)
	{
		Vector3 rest = target.transform.localScale;
		foreach (iTween t in target.GetComponents<iTween>())
		{
			if (t.done || (t.kind != Kind.Move) != scales) continue;
			if (scales) rest = t.kind == Kind.Punch ? t.from : t.to;
			t.done = true;
			Destroy(t);
		}
		return rest;
	}

	static Vector3 Axes(Hashtable args, Vector3 v)
	{
		if (Arg(args, "x") != null) v.x = Convert.ToSingle(Arg(args, "x"));
		if (Arg(args, "y") != null) v.y = Convert.ToSingle(Arg(args, "y"));
		if (Arg(args, "z") != null) v.z = Convert.ToSingle(Arg(args, "z"));
		return v;
	}

	static object Arg(Hashtable args, string key)
	{
		if (args == null) return null;
		foreach (DictionaryEntry e in args)
			if (string.Equals(e.Key as string, key, StringComparison.OrdinalIgnoreCase)) return e.Value;
		return null;
	}

	// Every tween eases out cubic, the one ease that the game asks for.
	static float Ease(float p) { return 1f - (1f - p) * (1f - p) * (1f - p); }

	void Update()
	{
		if (done) return;
		elapsed += Time.deltaTime;
		float p = time > 0f ? Math.Min(elapsed / time, 1f) : 1f;
		Apply(p);
		if (p >= 1f)
		{
			done = true;
			Destroy(this);
		}
	}

	void Apply(float p)
	{
		Transform tr = transform;
		if (kind == Kind.Move)
		{
			Vector3 v = p >= 1f ? to : from + (to - from) * Ease(p);
			if (isLocal) tr.localPosition = v; else tr.position = v;
		}
		else if (kind == Kind.Punch)
			tr.localScale = p >= 1f ? from : from + to * (MathF.Sin(p * MathF.PI * 6f) * (1f - p));
		else
			tr.localScale = p >= 1f ? to : from + (to - from) * Ease(p);
	}
}
