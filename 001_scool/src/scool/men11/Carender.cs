/*
 * Clicking the calendar marks it as viewed for HintBackBtn and Hint, reveals Key at (480, 520),
 * switches the timetable to timetable_2 and plays a sound. spchange restores timetable_1, and
 * statFalse clears the viewed flag.
 */
using UnityEngine;

namespace scool.men11{
public class Carender : MonoBehaviour {
		public GameObject Key;
		public GameObject HintBackBtn;
		public GameObject Hint;
		private bool stat=false;
		public tk2dSprite timetableImg=null;
		
		// Use this for initialization
		void Start () {
				
				}
		
		// Update is called once per frame
		void Update () {
		
		}
		void statFalse(){
				stat=false;
				}
		void spchange(){
				timetableImg.SetSprite("timetable_1");
				}
		void OnMouseDown(){
				stat=true;
				HintBackBtn.SendMessage("statTrue");
				Hint.SendMessage("statTrue");
				Key.transform.position=new Vector3(480f,520f,-16f);
				timetableImg.SetSprite("timetable_2");
				audio.Play();
				
		}
}
}
