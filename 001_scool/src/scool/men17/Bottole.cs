using UnityEngine;

namespace scool.men17
{
	/// <summary>
	/// Clickable bottle that only forwards the click to ItemMaster.
	/// </summary>
	public class Bottole : MonoBehaviour {
	
		// Use this for initialization
	public GameObject ItemMaster;
		void Start () {
			
		}
	
		
		
		
		
		// Update is called once per frame
		void Update () {
			
			
		}
		void OnMouseDown()
		{
			// ItemMaster decides by its own flags whether this picks up the bottle or toggles its
			// selection.
			ItemMaster.SendMessage("BottoleGet");
		}
		
	}
}
