/*
 * MoreBtnTitleOnMouseDown gets the current Android activity through UnityPlayer's static
 * currentActivity field and hands it to GameFeatAppController.show, the same call GameFeat.loadGF
 * makes. Start and Update are empty.
 */
using UnityEngine;

public class MoreBtnTitle : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}
    void MoreBtnTitleOnMouseDown()
    {
        AndroidJavaClass GameFeatAppController = new AndroidJavaClass ("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
        AndroidJavaClass UnityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
        GameFeatAppController.CallStatic ("show", currentActivity);
    }
    
}
