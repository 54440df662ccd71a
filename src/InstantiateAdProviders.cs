/*
 * Initializes the AppLovin, Vungle and Chartboost SDKs once in Start, using IDs set in the
 * Inspector. Vungle gets separate Android and iOS IDs.
 */
using UnityEngine;
using WelbeVel.Prototype.Ads;
using UnityEngine.UI;

public class InstantiateAdProviders : MonoBehaviour {
	
	[SerializeField] private string _vungleAndroidID;
	[SerializeField] private string _vungleIOSID;
	[SerializeField] private string _chartBoostAppID;
	[SerializeField] private string _chartBoostAppSignature;

	private void Start(){
		AppLovin.InitializeSdk();
		Vungle.init(_vungleAndroidID, _vungleIOSID, string.Empty);
		ChartboostSDK.Chartboost.CreateWithAppId(_chartBoostAppID, _chartBoostAppSignature);
	}

}
