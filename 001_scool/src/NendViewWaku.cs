/*
 * Shows the ad icon at start. When the object's collider is clicked, it asks the StageManager
 * found by name in Awake to load the next stage.
 */
using UnityEngine;

public class NendViewWaku : MonoBehaviour
{

	private GameObject StageManager;
	public GameObject AdWebViewIcon;
    void Awake()
    {
		StageManager = GameObject.Find("StageManager");
    }

    void Start()
    {
     AdWebViewIcon.SendMessage("AdcpcDisp");
    }

    void Update()
    {
        
    }

    void OnMouseDown()
    {
    	StageManager.SendMessage("GoNextStage");
    }
}
