using UnityEngine;
using WelbeVel.Prototype.Ads;

/// <summary>
/// Only the settings are serialized here; every trigger method is empty, so the component has no
/// effect yet.
/// </summary>
public class BannerHandler : MonoBehaviour {

	public enum ActionType
	{
		None,
		Show,
		Hide
	}

	public enum TriggerType
	{
		Manual,
		OnEnable,
		OnDisable
	}

	[SerializeField] private TriggerType _triggerType;
	[SerializeField] private ActionType _actionType;

	private void OnEnable () {
	
	}

	private void OnDisable () {
	
	}

	public void ShowBanner () {
	
	}

	public void HideBanner () {
	
	}
}
