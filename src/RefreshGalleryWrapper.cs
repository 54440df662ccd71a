/*
 * Passes a file path and the current Unity activity to a static Java method through JNI, and the
 * using blocks dispose each Java handle.
 */
using UnityEngine;

public class RefreshGalleryWrapper : MonoBehaviour
{
	private void RefreshGallery(string path)
	{
		using(AndroidJavaClass mUni = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using(AndroidJavaObject mA=mUni.GetStatic<AndroidJavaObject> ("currentActivity"))
		using(AndroidJavaClass mylib = new AndroidJavaClass ("com.example.refresgallery.RefreshFromUnity"))
		{
			mylib.CallStatic("RefreshGallery",mA,path);
		}
	}

}
