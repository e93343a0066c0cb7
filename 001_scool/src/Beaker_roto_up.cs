using UnityEngine;

public class Beaker_roto_up : MonoBehaviour {

	public tk2dSprite Beaker_roto_up_bgSprite;
	public bool Beaker_flg;
	public GameObject Manager;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// While the flag is set, the click opens the enlarged view; once Flg_off clears it, clicks
	/// report "Clear_beaker" instead.
	/// </summary>
	void Beaker_rotoOnMouseDown()
	{
		if(Beaker_flg)
		{
			Beaker_roto_up_bgSprite.transform.position = new Vector3(330, 435.5136f, -6); 
		}

		else if(!Beaker_flg)
		{
			Manager.SendMessage("Clear_beaker");
		}
	}

	void Flg_off()
	{
		Beaker_flg = false;
	}
		
}
