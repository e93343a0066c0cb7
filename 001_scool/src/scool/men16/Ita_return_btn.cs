using UnityEngine;

//***場所:2
//***クギ
//***クギ刺さってる左
//***クギ刺さってる右
//***かぎ右の穴
//***かぎ左の穴
//***クギ抜く


namespace scool.men16{
/// <summary>
/// Closes the board close-up by moving it back off-screen.
/// </summary>
public class Ita_return_btn : MonoBehaviour {
		void OnMouseDown()
		{
			transform.position=new Vector3(-672.1667f,240f,-4f);
		}
	}
}
