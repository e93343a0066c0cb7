using UnityEngine;

/// <summary>
/// Forwards clicks on the half paper to ItemMaster.
/// </summary>
public class PaperHalf : MonoBehaviour {
	
	// Use this for initialization
	public GameObject ItemMaster;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		// The receiving method name must match this string exactly.
		ItemMaster.SendMessage("PaperHalfOnMouseDown");
	}
}
