/*
 * A click only parks this button at x -550 and disables its collider.
 */
using UnityEngine;

namespace scool.men13
{
	public class Return_memo_up : MonoBehaviour {

		public tk2dSprite ReturnSprite;

		public AudioClip Return_bgm;
		
		public GameObject Manager;

		void OnMouseDown()
		{
			this.transform.position = new Vector3(-550,230, 10f);
			collider.enabled = false;
		}
	}
}
