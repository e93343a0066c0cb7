/*
 * loadGF fetches the current Android activity from UnityPlayer and passes it to the static show
 * method of the Java GameFeatAppController class; Start is empty.
 */
using UnityEngine;

public class GameFeat : MonoBehaviour
{

    void Start ()
    {
	    
	}
	
	private void loadGF ()
    {
		AndroidJavaClass GameFeatAppController = new AndroidJavaClass ("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
		AndroidJavaClass UnityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
		GameFeatAppController.CallStatic ("show", currentActivity);
	}
}
