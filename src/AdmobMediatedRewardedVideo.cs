/*
 * Adapts the shared AdmobHandler rewarded video to the IRewardVideoAd interface by relaying each
 * handler callback as a C# event and passing control calls straight through. Handlers are attached
 * in OnEnable and detached in OnDisable, so only an enabled component relays events. After each
 * close it loads a new video if none is ready, which keeps one available for the next show.
 * Showing when nothing is loaded is reported through the failed-to-load event instead of calling
 * the handler.
 */
using UnityEngine;
using System;
using WelbeVel.Prototype.Ads;
using WelbeVel.Ads;

public class AdmobMediatedRewardedVideo : MonoBehaviour, IRewardVideoAd{
	[SerializeField] private bool _isDebugging;
	/// <summary>
	/// When set, every enable requests the video and then loads it, unless one is already loaded;
	/// re-enabling the object repeats this.
	/// </summary>
	[SerializeField] private bool _isPreloading;

	public event Action OnRewardBasedVideoAdLoaded;
	public event Action<string> OnRewardBasedVideoAdFailedToLoad;
	public event Action OnRewardBasedVideoAdOpening;
	public event Action OnRewardBasedVideoAdClosed;
	public event Action OnRewardBasedVideoAdLeavingApplication;
	public event Action OnRewardBasedVideoAdStarted;
	public event Action<string, float> OnRewardBasedVideoAdRewarded;

	/// <summary>
	/// Subscribes on each enable rather than once, and pairs with OnDisable so the handlers are
	/// attached only while the component is enabled.
	/// </summary>
	private void OnEnable(){
		AdmobHandler.Instance.OnRewardBasedVideoAdClosed += Instance_OnRewardBasedVideoAdClosed;
		AdmobHandler.Instance.OnRewardBasedVideoAdFailedToLoad += Instance_OnRewardBasedVideoAdFailedToLoad;
		AdmobHandler.Instance.OnRewardBasedVideoAdLeavingApplication += Instance_OnRewardBasedVideoAdLeavingApplication;
		AdmobHandler.Instance.OnRewardBasedVideoAdLoaded += Instance_OnRewardBasedVideoAdLoaded;
		AdmobHandler.Instance.OnRewardBasedVideoAdOpening += Instance_OnRewardBasedVideoAdOpening;
		AdmobHandler.Instance.OnRewardBasedVideoAdRewarded += Instance_OnRewardBasedVideoAdRewarded;
		AdmobHandler.Instance.OnRewardBasedVideoAdStarted += Instance_OnRewardBasedVideoAdStarted;
		if(_isPreloading){
			RequestRewardBasedVideoAd();
			PreloadAd();
		}
	}

	private void OnDisable(){
		AdmobHandler.Instance.OnRewardBasedVideoAdClosed -= Instance_OnRewardBasedVideoAdClosed;
		AdmobHandler.Instance.OnRewardBasedVideoAdFailedToLoad -= Instance_OnRewardBasedVideoAdFailedToLoad;
		AdmobHandler.Instance.OnRewardBasedVideoAdLeavingApplication -= Instance_OnRewardBasedVideoAdLeavingApplication;
		AdmobHandler.Instance.OnRewardBasedVideoAdLoaded -= Instance_OnRewardBasedVideoAdLoaded;
		AdmobHandler.Instance.OnRewardBasedVideoAdOpening -= Instance_OnRewardBasedVideoAdOpening;
		AdmobHandler.Instance.OnRewardBasedVideoAdRewarded -= Instance_OnRewardBasedVideoAdRewarded;
		AdmobHandler.Instance.OnRewardBasedVideoAdStarted -= Instance_OnRewardBasedVideoAdStarted;
	}

	private void Instance_OnRewardBasedVideoAdStarted (object sender, EventArgs e){
		if(_isDebugging){
			Debug.Log(this + " OnRewardBasedVideoAdStarted Sender:  " + sender + " - EventArgs : " + e);
		}
		if(OnRewardBasedVideoAdStarted != null){
			OnRewardBasedVideoAdStarted();
		}
	}

	private void Instance_OnRewardBasedVideoAdRewarded (object sender, GoogleMobileAds.Api.Reward e){
		if(_isDebugging){
			Debug.Log(this + " OnRewardBasedVideoAdRewarded Sender:  " + sender + " - EventArgs : " + e);
		}
		if(OnRewardBasedVideoAdRewarded != null){
			// Reward.Amount is cast to float to fit the Action<string, float> signature, and Type
			// is passed as the reward name.
			OnRewardBasedVideoAdRewarded(e.Type, (float)e.Amount);
		}
	}

	private void Instance_OnRewardBasedVideoAdOpening (object sender, EventArgs e){
		if(_isDebugging){
			Debug.Log(this + " OnRewardBasedVideoAdOpening Sender:  " + sender + " - EventArgs : " + e);
		}
		if(OnRewardBasedVideoAdOpening != null){
			OnRewardBasedVideoAdOpening();
		}
	}

	private void Instance_OnRewardBasedVideoAdLoaded (object sender, EventArgs e){
		if(_isDebugging){
			Debug.Log(this + " OnRewardBasedVideoAdLoaded Sender:  " + sender + " - EventArgs : " + e);
		}
		if(OnRewardBasedVideoAdLoaded != null){
			OnRewardBasedVideoAdLoaded();
		}
	}

	private void Instance_OnRewardBasedVideoAdLeavingApplication (object sender, EventArgs e){
		if(_isDebugging){
			Debug.Log(this + " OnRewardBasedVideoAdLeavingApplication Sender:  " + sender + " - EventArgs : " + e);
		}
		if(OnRewardBasedVideoAdLeavingApplication != null){
			OnRewardBasedVideoAdLeavingApplication();
		}
	}

	private void Instance_OnRewardBasedVideoAdFailedToLoad (object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs e){
		if(_isDebugging){
			Debug.Log(this + " OnRewardBasedVideoAdFailedToLoad Sender:  " + sender + " - EventArgs : " + e.Message);
		}
		if(OnRewardBasedVideoAdFailedToLoad != null){
			OnRewardBasedVideoAdFailedToLoad(e.Message);
		}
	}

	private void Instance_OnRewardBasedVideoAdClosed(object sender, EventArgs e){
		if(_isDebugging){
			Debug.Log(this + " OnRewardBasedVideoAdClosed Sender:  " + sender + " - EventArgs : " + e);
		}
		if(OnRewardBasedVideoAdClosed != null){
			OnRewardBasedVideoAdClosed();
		}

		// Reloads only after listeners have heard about the close; if the handler still reports a
		// loaded video, nothing is requested.
		PreloadAd();
	}

	/// <summary>
	/// Prevents a second load. For example, on an enable with preloading, a video still loaded from
	/// an earlier enable is kept and not reloaded.
	/// </summary>
	private void PreloadAd(){
		if(!IsRewardBasedVideoLoaded()){
			LoadRewardBasedVideoAd();
		}
	}

	public void RequestRewardBasedVideoAd (params object[] args){
		AdmobHandler.Instance.RequestRewardBasedVideoAd();
	}

	public void LoadRewardBasedVideoAd (params object[] args){
		AdmobHandler.Instance.LoadRewardBasedVideoAd();
	}

	public void ShowRewardBasedVideo (params object[] args){
		// The loaded state is read once, so if that state changes during the call, the show branch
		// and the failure branch cannot both run or both be skipped.
		var isVideoLoaded = IsRewardBasedVideoLoaded();
		if(isVideoLoaded){
			AdmobHandler.Instance.ShowRewardBasedVideo();
		}
		// If no video is loaded and nobody is listening, the call does nothing.
		if(!isVideoLoaded && OnRewardBasedVideoAdFailedToLoad != null){
			OnRewardBasedVideoAdFailedToLoad("RewardVideo is not yet loaded!");
		}
	}

	/// <summary>
	/// Asks the handler on every call, because this component keeps no loaded state of its own.
	/// </summary>
	public bool IsRewardBasedVideoLoaded(params object[] args){
		return AdmobHandler.Instance.IsRewardBasedVideoLoaded();
	}
}
