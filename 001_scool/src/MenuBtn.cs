using UnityEngine;

public class MenuBtn : MonoBehaviour {
public GameObject HomeBtn;
public GameObject SelectBtn;
public GameObject StageManager;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void HomeBtnGo(){
		// StageManager survives scene loads, so it is destroyed before leaving.
		Destroy (StageManager);
		Application.LoadLevel("Title");

	}

	void SelectBtnGo(){
		Destroy (StageManager);
		Application.LoadLevel("StageSelect");
	
	}
}
