/*
 * Desk two slides horizontally under a mouse drag, with a sound from the first drag frame.
 * Crossing the door5 trigger reports Desk2NG on entry and Desk2OK on exit to the shared Desk.
 */
using UnityEngine;

namespace scool.men5
{
	public class Desk2 : MonoBehaviour
		{
			public GameObject Door, Desk;
			private Vector3 screenSpace;
			private Vector3 downPos;
			private Vector3 curPosition;
			int num;
			float DeskZ;
			
			void Start ()
			{
			
			}
			
			void Update ()
			{
			
			}
			
			void OnMouseUp(){
				num = 0;
				audio.Stop ();
			}
			
			void OnMouseDown(){
				
			}
			
			void OnMouseDrag(){
				num++;
				DeskZ = -3f;
				screenSpace = Camera.main.WorldToScreenPoint (transform.position);
				downPos = new Vector3 (Input.mousePosition.x, transform.localPosition.y, DeskZ);
				curPosition = Camera.main.ScreenToWorldPoint (downPos);
				transform.position = curPosition;
				transform.position = new Vector3 (curPosition.x, downPos.y, DeskZ);
				// num counts drag frames since the last release, so the sound starts once per drag
				// rather than every frame.
				if (num == 1) {
					audio.Play ();
					
				}
			}

			void OnTriggerExit (Collider other)
			{
				if (other.tag == "door5")
				{
					Desk.SendMessage("Desk2OK");
				}
			}
			
			void OnTriggerEnter(Collider other){
				if (other.tag == "door5")
				{
					Desk.SendMessage("Desk2NG");
				}
			}


	}



}
