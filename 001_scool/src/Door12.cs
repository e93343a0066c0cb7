/*
 * Makes a door that opens only after it is cleared. FocusState or ClearState set ClearFLG, and
 * DoorMove reads it: while locked it plays a refusal sound, and once cleared it removes the used
 * item, slides the door aside and then enables ClearObj's collider.
 */
using UnityEngine;

public class Door12 : MonoBehaviour {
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
	void FocusState(bool stat){
		if(!stat){
			ClearFLG = false;
		}else if(stat){
			ClearFLG = true;
		}
	}
	void ClearState(bool clearstat){
		if(!clearstat){
			ClearFLG = false;
		}else if(clearstat){
			ClearFLG = true;
			// Only the true case plays KeyOpen; clearing to false is silent.
			audio.clip = KeyOpen;
			audio.Play();
		}
	}
	void DoorMove(){
		if(!ClearFLG){
			audio.clip = DoorBatu;
			audio.Play();
		}else if(ClearFLG){
			Destroy(UsedItem);
			Destroy(ItemFocus);
			audio.clip = DoorOpen;
			audio.Play();
			collider.enabled = false;
			float x = transform.position.x;
			float y = transform.position.y;
			// Example: a door at x = 500 tweens to (400, y, 2) over 0.4 s, and ClearObj becomes
			// clickable only when that tween finishes.
			x -= 100f;
			Go.to(transform, 0.4f, new GoTweenConfig().position(new Vector3(x, y, 2f)).onComplete((c) =>{
				ClearObj.collider.enabled=true;}));
		}
	}
}
