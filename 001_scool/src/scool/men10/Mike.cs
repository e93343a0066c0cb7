using UnityEngine;
using System.Collections;

namespace scool.men10{
public class Mike : MonoBehaviour {
		public GameObject  BigBg;
			
			// Use this for initialization
			void Start () {
				}
			
			// Update is called once per frame
			void Update () {
				}
			
			/// <summary>
			/// The collider stays off for the 0.5 s delay so repeated clicks cannot start
			/// overlapping coroutines.
			/// </summary>
			void OnMouseDown(){
				audio.Play();
				collider.enabled=false;
				StartCoroutine(Move());
				}
			public IEnumerator Move(){
				yield return new WaitForSeconds(0.5f);
				BigBg.transform.position = new Vector3(323f,583f,-6f);
				collider.enabled=true;
				}
			}
}
