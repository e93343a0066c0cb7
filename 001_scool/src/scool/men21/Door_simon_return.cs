using UnityEngine;
using System.Collections;

namespace scool.men21
{
	/// <summary>
	/// Door_simon_return.
	/// </summary>
	public class Door_simon_return : MonoBehaviour
	{
		public tk2dSprite Door_simon_returnSprite;
		public GameObject Manager;
		// Use this for initialization
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
		}
		/// <summary>
		/// Tells the manager to clear the flag and parks the panel off screen at a fixed spot.
		/// </summary>
		private IEnumerator Door_simon_returnOnMouseDown()
		{
			yield return new WaitForSeconds(.2f);
			Manager.SendMessage("Simon_flg_off");
			Door_simon_returnSprite.transform.position = new Vector3(3635.949f,534.9209f,-8);
		}
	}
}
