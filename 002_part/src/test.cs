using System;
using UnityEngine;

[Serializable]
public class test : MonoBehaviour
{
	WebCamTexture webCamTexture;

	public void  Start()
	{
		var webCamDevices = WebCamTexture.devices;
		
		if (webCamDevices.Length > 0)
		{
			// Requests 320x240 at 12 fps; the device may choose a different actual resolution and
			// rate.
			webCamTexture = new WebCamTexture(320, 240, 12);
			webCamTexture.Play();
		}
		else
		{
			Debug.LogError("Webカメラが検出できませんでした。");
		}
	}
	
	// The camera is released with this object, or with its scene.
	void OnDestroy()
	{
		if (webCamTexture != null) webCamTexture.Stop();
	}

	public void  Main()
	{
	}


}
