using UnityEngine;

namespace scool.men19
{
	/// <summary>
	/// Opens the switch close-up view.
	/// </summary>
	public class Switch_up : MonoBehaviour {

		public tk2dSprite Switch_up_returnSprite;


		// Use this for initialization
		void Start () {

		}
	
		// Update is called once per frame
		void Update () {
		
		}

		System.Collections.IEnumerator OnMouseDown(){

			// The close-up opens only after a 0.5 second delay.
			yield return new WaitForSeconds(0.5f);

			Switch_up_returnSprite.transform.position = new Vector3(320,240,-5);
		}
	}
}
