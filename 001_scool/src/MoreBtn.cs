/*
 * Toggles a more button between two states. HintOpen sets the sprite to close_btn and marks the
 * view open. When the view is open, MoreView finds and destroys webViewObjectMenu, restores the
 * more_btn_02 sprite and sends Disp to AdsImobile. When it is closed, MoreView calls the static
 * show method of an Android SDK controller class with the current activity.
 */
using UnityEngine;

public class MoreBtn : MonoBehaviour
{
    public tk2dSprite sprite;
    public GameObject AdsImobile;
	public GameObject webViewObjectMenu;

    private bool HintViewstat = false;

    // Use this for initialization
    void Start()
    {

    }

    void Awake()
    {
        sprite = GetComponent<tk2dSprite>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //開く
    void HintOpen()
    {
        Debug.Log("open");
        sprite.SetSprite("close_btn");
        HintViewstat = true;
    }

    //閉じる
    void MoreView()
    {
        if (HintViewstat == true)
        {
        	webViewObjectMenu = GameObject.Find ("webViewObjectMenu");
            sprite.SetSprite("more_btn_02");
            HintViewstat = false;
			Destroy (webViewObjectMenu);
            AdsImobile.SendMessage("Disp");
        } else if(HintViewstat == false) {
		// AndroidJavaClass reaches Java through JNI, so this branch works only in an Android
		// player.
		AndroidJavaClass gameFeatAppController = new AndroidJavaClass("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	    AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		gameFeatAppController.CallStatic("show",activity);
		}
    }







}
