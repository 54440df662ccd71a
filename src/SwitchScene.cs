/*
 * Loads the named scene 0.3 seconds after LoadLevel is called, waiting inside a coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SwitchScene : MonoBehaviour
{
	
	public void LoadLevel(string lname)
	{	
		StartCoroutine(WaitTime(0.3f,lname)); 
	}
	public IEnumerator WaitTime(float time,string lname)
	{ 
		// WaitForSeconds uses scaled time, so a timeScale of 0 holds the load back.
		yield return new WaitForSeconds(time); 
		Application.LoadLevel (lname); 
	} 
}
