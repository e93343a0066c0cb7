/*
 * A click parks this button at x -550 and disables its collider.
 */
using UnityEngine;

namespace scool.men13
{
	public class Return : MonoBehaviour {

		public tk2dSprite ReturnSprite;

		void OnMouseDown()
		{
			this.transform.position = new Vector3(-550,230, 10f);
			collider.enabled = false;
		}
	}
}
