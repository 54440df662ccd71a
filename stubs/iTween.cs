// Stand-in for the iTween tween library: MoveTo and ScaleTo move or scale the object toward the x, y
// and z given, at `speed` units a second (linear for every easetype), frame by frame, then call the
// onComplete method by name on onCompleteTarget, or on the object itself. Keys ignore case.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	bool scale;

	public static Hashtable Hash(params object[] args){
		Hashtable table = new Hashtable();
		for(int i=0;i<args.Length;i+=2) table[args[i]] = args[i+1];
		return table;
	}

	public static void MoveTo(GameObject target,Hashtable args){
		Launch(target,args,false);
	}

	public static void ScaleTo(GameObject target,Hashtable args){
		Launch(target,args,true);
	}

	static void Launch(GameObject target,Hashtable args,bool scale){
		iTween tween = target.AddComponent<iTween>();
		tween.args = new Hashtable(args,StringComparer.OrdinalIgnoreCase);
		tween.scale = scale;
	}

	void Update(){
		Vector3 from = scale ? transform.localScale : transform.position;
		Vector3 way = new Vector3(Axis("x",from.x),Axis("y",from.y),Axis("z",from.z)) - from;
		float step = Convert.ToSingle(args["speed"])*Time.deltaTime;
		bool arrived = way.magnitude <= step;
		Vector3 now = arrived ? from + way : from + way*(step/way.magnitude);
		if(scale) transform.localScale = now;
		else transform.position = now;
		if(!arrived) return;
		Destroy(this);
		GameObject target = args["onCompleteTarget"] as GameObject;
		if(args["onComplete"] != null) (target == null ? gameObject : target).SendMessage((string)args["onComplete"]);
	}

	float Axis(string key,float current){
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : current;
	}
}
