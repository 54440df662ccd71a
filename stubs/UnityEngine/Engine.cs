// Stand-in for the Unity engine's scene and frame model (namespace UnityEngine), written from the
// game's scripts: objects, components, messages by name, coroutines and scene loads. Engine is the
// host's side: it builds the named scenes through BuildScene and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Set by the host: builds the named scene's objects and sets their fields.
		/// </summary>
		public static Action<string> BuildScene;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string pendingLevel;
		internal static bool building;
		static readonly List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
		}

		/// <summary>
		/// The objects of the scene, oldest first, inactive ones too.
		/// </summary>
		public static GameObject[] Objects {
			get { return objects.ToArray(); }
		}

		/// <summary>
		/// Starts the game afresh at the named scene: every object, kept ones too, is destroyed first.
		/// </summary>
		public static void Start(string level){
			foreach(GameObject go in Objects)
				if(go.transform.parent == null) Object.Destroy(go);
			routines.Clear();
			pendingLevel = null;
			Load(level);
		}

		/// <summary>
		/// One frame: Start and Update on the active behaviours, the coroutines, then a pending load.
		/// </summary>
		public static void Frame(float deltaTime){
			Time.deltaTime = deltaTime;
			Input.NextFrame();
			Routine[] running = routines.ToArray();
			foreach(GameObject go in Objects)
				foreach(Component c in go.components.ToArray()){
					MonoBehaviour b = c as MonoBehaviour;
					if(b == null || !go.activeInHierarchy) continue;
					if(!b.started){
						b.started = true;
						Send(b,"Start");
					}
					if(b != null) Send(b,"Update");
				}
			foreach(Routine r in running){
				if(r.owner == null || !r.owner.gameObject.activeInHierarchy){
					routines.Remove(r);
					continue;
				}
				r.wait -= deltaTime;
				if(r.wait <= 0) Step(r);
			}
			if(pendingLevel != null){
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		static void Load(string level){
			foreach(GameObject go in Objects)
				if(!go.kept && go.transform.parent == null) Object.Destroy(go);
			Application.loadedLevelName = level;
			Debug.Log("Scene " + level + " loaded");
			int first = objects.Count;
			building = true;
			try{
				BuildScene(level);
			}finally{
				building = false;
			}
			foreach(GameObject go in objects.GetRange(first,objects.Count-first))
				if(go.transform.parent == null) Wake(go);
		}

		/// <summary>
		/// Takes a host-made object and its children out of the scene: it stays an asset to copy.
		/// </summary>
		public static void Prefab(GameObject go){
			objects.Remove(go);
			foreach(Transform child in go.transform.children) Prefab(child.gameObject);
		}

		internal static void StartRoutine(MonoBehaviour owner,IEnumerator body){
			Routine r = new Routine{owner = owner, body = body};
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r){
			bool more = false;
			try{
				more = r.body.MoveNext();
			}catch(Exception e){
				Debug.LogException(e);
			}
			if(!more){
				routines.Remove(r);
				return;
			}
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.wait = w == null ? 0 : w.seconds;
		}

		/// <summary>
		/// Awake (the first time) then OnEnable on each behaviour of an active object and its children.
		/// </summary>
		internal static void Wake(GameObject go){
			if(!go.activeInHierarchy) return;
			foreach(Component c in go.components.ToArray()){
				MonoBehaviour b = c as MonoBehaviour;
				if(b != null) WakeOne(b);
			}
			foreach(Transform child in go.transform.children.ToArray()) Wake(child.gameObject);
		}

		internal static void WakeOne(MonoBehaviour b){
			if(!b.awake){
				b.awake = true;
				Send(b,"Awake");
			}
			if(b == null) return;
			b.on = true;
			Send(b,"OnEnable");
		}

		/// <summary>
		/// OnDisable on each enabled behaviour of an active object and its children.
		/// </summary>
		internal static void Sleep(GameObject go){
			if(!go.activeInHierarchy) return;
			foreach(Component c in go.components.ToArray()){
				MonoBehaviour b = c as MonoBehaviour;
				if(b != null) SleepOne(b);
			}
			foreach(Transform child in go.transform.children.ToArray()) Sleep(child.gameObject);
		}

		internal static void SleepOne(MonoBehaviour b){
			if(!b.on) return;
			b.on = false;
			Send(b,"OnDisable");
		}

		/// <summary>
		/// Calls the named method, private ones too, as the engine sends a message; false if there is
		/// none. An exception is logged, and the caller goes on.
		/// </summary>
		internal static bool Send(MonoBehaviour b,string message,params object[] args){
			for(Type t = b.GetType(); t != null; t = t.BaseType)
				foreach(MethodInfo m in t.GetMethods(BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.DeclaredOnly)){
					if(m.Name != message || m.GetParameters().Length != args.Length) continue;
					try{
						m.Invoke(b,args);
					}catch(TargetInvocationException e){
						Debug.LogException(e.InnerException);
					}
					return true;
				}
			return false;
		}
	}
}
