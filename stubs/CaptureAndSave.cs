// Stand-in for the CaptureAndSave screenshot plug-in: there is no renderer here, so it saves a blank
// placeholder picture and sends RefreshGallery with the saved file's path to its own object.
using System;
using System.IO;
using UnityEngine;

public class CaptureAndSave : MonoBehaviour
{
	public void CaptureAndSaveToAlbum(){
		string path = Path.Combine(Path.GetTempPath(),"Screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".ppm");
		File.WriteAllText(path,"P3\n1 1\n255\n255 255 255\n");
		Debug.Log("Picture saved to " + path);
		SendMessage("RefreshGallery",path);
	}
}
