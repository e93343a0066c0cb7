using UnityEngine;

//***場所:3
//***かぎ
//***かぎ右の穴
//***かぎ左の穴
//***クギ抜く
//***ドア


namespace scool.men16{
/// <summary>
/// Closes the hole view by moving this object back off-screen.
/// </summary>
public class Hole_up_return : MonoBehaviour {
		void OnMouseDown()
		{
			transform.position=new Vector3(-2573.696f,240f,-4f);
		}
	}
}
