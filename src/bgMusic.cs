/*
 * Keeps its object alive across scene loads, and every frame destroys each BG-tagged object after
 * the first one found.
 */
using UnityEngine;

[System.Serializable]
public class bgMusic : MonoBehaviour {

	public void Awake () {
		DontDestroyOnLoad (this.gameObject);
	}
	public void Update(){
		GameObject[] Obj = null;
		Obj = GameObject.FindGameObjectsWithTag ("BG");
		if (Obj.Length == 1)
			return;
		for (int i=1; i< Obj.Length; i++)
			Destroy (Obj [i]);
	}
}
