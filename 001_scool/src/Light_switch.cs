/*
 * Each LightOnMouseDown call flips Light_flg, swaps the switch sprite, shows or hides RedLight and
 * tells Manager to turn the black light on or off.
 */
using UnityEngine;

public class Light_switch : MonoBehaviour {


	public tk2dSprite LightSprite;
	public tk2dSprite RedLight;
	public bool Light_flg = false;
	public GameObject Manager;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void LightOnMouseDown()
	{
		if(Light_flg == false)
		{
			LightSprite.SetSprite("light_off");
			Light_flg = true;
			Manager.SendMessage("Black_Light_on");
			RedLight.renderer.enabled = true;
		}
		else if(Light_flg == true)
		{
			LightSprite.SetSprite("light_on");
			Light_flg = false;
			RedLight.renderer.enabled = false;
			Manager.SendMessage("Black_Light_off");
		}
	
	}



}
