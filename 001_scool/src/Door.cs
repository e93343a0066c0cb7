/*
 * Acts as a locked door. ClearState and FocusState set ClearFLG, and DoorMove opens the door only
 * when the flag is true: it destroys the used item and its focus marker, plays the open sound,
 * disables its own collider and tweens 100 units left over 0.4 seconds. When the tween completes,
 * the ClearObj collider is enabled so that object can be tapped.
 */
using UnityEngine;
using DG.Tweening;

public class Door : MonoBehaviour {

	public GameObject ClearObj;
	public bool ClearFLG = false;
	public GameObject UsedItem;
	public GameObject ItemFocus;

	public AudioClip DoorOpen;
	public AudioClip DoorBatu;
	public AudioClip KeyOpen;
	// Use this for initialization
	void Start () {
	
	}
	
	void FocusState (bool stat) {
	if(stat == false){
		ClearFLG = false;
	} else if(stat == true){
		ClearFLG = true;
	}
	}

	void ClearState(bool clearstat){
	

	if(clearstat == false){

		ClearFLG = false;

	} else if(clearstat == true){
		ClearFLG = true;
		// Only a true clear state plays the key sound; a false one just clears the flag.
		audio.clip = KeyOpen;
		audio.Play();
	}
	
	}

	void DoorMove(){
		if(ClearFLG == false){
		} else if(ClearFLG == true){
			Destroy (UsedItem);
			Destroy (ItemFocus);
			audio.clip = DoorOpen;
			audio.Play();
			collider.enabled = false;

	
			// The target keeps the local y, moves x 100 units left and fixes z at 2.
			float new_x = transform.localPosition.x;
			float new_y = transform.localPosition.y;
			new_x -= 100.0f;


			 Go.to (transform,0.4f,new GoTweenConfig().position(new Vector3(new_x,new_y,2),false).onComplete((c) => 
			 {
                // 完了時に呼ばれる
                ClearObj.collider.enabled = true;
                
                
            }));
	}
	} 
}
