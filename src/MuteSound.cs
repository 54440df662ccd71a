/*
 * Toggles mute on every active Music-tagged AudioSource and keeps the setting in
 * CarHelper.musicStat so it carries across scenes. Awake applies the saved state, muteSound flips
 * it, and Update shows SpSwap[0] when music is on and SpSwap[1] when muted.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MuteSound : MonoBehaviour {
	
	public Sprite[] SpSwap;
	
	// Use this for initialization

	public void Awake () {
		GameObject[] mus = null;
		mus = GameObject.FindGameObjectsWithTag("Music");
		if(CarHelper.musicStat){
			for(int i=0;i<mus.Length;i++)
				mus[i].GetComponent<AudioSource>().mute = false;
		}else{
			for(int i=0;i<mus.Length;i++)
				mus[i].GetComponent<AudioSource>().mute = true;
		}
	}
	public void  muteSound() {
		GameObject[] mus = null;
		mus = GameObject.FindGameObjectsWithTag("Music");
		if(CarHelper.musicStat){
			for(int i=0;i<mus.Length;i++){
				mus[i].GetComponent<AudioSource>().mute = true;
				CarHelper.musicStat = false;
			}		
		}
		
		else{
			for(int i=0;i<mus.Length;i++){
				mus[i].GetComponent<AudioSource>().mute = false;
				CarHelper.musicStat = true;
			}	
		}

	}
	/// <summary>
	/// Runs every frame, so the icon follows musicStat even when another instance changes it.
	/// </summary>
	public void Update()
	{

		if(CarHelper.musicStat == true)this.GetComponent<Image>().sprite = SpSwap[0];
		else this.GetComponent<Image>().sprite = SpSwap[1];

	}
}
