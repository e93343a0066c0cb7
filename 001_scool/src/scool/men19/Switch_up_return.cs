using UnityEngine;

namespace scool.men19
{
	/// <summary>
	/// Closes the view by moving it off-screen.
	/// </summary>
	public class Switch_up_return : MonoBehaviour {

		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		
		}

		void OnMouseDown(){

			// Off-screen X keeps it out of the camera while it stays active.
			transform.position = new Vector3(-554.8909f,247.3182f,-5);
		
		}
	}
}
