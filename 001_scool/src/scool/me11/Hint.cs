/*
 * Shows a hint close-up. A click plays a sound and shows HintBig, and while stat is true it also
 * places Key at the spot Carender uses. statTrue and KeyGet set and clear stat, and BackPos hides
 * the close-up.
 */
using UnityEngine;

namespace scool.me11{
public class Hint : MonoBehaviour {
		
		public GameObject  HintBig;
		public GameObject Key;
		private bool stat=false;
		
		// Use this for initialization
		void Start () {
				}
		
		// Update is called once per frame
		void Update () {
				
				}
		void statTrue(){
				stat=true;
				}
		void KeyGet(){
				stat=false;
				}
		void OnMouseDown(){
				audio.Play();
				HintBig.transform.position = new Vector3(311f,563f,-6f);
				if(stat)
				{
					Key.transform.position=new Vector3(480f,520f,-16f);}
				}
		void BackPos(){
				HintBig.transform.position = new Vector3(-1410f,563f,-6f);
				}
		}
}
