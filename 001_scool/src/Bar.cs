/*
 * Places the top bar and toolbar at fixed positions when the scene starts and asks the ad icon and
 * game header banner objects, through SendMessage, to show themselves. The header banner is
 * requested only when the stored flag adEnableGameHeader is 1 (it defaults to 1 when unset) and
 * ableDisplay reports that the package saved under actadPackage is not installed.
 */
using UnityEngine;

public class Bar : MonoBehaviour {
	public GameObject Toolbar;
	public GameObject Topbar;
	public GameObject AdWebViewIcon;
	public GameObject AdWebViewHeaderGame;
	public bool alreadyDisplayed=false;
	private InstallCheckPlugin ic;
	private string url;
	
	void Start () {

		url = "http://game-server.example/school/adview.php?os=" + "android" + "&version=" + PlayerPrefs.GetString("version");

		// ableDisplay asks this plugin about the package, so the plugin must be added before the
		// header check below.
		ic = gameObject.AddComponent<InstallCheckPlugin>();
		Topbar.transform.position = new Vector3 (338,960,-10);
		Toolbar.transform.position = new Vector3 (320,116,-10);
		AdWebViewIcon.SendMessage ("AdcpcDisp");
		
		if (PlayerPrefs.GetInt ("adEnableGameHeader", 1) == 1) {
		
		
		if(!ableDisplay()){
			
			
		Debug.Log ("naiyo2");
		
		AdWebViewHeaderGame.SendMessage ("GameheadebanerDisp");
		
		Debug.Log ("--------------GameheadebanerDisp-----------");
	}
		} else {
		Debug.Log ("--------------return-----------");
	}
		
		
		
		
		Debug.Log ("--------------GameheadebanerDispend-----------");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Returns true when the package stored under actadPackage is installed and false otherwise. ic
	/// is assigned in Start, so a call before Start finds it null.
	/// </summary>
	public bool ableDisplay(){
		Debug.Log("ActAd: ========================================="+PlayerPrefs.GetString ("actadPackage","-"));
			if(ic.isInstalled(PlayerPrefs.GetString ("actadPackage"))){
				Debug.Log("ActAd: already installed : package="+PlayerPrefs.GetString ("actadPackage"));
				
				return true; // appがインストール済みであれば表示しない
				
			}
		
		Debug.Log ("naiyo");
		return false;
	}
	
	
	
		
	
}
