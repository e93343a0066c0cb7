using UnityEngine;
using System.Collections;
namespace scool.men21
{
	/// <summary>
	/// Hint_return.
	/// </summary>
	public class Hint_return:MonoBehaviour
	{
		public tk2dSprite BgSprite;
		// Use this for initialization
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
		/// <summary>
		/// Moves the hint panel back off screen after a 0.2 s delay.
		/// </summary>
		private IEnumerator HintreturnOnMouseDown()
		{
			yield return new WaitForSeconds(.2f);
			BgSprite.transform.position = new Vector3(2515.818f,534.9209f,-8);
		}
	}
}
