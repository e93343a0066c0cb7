using UnityEngine;
using System.Collections;

namespace scool.men21
{
	/// <summary>
	/// Door_simon.
	/// </summary>
	public class Door_simon : MonoBehaviour
	{
		public tk2dSprite Door_simonSprite;
		public GameObject Manager;
		public bool DoorUp_flg;
		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
		/// <summary>
		/// Does nothing until flg_on has set DoorUp_flg.
		/// </summary>
		private IEnumerator DoorsimonOnMouseDown()
		{
			if(DoorUp_flg){
				// The short delay lets the tap finish before the panel moves and the manager is
				// told.
				yield return new WaitForSeconds(.2f);
				Manager.SendMessage("Simon_flg_on");
				// Only x and z change, bringing the panel to x 320 in front of the scene while y
				// stays put.
				Door_simonSprite.transform.position = new Vector3(320,Door_simonSprite.transform.position.y,-8);
			}
		}
		private void flg_on()
		{
			DoorUp_flg = true;
		}
	}
}
