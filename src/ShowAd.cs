/*
 * Show starts an ad load through AdsHandler and then, after a 0.1-second wait, activates the
 * optional loading screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WelbeVel.Prototype.Ads;

public class ShowAd : MonoBehaviour {

	public GameObject LoadingScreen;

	public void Show(){
		StartCoroutine(Showing());
	}

	private IEnumerator Showing(){
		AdsHandler.Instance.LoadAd();
		yield return new WaitForSeconds(0.1f);
		if(LoadingScreen != null){
			LoadingScreen.SetActive(true);
		}
	}
}
