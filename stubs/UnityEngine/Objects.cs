// Stand-in for the Unity engine's objects (namespace UnityEngine): Object, GameObject, Component,
// Transform, RectTransform and MonoBehaviour, with the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's Object, GameObject, Component, Transform, RectTransform and MonoBehaviour,
	/// with each game object holding its components in a list whose first entry is its transform.
	/// </summary>
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// As in the engine, a destroyed object equals null.
		/// </summary>
		public static bool operator ==(Object a,Object b){
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a,b);
		}

		public static bool operator !=(Object a,Object b){
			return !(a == b);
		}

		public override bool Equals(object other){
			return base.Equals(other);
		}

		public override int GetHashCode(){
			return base.GetHashCode();
		}

		public override string ToString(){
			return name + " (" + GetType().FullName + ")";
		}

		/// <summary>
		/// A game object goes with its children; OnDisable comes first, then OnDestroy.
		/// </summary>
		public static void Destroy(Object obj){
			// Destruction happens at once here, while Unity waits until the end of the frame; a
			// component destroyed alone gets OnDisable but no OnDestroy here, unlike Unity.
			if(obj == null) return;
			GameObject go = obj as GameObject;
			if(go != null){
				Engine.Sleep(go);
				if(go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				go.Remove();
				return;
			}
			Component c = (Component)obj;
			if(c is MonoBehaviour) Engine.SleepOne((MonoBehaviour)c);
			c.gameObject.components.Remove(c);
			c.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target){
			GameObject go = target as GameObject;
			(go == null ? ((Component)target).gameObject : go).kept = true;
		}

		/// <summary>
		/// A copy in the scene of the object (or of the component's object) with its children,
		/// components and tag.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object{
			Component c = original as Component;
			GameObject source = c == null ? (GameObject)(Object)original : c.gameObject;
			GameObject copy = source.Copy();
			copy.name = source.name + "(Clone)";
			if(!Engine.building) Engine.Wake(copy);
			return c == null ? (T)(Object)copy : (T)(Object)copy.components[source.components.IndexOf(c)];
		}

		public static Object FindObjectOfType(Type type){
			foreach(GameObject go in Engine.Objects)
				if(go.activeInHierarchy && go.GetComponent(type) != null) return go.GetComponent(type);
			return null;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		/// <summary>
		/// A new object is in the scene, with a RectTransform as its transform.
		/// </summary>
		public GameObject(string name){
			this.name = name;
			// Unity gives a new object a plain Transform; this stub gives it a RectTransform.
			transform = AddComponent<RectTransform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value){
			if(value == active) return;
			if(value){
				active = true;
				if(!Engine.building) Engine.Wake(this);
			}else{
				Engine.Sleep(this);
				active = false;
			}
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag){
			List<GameObject> found = new List<GameObject>();
			foreach(GameObject go in Engine.Objects)
				if(go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}

		public T GetComponent<T>() where T : Component{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type){
			foreach(Component c in components)
				if(type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type){
			foreach(Component c in components)
				if(c.GetType().Name == type) return c;
			return null;
		}

		public T AddComponent<T>() where T : Component{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// During play a new behaviour on an active object is woken at once.
		/// </summary>
		public Component AddComponent(Type type){
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if(b != null && !Engine.building && activeInHierarchy) Engine.WakeOne(b);
			return c;
		}

		/// <summary>
		/// With no receiver the engine logs an error and goes on.
		/// </summary>
		public void SendMessage(string methodName,object value = null){
			if(!Receive(methodName,value == null ? new object[0] : new object[]{value}))
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName){
			if(!Broadcast(methodName)) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		bool Receive(string methodName,object[] args){
			bool received = false;
			if(activeInHierarchy)
				foreach(Component c in components.ToArray())
					if(c is MonoBehaviour && Engine.Send((MonoBehaviour)c,methodName,args)) received = true;
			return received;
		}

		bool Broadcast(string methodName){
			bool received = Receive(methodName,new object[0]);
			foreach(Transform child in transform.children.ToArray())
				if(child.gameObject.Broadcast(methodName)) received = true;
			return received;
		}

		internal GameObject Copy(){
			GameObject copy = (GameObject)MemberwiseClone();
			copy.kept = false;
			copy.components = new List<Component>();
			foreach(Component c in components){
				Component cc = (Component)c.MemberwiseCopy();
				cc.gameObject = copy;
				copy.components.Add(cc);
				MonoBehaviour b = cc as MonoBehaviour;
				if(b != null) b.awake = b.started = b.on = false;
			}
			copy.transform = (Transform)copy.components[0];
			copy.transform.parentTransform = null;
			copy.transform.children = new List<Transform>();
			Engine.objects.Add(copy);
			foreach(Transform child in transform.children){
				Transform childCopy = child.gameObject.Copy().transform;
				childCopy.parentTransform = copy.transform;
				copy.transform.children.Add(childCopy);
			}
			return copy;
		}

		internal void Remove(){
			destroyed = true;
			foreach(Component c in components){
				MonoBehaviour b = c as MonoBehaviour;
				if(b != null && b.awake) Engine.Send(b,"OnDestroy");
				c.destroyed = true;
			}
			Engine.objects.Remove(this);
			foreach(Transform child in transform.children) child.gameObject.Remove();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type){
			return gameObject.GetComponent(type);
		}

		public Component GetComponent(string type){
			return gameObject.GetComponent(type);
		}

		public void SendMessage(string methodName,object value = null){
			gameObject.SendMessage(methodName,value);
		}

		public void BroadcastMessage(string methodName){
			gameObject.BroadcastMessage(methodName);
		}

		internal object MemberwiseCopy(){
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// The position is the parent's position plus localPosition; scale and rotation do not carry.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1,1,1);
		public Vector3 eulerAngles;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentTransform; }
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// Keeps the world position.
		/// </summary>
		public void SetParent(Transform newParent){
			Vector3 world = position;
			if(parent != null) parent.children.Remove(this);
			parentTransform = newParent;
			if(newParent != null) newParent.children.Add(this);
			position = world;
		}

		public void Rotate(float xAngle,float yAngle,float zAngle){
			// Each angle is added to eulerAngles with a signed remainder, so turning by -30 about
			// z leaves -30 here, where Unity reports 330.
			eulerAngles = new Vector3((eulerAngles.x+xAngle)%360,(eulerAngles.y+yAngle)%360,(eulerAngles.z+zAngle)%360);
		}
	}

	/// <summary>
	/// rect is as large as sizeDelta.
	/// </summary>
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta = new Vector2(100,100);

		public Rect rect {
			get { return new Rect{width = sizeDelta.x, height = sizeDelta.y}; }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started, on;

		/// <summary>
		/// Returns nothing in this stub, unlike Unity, which returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine){
			Engine.StartRoutine(this,routine);
		}

		public static void print(object message){
			Debug.Log(message);
		}
	}
}
