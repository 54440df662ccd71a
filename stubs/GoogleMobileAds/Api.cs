// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), for the types that the ad scripts
// use. No network and no ad service: an ad unit id shaped like an AdMob one ("ca-app-pub-" digits "/"
// digits) loads, any other fails; a shown interstitial or rewarded video is watched to the end.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public readonly List<string> TestDevices;

		AdRequest(List<string> testDevices){
			TestDevices = testDevices;
		}

		public class Builder
		{
			readonly List<string> testDevices = new List<string>();

			public Builder AddTestDevice(string deviceId){
				testDevices.Add(deviceId);
				return this;
			}

			public AdRequest Build(){
				return new AdRequest(testDevices);
			}
		}
	}

	public class AdSize
	{
		readonly string sizeName;

		public static readonly AdSize Banner = new AdSize("Banner");
		public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

		AdSize(string sizeName){
			this.sizeName = sizeName;
		}

		public override string ToString(){
			return sizeName;
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	/// <summary>
	/// What the three kinds of ad share: loading by ad unit id, and the events around showing.
	/// </summary>
	public abstract class Ad
	{
		static readonly Regex AdMobId = new Regex(@"^ca-app-pub-\d+/\d+$");

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		protected string adUnitId;
		bool loaded;

		public bool IsLoaded(){
			return loaded;
		}

		protected void Load(AdRequest request,string id){
			adUnitId = id;
			loaded = AdMobId.IsMatch(id);
			if(loaded){
				Debug.Log(this + " loaded" + (request.TestDevices.Count > 0 ? " (test ad)" : ""));
				if(OnAdLoaded != null) OnAdLoaded(this,EventArgs.Empty);
				return;
			}
			Debug.Log(this + " failed to load");
			if(OnAdFailedToLoad != null) OnAdFailedToLoad(this,new AdFailedToLoadEventArgs{Message = "Invalid ad unit id: " + id});
		}

		/// <summary>
		/// False, and nothing opens, when no ad is loaded.
		/// </summary>
		protected bool Open(){
			Debug.Log(this + (loaded ? " shown" : " is not loaded"));
			if(!loaded) return false;
			loaded = false;
			if(OnAdOpening != null) OnAdOpening(this,EventArgs.Empty);
			return true;
		}

		protected void Close(){
			Debug.Log(this + " closed");
			if(OnAdClosed != null) OnAdClosed(this,EventArgs.Empty);
		}

		public override string ToString(){
			return GetType().Name + " " + adUnitId;
		}
	}

	public class BannerView : Ad
	{
		readonly AdPosition position;

		public BannerView(string adUnitId,AdSize adSize,AdPosition position){
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request){
			Load(request,adUnitId);
		}

		public void Show(){
			Debug.Log(this + " shown at " + position);
		}

		public void Hide(){
			Debug.Log(this + " hidden");
		}

		public void Destroy(){
			Debug.Log(this + " destroyed");
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId){
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request){
			Load(request,adUnitId);
		}

		public void Show(){
			if(Open()) Close();
		}

		public void Destroy(){
			Debug.Log(this + " destroyed");
		}
	}

	public class RewardBasedVideoAd : Ad
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;

		RewardBasedVideoAd(){
		}

		public void LoadAd(AdRequest request,string adUnitId){
			Load(request,adUnitId);
		}

		public void Show(){
			if(!Open()) return;
			if(OnAdStarted != null) OnAdStarted(this,EventArgs.Empty);
			if(OnAdRewarded != null) OnAdRewarded(this,new Reward{Type = "reward", Amount = 1});
			Close();
		}
	}
}
