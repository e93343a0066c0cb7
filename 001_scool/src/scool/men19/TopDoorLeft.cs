/*
 * Slides a door sideways on each click, alternating on Door_flg: the first click moves it 90 units
 * right over 0.4 seconds and the next moves it 90 back. Unity runs an IEnumerator OnMouseDown as a
 * coroutine, which lets the handler wait out the tween.
 */
using UnityEngine;
using System.Collections;

namespace scool.men19
{
	/// <summary>
	/// TopDoorLeft.
	/// </summary>
	public class TopDoorLeft : MonoBehaviour
	{
		public GameObject Bottole;
		public bool Door_flg;
		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
		private IEnumerator OnMouseDown()
		{
			if(!Door_flg)
			{
				audio.Play();
				float Door_PosX = transform.localPosition.x + 90;
				float Door_PosY = transform.localPosition.y;
				Go.to(transform, 0.4f,new GoTweenConfig()
				      .localPosition(new Vector3(Door_PosX,Door_PosY,-1),false)
				      .onComplete(c => {return;}));
				// The collider stays off for the tween's 0.4 seconds, so a click cannot start a
				// second slide mid-move. Door_flg flips only after the wait.
				collider.enabled = false;
				yield return new WaitForSeconds(0.4f);
				collider.enabled = true;
				Door_flg = true;
			}
			else if(Door_flg)
			{
				audio.Play();
				float Door_PosX = transform.localPosition.x - 90;
				float Door_PosY = transform.localPosition.y;
				Go.to(transform, 0.4f,new GoTweenConfig()
				      .localPosition(new Vector3(Door_PosX,Door_PosY,-1),false)
				      .onComplete(c => {return;}));
				collider.enabled = false;
				yield return new WaitForSeconds(0.4f);
				collider.enabled = true;
				Door_flg = false;
			}
		}
	}
}
