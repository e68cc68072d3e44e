// Stand-in for the iTween library: MoveTo moves the object over time, local when asked, then calls oncomplete on oncompletetarget.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInOutSine }

	Hashtable args;
	Vector3 from, to;
	float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	// A new move on the same object replaces the one under way.
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.args = args;
		tween.elapsed = 0;
		tween.from = tween.to = tween.Local ? target.transform.localPosition : target.transform.position;
		if (args.ContainsKey("x")) tween.to.x = (float)args["x"];
		if (args.ContainsKey("y")) tween.to.y = (float)args["y"];
		if (args.ContainsKey("z")) tween.to.z = (float)args["z"];
	}

	bool Local => args.ContainsKey("islocal") && (bool)args["islocal"];

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Math.Min(elapsed / (float)args["time"], 1);
		if (args["easetype"] is EaseType.easeInOutSine) t = (float)(1 - Math.Cos(Math.PI * t)) / 2;
		Vector3 p = from + (to - from) * t;
		if (Local) transform.localPosition = p;
		else transform.position = p;
		if (elapsed < (float)args["time"]) return;
		Destroy(this);
		if (args.ContainsKey("oncomplete")) ((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage((string)args["oncomplete"]);
	}
}
