/*
 * Mirror of TopDoorLeft: the first click slides the door 90 units left over 0.4 seconds and the
 * next slides it 90 back, alternating on Door_flg. Unity runs an IEnumerator OnMouseDown as a
 * coroutine, so the handler can wait for the tween.
 */
using UnityEngine;
using System.Collections;

namespace scool.men19
{
	/// <summary>
	/// TopDoorRight.
	/// </summary>
	public class TopDoorRight : MonoBehaviour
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
				float Door_PosX = transform.localPosition.x - 90;
				float Door_PosY = transform.localPosition.y;
				Go.to(transform, 0.4f,new GoTweenConfig()
				      .localPosition(new Vector3(Door_PosX,Door_PosY,-1),false)
				      .onComplete(c => {return;}));
				// Clicks are blocked while the door moves, and Door_flg changes only once the
				// 0.4-second wait ends.
				collider.enabled = false;
				yield return new WaitForSeconds(0.4f);
				collider.enabled = true;
				Door_flg = true;
			}
			else if(Door_flg)
			{
				audio.Play();
				float Door_PosX = transform.localPosition.x + 90;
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
