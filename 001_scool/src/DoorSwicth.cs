/*
 * Builds the zoom view for the door switch. A click plays a sound and moves SwitchBig into view,
 * and once ItemGetTrue has been received it also shows Btn2Switch there at 0.9 scale. BackPos
 * moves both off screen.
 */
using UnityEngine;

	public class DoorSwicth : MonoBehaviour {
		public GameObject SwitchBig;
		public GameObject  Btn2Switch;
		private bool ItemGet=false;
		
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
		}
		
		void ItemGetTrue(){
			ItemGet=true;
		}
		void OnMouseDown(){
			audio.Play();
			SwitchBig.transform.position = new Vector3(290f,600f,-6f);
			if(ItemGet){
				Btn2Switch.transform.localScale = new Vector3(0.9f,0.9f,-14f);
				Btn2Switch.transform.position = new Vector3(322f,568f,-14f);
			}
		}
		void BackPos(){
			Btn2Switch.transform.position = new Vector3(-1000f,-1000f,-14f);
			SwitchBig.transform.position = new Vector3(-2383f,563f,-6f);
		}
			}
