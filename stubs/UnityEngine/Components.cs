// Stand-in for the Unity engine's built-in components (namespace UnityEngine): CanvasGroup, Camera,
// and AudioSource, Animator and ParticleSystem, which keep their state and log what they are told,
// as no sound or picture is made here; AndroidJavaClass logs its calls, as there is no Android here.
using System;

namespace UnityEngine
{
	public class CanvasGroup : Component
	{
		float alphaValue = 1;
		public bool interactable = true;
		public bool blocksRaycasts = true;

		/// <summary>
		/// Clamped to 0..1.
		/// </summary>
		public float alpha {
			get { return alphaValue; }
			set { alphaValue = Math.Max(0f,Math.Min(1f,value)); }
		}
	}

	/// <summary>
	/// One screen pixel is one world unit.
	/// </summary>
	public class Camera : Component
	{
		public Vector3 ScreenToWorldPoint(Vector3 position){
			return position;
		}
	}

	public class AudioSource : Component
	{
		public bool mute;
		public bool isPlaying;

		public void Play(){
			isPlaying = true;
			Debug.Log(name + ": plays" + (mute ? " (muted)" : ""));
		}

		public void Stop(){
			isPlaying = false;
			Debug.Log(name + ": stops");
		}
	}

	public class Animator : Component
	{
		public string state;

		public void Play(string stateName){
			state = stateName;
			Debug.Log(name + ": plays " + stateName);
		}
	}

	public class ParticleSystem : Component
	{
		bool emission;

		public bool enableEmission {
			get { return emission; }
			set {
				if(value != emission) Debug.Log(name + ": emission " + (value ? "on" : "off"));
				emission = value;
			}
		}

		public void Emit(int count){
			Debug.Log(name + ": emits " + count);
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		protected string className;

		public AndroidJavaObject(string className){
			this.className = className;
		}

		public void Dispose(){
		}

		public override string ToString(){
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className){
		}

		public T GetStatic<T>(string fieldName){
			Debug.Log("Android: " + className + ".GetStatic " + fieldName);
			return (T)(object)new AndroidJavaObject(className + "." + fieldName);
		}

		public void CallStatic(string methodName,params object[] args){
			Debug.Log("Android: " + className + ".CallStatic " + methodName + "(" + string.Join(", ",args) + ")");
		}
	}
}
