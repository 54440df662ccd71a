/*
 * Plays the AdTest and CarSelect scenes through Play's Start and Run, which send command lines to
 * the console host and return what it logged, then checks that text along with AdmobHandler state
 * and the events of the mediated banner and rewarded-video wrappers. Init takes the interstitial
 * id first, the banner id second and the rewarded-video id third, as the logged ids show, and the
 * Ids and NoVideo lines from Play switch all three. The AdTest scene preloads ads at start, so
 * most checks read the log of later commands rather than Start's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so Play's constructor resets the CarHelper choices
/// every time, while AdmobHandler.Instance and the rewarded video carry over.
/// </summary>
public class AdTests : Play
{
	[Fact]
	public void AdmobHandlerRequestsLoadsAndShowsEachAdAndPassesEveryEventOnAsSender(){
		Start("AdTest");
		AdmobHandler handler = AdmobHandler.Instance;
		List<object> senders = new List<object>();
		handler.OnInterstitialAdClosed += (sender,e) => senders.Add(sender);
		handler.OnRewardBasedVideoAdRewarded += (sender,e) => senders.Add(sender);
		string log = Run("AdmobHandler.RequestInterstitial","AdmobHandler.LoadInterstitialAd","AdmobHandler.ShowInterstitial","AdmobHandler.DestroyInterstitial",
			"AdmobHandler.RequestRewardBasedVideoAd","AdmobHandler.LoadRewardBasedVideoAd","AdmobHandler.ShowRewardBasedVideo");
		Assert.Contains("Request Interstitial with : ca-app-pub-3940256099942544/1033173712",log);
		Assert.Contains("InterstitialAd ca-app-pub-3940256099942544/1033173712 loaded (test ad)",log);
		Assert.Contains("InterstitialAd ca-app-pub-3940256099942544/1033173712 destroyed",log);
		Assert.Contains("RewardBasedVideoAd ca-app-pub-3940256099942544/5224354917 shown",log);
		Assert.Equal(2,senders.Count);
		Assert.All(senders,sender => Assert.Same(handler,sender));
		// The banner is requested in code at Bottom, and the string checks that shown, hidden and
		// destroyed come on consecutive log lines in that order.
		handler.RequestBanner(AdSize.Banner,AdPosition.Bottom);
		log = Run("AdmobHandler.LoadBannerAd","AdmobHandler.ShowBanner","AdmobHandler.HideBanner","AdmobHandler.DestroyBanner");
		Assert.Contains("shown at Bottom\nBannerView ca-app-pub-3940256099942544/6300978111 hidden\nBannerView ca-app-pub-3940256099942544/6300978111 destroyed",log);
	}

	[Fact]
	public void AdmobHandlerInitRefusesAnEmptyIdKeepsUnusedOnesAndTheFirstHandlerStays(){
		Start("CarSelect");
		AdmobHandler first = AdmobHandler.Instance;
		// An empty banner id throws, and ParamName names the banner parameter.
		Assert.Equal("bannerAdUnitId",Assert.Throws<ArgumentNullException>(() => first.Init("not-an-id","")).ParamName);
		// With one id only the interstitial id changes; the rewarded video below still loads with
		// its default id.
		first.Init("not-an-id");
		// Reloading CarSelect after SwitchScene's delay keeps the first handler as Instance, and
		// only one object in Engine.Objects carries the component.
		Run("SwitchScene.LoadLevel CarSelect","wait 0.4");
		Assert.Same(first,AdmobHandler.Instance);
		Assert.Single(Engine.Objects,o => o.GetComponent<AdmobHandler>() != null);
		string log = Run("AdmobHandler.RequestInterstitial","AdmobHandler.LoadInterstitialAd","AdmobHandler.RequestRewardBasedVideoAd","AdmobHandler.LoadRewardBasedVideoAd");
		Assert.Contains("InterstitialAd not-an-id failed to load",log);
		Assert.Contains("RewardBasedVideoAd ca-app-pub-3940256099942544/5224354917 loaded",log);
	}

	[Fact]
	public void MediatedBannerPreloadsAtStartAndHidesTheBannerAsItLoads(){
		// Start's own log must show, in order, the banner loading, the wrapper passing
		// OnBannerAdLoaded on with the handler as sender, and the banner being hidden.
		Assert.Contains("BannerView ca-app-pub-3940256099942544/6300978111 loaded (test ad)\nMediatedBanner (AdmobMediatedBanner) OnBannerAdLoaded Sender:  Ads (AdmobHandler)"
			+ " - EventArgs : System.EventArgs\nBannerView ca-app-pub-3940256099942544/6300978111 hidden",Start("AdTest"));
		int loaded = 0;
		AdmobMediatedBanner banner = Get<AdmobMediatedBanner>();
		banner.OnBannerAdLoaded += () => loaded++;
		banner.gameObject.SetActive(false);
		banner.gameObject.SetActive(true);
		// The toggle off and on and the button load together raise OnBannerAdLoaded exactly once
		// for this subscriber.
		Run("click LoadBannerButton");
		Assert.Equal(1,loaded);
	}

	[Fact]
	public void MediatedBannerPassesOnTheFailureMessageAlone(){
		Start("AdTest");
		string message = null;
		Get<AdmobMediatedBanner>().OnBannerAdFailedToLoad += m => message = m;
		// A valid interstitial id with an invalid banner id makes the banner load fail, and the
		// wrapper hands on only the message text.
		Run("AdmobHandler.Init ca-app-pub-1/2 not-an-id","AdmobMediatedBanner.RequestBannerAd","AdmobMediatedBanner.LoadBannerAd");
		Assert.Equal("Invalid ad unit id: not-an-id",message);
	}

	[Fact]
	public void MediatedVideoPreloadsWhenEnabledAndPassesTheVideoEventsOn(){
		Start("AdTest");
		AdmobMediatedRewardedVideo video = Get<AdmobMediatedRewardedVideo>();
		List<string> events = new List<string>();
		video.OnRewardBasedVideoAdLoaded += () => events.Add("loaded");
		video.OnRewardBasedVideoAdOpening += () => events.Add("opening");
		video.OnRewardBasedVideoAdStarted += () => events.Add("started");
		video.OnRewardBasedVideoAdRewarded += (type,amount) => events.Add(type + amount);
		video.OnRewardBasedVideoAdClosed += () => events.Add("closed");
		// NoVideo makes this load fail, and Ids then restores loadable ids, so the video can load
		// when its object is re-enabled.
		Run(NoVideo,"AdmobHandler.LoadRewardBasedVideoAd",Ids);
		video.gameObject.SetActive(false);
		video.gameObject.SetActive(true);
		// Distinct keeps the first appearance of each event, so repeats do not break the order
		// check.
		Assert.Equal(new[]{"loaded"},events.Distinct());
		video.ShowRewardBasedVideo();
		// The reward arrives as a type and an amount, which this handler joins into one string.
		Assert.Equal(new[]{"loaded","opening","started","reward1","closed"},events.Distinct());
	}

	[Fact]
	public void MediatedVideoRefusesToShowBeforeItLoadsAndReloadsAClosedOne(){
		Start("AdTest");
		AdmobMediatedRewardedVideo video = Get<AdmobMediatedRewardedVideo>();
		List<string> failures = new List<string>();
		video.OnRewardBasedVideoAdFailedToLoad += failures.Add;
		Run(NoVideo,"AdmobHandler.LoadRewardBasedVideoAd");
		// Failures from the NoVideo load are dropped, so only the refusal to show is counted.
		failures.Clear();
		video.ShowRewardBasedVideo();
		Assert.Equal(new[]{"RewardVideo is not yet loaded!"},failures);
		Run(Ids,"click RequestRewaredBasedVideoButton","click LoadRewardBasedVideoButton");
		string log = Run("AdmobMediatedRewardedVideo.ShowRewardBasedVideo");
		// Looking only after OnAdClosed shows that closing the video starts a new load with the
		// third id.
		Assert.Contains("RewardBasedVideoAd ca-app-pub-1/3 loaded",log.Substring(log.IndexOf("OnAdClosed")));
		Assert.True(video.IsRewardBasedVideoLoaded());
	}

	[Fact]
	public void TestScreenButtonsRequestLoadAndShowEachAdWhileItIsLoaded(){
		Start("AdTest");
		// Before any interstitial loads, its show button is not interactable, and a click only
		// logs that.
		Assert.Contains("ShowInterstitialButton is not interactable",Run("click ShowInterstitialButton"));
		Run("click RequestBannerButton");
		Assert.Contains("OnAdLoaded - Sender : Ads (AdmobHandler)",Run("click LoadBannerButton"));
		Assert.Contains("shown at Top",Run("click ShowBannerButton"));
		// The show button toggles the banner: a second click hides it and a third shows it again
		// at Top.
		Assert.Contains("hidden",Run("click ShowBannerButton"));
		Assert.Contains("shown at Top",Run("click ShowBannerButton"));
		Button showInterstitial = Obj("ShowInterstitialButton").GetComponent<Button>();
		// Short waits let frames run, so the button's interactable state follows the interstitial:
		// off after request, on after load, off again once shown.
		Run("click RequestInterstitialButton","wait 0.02");
		Assert.False(showInterstitial.interactable);
		Run("click LoadInterstitialButton","wait 0.02");
		Assert.True(showInterstitial.interactable);
		Assert.Contains("OnAdOpening - Sender : Ads (AdmobHandler)",Run("click ShowInterstitialButton","wait 0.02"));
		Assert.False(showInterstitial.interactable);
		Run("click RequestRewaredBasedVideoButton","click LoadRewardBasedVideoButton","wait 0.02");
		string log = Run("click ShowRewardBasedVideoButton");
		Assert.Contains("OnAdRewarded - Sender : Ads (AdmobHandler)",log);
		Assert.Contains("OnAdClosed - Sender : Ads (AdmobHandler)",log);
	}

	[Fact]
	public void ShowAdShowsTheInterstitialOnceLoadedAndTheLoadingScreenLater(){
		Start("AdTest");
		// A loaded interstitial is shown at once; the loading screen is still hidden at 0.06 s and
		// active by 0.12 s.
		Assert.Contains("InterstitialAd ca-app-pub-3940256099942544/1033173712 shown",Run("ShowAd.Show"));
		Run("wait 0.06");
		Assert.False(Obj("LoadingScreen").activeInHierarchy);
		Run("wait 0.06");
		Assert.True(Obj("LoadingScreen").activeInHierarchy);
	}

	[Fact]
	public void AdsHandlerShowsNothingAfterAFailedLoad(){
		Start("AdTest");
		Assert.DoesNotContain("shown",Run("AdmobHandler.Init not-an-id","ShowAd.Show"));
		// A valid id with request and load by button still shows nothing, yet the interstitial
		// reports loaded.
		Assert.DoesNotContain("shown",Run("AdmobHandler.Init ca-app-pub-1/2","click RequestInterstitialButton","click LoadInterstitialButton"));
		Assert.True(AdmobHandler.Instance.IsInterstitialLoaded());
	}

	[Fact]
	public void BannerHandlerShowsAndHidesTheBannerByHandAndWhenItsObjectIsEnabled(){
		Start("AdTest");
		Assert.Contains("shown at Top",Run("BannerHandler.ShowBanner"));
		Assert.Contains("hidden",Run("BannerHandler.HideBanner"));
		// Enable.Execute also brings the banner up at Top, through BannerHandler on an object it
		// activates.
		Assert.Contains("shown at Top",Run("Enable.Execute"));
	}

	[Fact]
	public void EnableActivatesTheObjectsItLists(){
		Start("AdTest");
		// Menu starts inactive; Execute turns on both Menu and BannerArea.
		Assert.False(Obj("Menu").activeInHierarchy);
		Run("Enable.Execute");
		Assert.True(Obj("Menu").activeInHierarchy);
		Assert.True(Obj("BannerArea").activeInHierarchy);
	}

	[Fact]
	public void AdProvidersStartWithTheirIds(){
		// Each provider logs its start line with the ids it was given during Start.
		string log = Start("AdTest");
		Assert.Contains("AppLovin SDK started",log);
		Assert.Contains("Vungle SDK started: android vungle-android-id, ios vungle-ios-id",log);
		Assert.Contains("Chartboost SDK started: app chartboost-app-id, signature chartboost-signature",log);
	}
}
