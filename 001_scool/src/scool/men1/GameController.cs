using UnityEngine;

namespace scool.men1
{
	/// <summary>
	/// Game controller.
	/// </summary>
	public class GameController : MonoBehaviour
	{
		public tk2dSprite sprite;
		public GameObject Desk;
		public GameObject Fadein;
		public GameObject Door;

		float myForce;
		float myPosition;

		// Use this for initialization
		void Awake ()
		{
		}

		// Use this for initialization
		void Start ()
		{
		}

		/// <summary>
		/// Only logs "Clear"; nothing in this class calls it.
		/// </summary>
		private void aiueo()
		{
			Debug.Log("Clear");
		}
	}
}
