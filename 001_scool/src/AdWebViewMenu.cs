/*
 * Opens the school hint page for the stage in men_name in a web view when HintView runs. It first
 * sends HintOpen to MoreBtn, then creates a WebViewObject and gives it a large BoxCollider before
 * loading the page.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class AdWebViewMenu : MonoBehaviour
{
	public string UrlMenu;
	private WebViewObject webViewObjectMenu;
	private Texture2D btnTex;
	private GUIStyle myStyle;
	private GameObject obj;
	public GameObject MoreBtn;
	public string men_name;
	BoxCollider boxCollider;
	
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void HintView ()
	{
		MoreBtn.SendMessage("HintOpen");
		
		UrlMenu = "http://hints.example/school/hint_android.php?aid=10042&stage="+men_name;
		
		
		// The view's GameObject gets a 1000 by 1500 by 1 BoxCollider placed at (310, 405, -10),
		// which gives it a hit area in world space.
		webViewObjectMenu = (new GameObject("webViewObjectMenu")).AddComponent<WebViewObject>();
		//webViewObjectMenuオブジェクトにBoxColliderを追加する(型キャストしないと動かないので注意)
		boxCollider=(BoxCollider)webViewObjectMenu.gameObject.AddComponent(typeof(BoxCollider));
		//当たり判定のサイズ
		boxCollider.size=new Vector3(1000,1500,1);
		//当たり判定の位置
		boxCollider.transform.position=new Vector3(310, 405, -10);
		
		webViewObjectMenu.Init ((msg) => {
			Debug.Log (string.Format ("CallFromJS[{0}]", msg));
		});

		// Loads with LoadURLWithData, while the hint scripts use LoadURL. The margins match
		// theirs: 8% of screen height at the top and 9% at the bottom.
		webViewObjectMenu.LoadURLWithData (UrlMenu);
		webViewObjectMenu.SetVisibility (true);
		
		webViewObjectMenu.SetMargins (0, (int)(Screen.height * 0.08), 0, (int)(Screen.height * 0.09));
		
	}
}
