// Stand-in for the Unity engine's static services (namespace UnityEngine): Time, Input,
// Application, Debug (standard output), SerializeField and WaitForSeconds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	/// <summary>
	/// The host sets the pointer, and the keys that are down in the next frame.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), next = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key){
			return down.Contains(key);
		}

		public static void PressKey(KeyCode key){
			next.Add(key);
		}

		internal static void NextFrame(){
			down.Clear();
			down.UnionWith(next);
			next.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>
		/// The load is carried out at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name){
			Engine.pendingLevel = name;
		}

		public static void Quit(){
			Debug.Log("Application quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message){
			Console.WriteLine(message);
		}

		public static void LogError(object message){
			Console.WriteLine("Error: " + message);
		}

		public static void LogException(Exception exception){
			LogError(exception.GetType().Name + ": " + exception.Message);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}
}
