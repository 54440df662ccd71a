// Stand-ins for the AppLovin, Vungle and Chartboost ad SDKs: no ad network is reached here, so each
// only logs that its SDK started, with the ids it was given.
using UnityEngine;

public static class AppLovin
{
	public static void InitializeSdk(){
		Debug.Log("AppLovin SDK started");
	}
}

public static class Vungle
{
	public static void init(string androidAppId,string iosAppId,string windowsAppId){
		Debug.Log("Vungle SDK started: android " + androidAppId + ", ios " + iosAppId + ", windows " + windowsAppId);
	}
}

namespace ChartboostSDK
{
	public static class Chartboost
	{
		public static void CreateWithAppId(string appId,string appSignature){
			Debug.Log("Chartboost SDK started: app " + appId + ", signature " + appSignature);
		}
	}
}
