using UnityEngine;
using System.Collections;
namespace scool.men21{
	/// <summary>
	/// Hint.
	/// </summary>
	public class  Hint:MonoBehaviour
	{
		public tk2dSprite Hint_upSprite;
		// Use this for initialization
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
		}
		/// <summary>
		/// After 0.2 s the hint panel moves to x 320 and z -8 so it covers the scene.
		/// </summary>
		private IEnumerator HintOnMouseDown()
		{	
			yield return new WaitForSeconds(.2f);
			Hint_upSprite.transform.position = new Vector3(320,Hint_upSprite.transform.position.y,-8);
		}
	}
}
