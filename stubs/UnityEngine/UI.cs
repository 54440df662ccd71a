// Stand-in for the Unity engine's UI (namespaces UnityEngine.UI and UnityEngine.Events): Image,
// Button and its click event.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction>();

		public void AddListener(UnityAction call){
			calls.Add(call);
		}

		public void RemoveListener(UnityAction call){
			calls.Remove(call);
		}

		public void Invoke(){
			foreach(UnityAction call in calls.ToArray()) call();
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public Color color = new Color(1,1,1,1);

		/// <summary>
		/// Nothing is drawn here, so the colour is set at once.
		/// </summary>
		public void CrossFadeColor(Color targetColor,float duration,bool ignoreTimeScale,bool useAlpha){
			color = targetColor;
		}
	}

	public class Button : Component
	{
		public bool interactable = true;
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}
}
