/*
 * Clicking the microphone opens a close-up after 0.5 s. Until Btn2Get has sent itemget, it also
 * puts Btn2 back into that view.
 */
using UnityEngine;
using System.Collections;

namespace scool.men11{
public class Mike : MonoBehaviour {
		public GameObject BigBg;
		public GameObject Btn2;
		private bool Btn2GetFlg = false;
		
		// Use this for initialization
		void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
		void itemget(){
				Btn2GetFlg = true;
				}
	void OnMouseDown(){
		// The collider stays off during the wait, so extra clicks start no second coroutine; Move
		// turns it back on.
		collider.enabled=false;
		audio.Play();
		StartCoroutine(Move());
		}
		public IEnumerator Move(){
				yield return new WaitForSeconds(0.5f);
				BigBg.transform.position = new Vector3(323f,583f,-6f);
				if(!Btn2GetFlg)
				{
					Btn2.transform.position = new Vector3(258f,385f,-9f);
				}
				collider.enabled=true;
				 }
		}
}
