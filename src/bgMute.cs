/*
 * Toggles mute on the first BG-tagged AudioSource and keeps the setting in CarHelper.bgStat. Awake
 * applies the saved state, muteSound flips it, and Update shows SpSwap[0] when on and SpSwap[1]
 * when muted.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class bgMute : MonoBehaviour {
	
	public Sprite[] SpSwap;
	

	public void Awake () {
		GameObject[] soundObj = null;
		
		// Needs at least one active BG-tagged object; bgMusic keeps only one alive across scenes.
		soundObj = GameObject.FindGameObjectsWithTag("BG");

		if(CarHelper.bgStat == true)soundObj[0].GetComponent<AudioSource>().mute = false;
		else soundObj[0].GetComponent<AudioSource>().mute = true;
	}
	public void  muteSound() {

		GameObject[] soundObj = null;
		soundObj = GameObject.FindGameObjectsWithTag("BG");

		if(CarHelper.bgStat == true){
			soundObj[0].GetComponent<AudioSource>().mute = true;
			CarHelper.bgStat = false;
		}
		
		else{
			soundObj[0].GetComponent<AudioSource>().mute = false;
			CarHelper.bgStat = true;
		}

	}
	public void Update()
	{
		if(CarHelper.bgStat == true)this.GetComponent<Image>().sprite = SpSwap[0];
		else this.GetComponent<Image>().sprite = SpSwap[1];
	
	}
}
