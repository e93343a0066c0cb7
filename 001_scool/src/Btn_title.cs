/*
 * MouseDown loads the scene named Title; Start and Update do nothing.
 */
using UnityEngine;

public class Btn_title : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        
	}

    void MouseDown()
    {
        Application.LoadLevel("Title");
    }
}
