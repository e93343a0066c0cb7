using UnityEngine;

public class btn : MonoBehaviour
{

	public int StageNo;
	private GameObject Clearnext;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

	}
	// Use this for initialization
	void Awake()
	{
		Clearnext = GameObject.Find("Clearnext");

	}
	void btn_down(){
        // Disabled so repeated taps cannot restart the fade-in.
        collider.enabled =false;
		Clearnext.SendMessage("ClearSpriteStart",StageNo);

	}



}
