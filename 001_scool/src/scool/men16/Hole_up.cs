using UnityEngine;

//***場所:3
//***かぎ
//***かぎ右の穴
//***かぎ左の穴
//***クギ抜く
//***ドア

namespace scool.men16{
	/// <summary>
	/// Clicking shows the hole close-up by moving its sprite into view.
	/// </summary>
	public class Hole_up : MonoBehaviour {
		public tk2dSprite Hole_upSprite;
		public GameObject Manager;
		
		void OnMouseDown()
		{
			// Moving the sprite to this point puts it in front of the scene.
			Hole_upSprite.transform.position=new Vector3(320f,230f,-4f);
		}
	}
}
