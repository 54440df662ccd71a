/*
 * Wraps the shared AdmobHandler banner behind the IBannerAd interface. Public methods pass
 * straight through to the handler, and handler callbacks are relayed as parameterless C# events,
 * with load failures reduced to their message text. Inspector flags control debug logging, an
 * immediate request-then-load in Start, and hiding the banner as soon as it loads.
 */
using UnityEngine;
using System;
using WelbeVel.Prototype.Ads;
using WelbeVel.Ads;

public class AdmobMediatedBanner : MonoBehaviour, IBannerAd{
	/// <summary>
	/// When set, each handler callback is logged with its sender and arguments before it is
	/// relayed.
	/// </summary>
	[SerializeField] private bool _isDebugging;
	[SerializeField] private bool _isPreloading;
	/// <summary>
	/// When set, every successful load hides the banner before OnBannerAdLoaded fires, so listeners
	/// see a loaded but hidden banner until ShowBannerAd is called.
	/// </summary>
	[SerializeField] private bool _automaticHide;


	public event Action OnBannerAdLoaded;
	public event Action<string> OnBannerAdFailedToLoad;
	public event Action OnBannerAdOpening;
	public event Action OnBannerAdClosed;
	public event Action OnBannerAdLeavingApplication;

	/// <summary>
	/// Subscribes in Start and unsubscribes in OnDestroy, so a disable and re-enable keeps this
	/// component receiving handler events.
	/// </summary>
	private void Start(){
		AdmobHandler.Instance.OnBannerAdClosed += Instance_OnBannerAdClosed;
		AdmobHandler.Instance.OnBannerAdFailedToLoad += Instance_OnBannerAdFailedToLoad;
		AdmobHandler.Instance.OnBannerAdLeavingApplication += Instance_OnBannerAdLeavingApplication;
		AdmobHandler.Instance.OnBannerAdLoaded += Instance_OnBannerAdLoaded;
		AdmobHandler.Instance.OnBannerAdOpening += Instance_OnBannerAdOpening;
		if(_isPreloading){
			RequestBannerAd();
			PreloadAd ();
		}
	}

	/// <summary>
	/// Removes the same five handlers that Start added, so the singleton stops calling into this
	/// component once it is destroyed.
	/// </summary>
	private void OnDestroy(){
		AdmobHandler.Instance.OnBannerAdClosed -= Instance_OnBannerAdClosed;
		AdmobHandler.Instance.OnBannerAdFailedToLoad -= Instance_OnBannerAdFailedToLoad;
		AdmobHandler.Instance.OnBannerAdLeavingApplication -= Instance_OnBannerAdLeavingApplication;
		AdmobHandler.Instance.OnBannerAdLoaded -= Instance_OnBannerAdLoaded;
		AdmobHandler.Instance.OnBannerAdOpening -= Instance_OnBannerAdOpening;
	}

	private void Instance_OnBannerAdOpening (object sender, EventArgs e){
		if(_isDebugging){
			Debug.Log(this + " OnBannerAdOpening Sender:  " + sender + " - EventArgs : " + e);
		}
		if(OnBannerAdOpening != null){
			OnBannerAdOpening();
		}
	}

	private void Instance_OnBannerAdLoaded (object sender, EventArgs e){
		if(_isDebugging){
			Debug.Log(this + " OnBannerAdLoaded Sender:  " + sender + " - EventArgs : " + e);
		}
		if(_automaticHide){
			HideBannerAd();
		}
		if(OnBannerAdLoaded != null){
			OnBannerAdLoaded();
		}
	}

	private void Instance_OnBannerAdLeavingApplication (object sender, EventArgs e){
		if(_isDebugging){
			Debug.Log(this + " OnBannerAdLeavingApplication Sender:  " + sender + " - EventArgs : " + e);
		}
		if(OnBannerAdLeavingApplication != null){
			OnBannerAdLeavingApplication();
		}
	}

	private void Instance_OnBannerAdFailedToLoad (object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs e){
		if(_isDebugging){
			Debug.Log(this + " OnBannerAdFailedToLoad Sender:  " + sender + " - EventArgs : " + e.Message);
		}
		// The null check avoids a NullReferenceException when nobody has subscribed, and listeners
		// receive only e.Message, not the full event arguments.
		if(OnBannerAdFailedToLoad != null){
			OnBannerAdFailedToLoad(e.Message);
		}
	}

	private void Instance_OnBannerAdClosed(object sender, EventArgs e){
		if(_isDebugging){
			Debug.Log(this + " OnBannerAdClosed Sender:  " + sender + " - EventArgs : " + e);
		}
		if(OnBannerAdClosed != null){
			OnBannerAdClosed();
		}
	}

	/// <summary>
	/// Unlike the rewarded video wrapper, this loads every time it is called and does not check for
	/// an already loaded banner.
	/// </summary>
	private void PreloadAd(){
		LoadBannerAd();
	}

	public void RequestBannerAd (params object[] args){
		// Always asks for the standard Banner size anchored to the top of the screen, whatever
		// arguments are passed.
		AdmobHandler.Instance.RequestBanner(GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Top);
	}

	public void LoadBannerAd(params object[] args){
		AdmobHandler.Instance.LoadBannerAd();
	}

	public void HideBannerAd (params object[] args){
		AdmobHandler.Instance.HideBanner();
	}
	
	public void ShowBannerAd(params object[] args){
		AdmobHandler.Instance.ShowBanner();
	}

	public void DestroyBannerAd(params object[] args){
		AdmobHandler.Instance.DestroyBanner();
	}
}
