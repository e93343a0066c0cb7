using UnityEngine;

namespace scool.men10{
public class Hint : MonoBehaviour {
		
		public GameObject  White_board_up;
		
		// Use this for initialization
		void Start () {
				}
		
		// Update is called once per frame
		void Update () {
				}
		
		void OnMouseDown(){
				// Brings the whiteboard close-up into view; BackPos parks it off screen at (-1000,
				// -1000).
				White_board_up.transform.position = new Vector3(330f,540f,-6f);
				}
		void BackPos(){
				White_board_up.transform.position = new Vector3(-1000f,-1000f,-6f);
				}
		}
}
