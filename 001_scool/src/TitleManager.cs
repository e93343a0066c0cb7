/*
 * Runs the title screen. It asks the LoadXml object to load on wake and again whenever the app
 * pauses. After a short delay it shows banner web views if adEnable is 1. If actadRate is 1, it
 * checks whether the package named by actadPackage is installed and, if not, shows a full ad
 * window and hides the banners.
 */
using UnityEngine;
using System.Collections;

public class TitleManager : MonoBehaviour
{
	public GameObject LoadXml;
	public bool alreadyDisplayed;

	private InstallCheckPlugin ic;
	
	private string url;

	public GameObject AdWebViewBottom;
	public GameObject AdWebViewHeadBaner;
	public GameObject AdWebViewMiddle;
	public GameObject AdView;
	public GameObject AdWindowBg;

	void Awake()
	{
		LoadXml.SendMessage("LoadingXml");
	}

	void Start()
	{
		StartCoroutine(boot());
	}

	public IEnumerator boot()
	{
		// 少し待ってからアドを出す。
		yield return new WaitForSeconds(0.3f);
		// Any stored value other than 1, including an unset key read as 0, skips the banners.
		if( PlayerPrefs.GetInt("adEnable") == 1)
		{
			AdWebViewBottom.SendMessage("DispStart");
			AdWebViewHeadBaner.SendMessage ("headebanerDisp");
			AdWebViewMiddle.SendMessage ("MiddleDisp");
		}

//需要アドの表示設定

		if (PlayerPrefs.GetInt ("actadRate") == 1) {
			// This must run before ableDisplay, because ableDisplay calls the plugin component
			// created here.
			InstallCheck();
			// Only a missing package swaps the banners for the ad window.
			if(!ableDisplay()){
				Debug.Log ("naiyo2");
				AdWindowBg.transform.position = new Vector3 (333, 388, -12);
				AdView.SendMessage ("AdViewDisp");
				AdWebViewHeadBaner.SendMessage ("VisibilityOff");
				AdWebViewMiddle.SendMessage ("VisibilityOff");
				AdWebViewBottom.SendMessage ("VisibilityOff");
			}
		}

	}

	void OnApplicationPause(bool pause)
	{
		// Unity5からpauseが追加された。pause検知の場合はここに記載。
		if( pause )
		{
			LoadXml.SendMessage("LoadingXml");
		}
	}

	private void InstallCheck()
	{
		url = "http://quiz-app.example/school/actad.php" + "?os=android" + "&version=" + PlayerPrefs.GetString ("version");
		ic = gameObject.AddComponent<InstallCheckPlugin>();
	}


	public bool ableDisplay()
	{
		Debug.Log("ActAd: =========================================" + PlayerPrefs.GetString ("actadPackage", "-"));

		if (ic.isInstalled (PlayerPrefs.GetString ("actadPackage"))) {
			Debug.Log("ActAd: already installed : package="+PlayerPrefs.GetString ("actadPackage") );
			
			return true;

		} else {
			Debug.Log ("naiyo");
			return false;
		}
	}
}
