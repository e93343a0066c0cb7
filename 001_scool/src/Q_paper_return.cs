using UnityEngine;

/// <summary>
/// Close button for the enlarged question paper.
/// </summary>
public class Q_paper_return : MonoBehaviour {

	public GameObject Q_paper;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void Q_paper_returnOnMouseDown()
	{
		Q_paper.SendMessage("FocusState_flg");
	}
}
