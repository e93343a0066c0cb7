/*
 * Closes the hint view. BackPos always moves BackObject away. Before the key is taken it hides
 * Key, and after the key is taken it asks Carender to restore its first sprite.
 */
using UnityEngine;

namespace scool.men11{
public class HintBackBtn : MonoBehaviour {
		public GameObject BackObject;
		public GameObject Key;
		public GameObject Carender;
		private bool ItemGet = false;
		private bool stat=false;
		// Use this for initialization
		void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		void KeyGet(){
				ItemGet = true;
				}
		void statTrue(){
				stat=true;
				}
		void statFalse(){
				stat=false;
				}
		void BackPos(){
				if(!ItemGet)
				{
					Key.transform.position = new Vector3(-1178f,435f,-13f);
					// When the calendar was clicked, Key goes fully off screen instead of to
					// (-1178, 435), which overrides the line above.
					if(stat){
						Key.transform.position=new Vector3(-1000f,-1000f,-16f);
					}
				}
				else if(ItemGet){
					Carender.SendMessage("spchange");
					}
				Debug.Log(ItemGet);
					BackObject.transform.position = new Vector3(-585f,454f,-3f);
					}
				}
}
