using UnityEngine;
using WelbeVel.Prototype.Ads;

/// <summary>
/// Shows or hides the banner through AdmobHandler, by hand or when this object is enabled or
/// disabled, as the trigger and action set it.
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
		if(_triggerType == TriggerType.OnEnable && _actionType == ActionType.Show) ShowBanner();
		if(_triggerType == TriggerType.OnEnable && _actionType == ActionType.Hide) HideBanner();
	}

	private void OnDisable () {
		if(_triggerType == TriggerType.OnDisable && _actionType == ActionType.Show) ShowBanner();
		if(_triggerType == TriggerType.OnDisable && _actionType == ActionType.Hide) HideBanner();
	}

	public void ShowBanner () {
		AdmobHandler.Instance.ShowBanner();
	}

	public void HideBanner () {
		AdmobHandler.Instance.HideBanner();
	}
}
