using UnityEngine;

namespace scool.me11{
/// <summary>
/// Close-up view; when it closes, Btn2 is hidden unless it was already picked up.
/// </summary>
public class BigBg : MonoBehaviour {
		public GameObject  Btn2;
		private bool ItemGetFlg = false;
		
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
		}
		
		void ItemGetTrue(){
				ItemGetFlg = true;
				}
		void Back(){
				transform.position = new Vector3(-549f,540f,-6f);
				// A picked-up Btn2 sits in the inventory slot, so it must not be moved off screen.
				if(!ItemGetFlg){
					Btn2.transform.position = new Vector3(-1000f,-1000f,-9f);
				}
				}
		}
}
