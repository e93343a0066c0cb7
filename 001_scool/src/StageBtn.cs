/*
 * Stageselect loads the StageSelect scene; Start does nothing.
 */
using UnityEngine;

public class StageBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    void Stageselect()
    {
        Application.LoadLevel("StageSelect");
    }

}
