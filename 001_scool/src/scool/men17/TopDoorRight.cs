using UnityEngine;

namespace scool.men17
{
	/// <summary>
	/// Sliding door that opens once and then makes the bottle clickable.
	/// </summary>
	public class TopDoorRight : MonoBehaviour {
	
		// Use this for initialization
	public GameObject Bottole;
		void Start () {
		
	}
	
		// Update is called once per frame
		void Update () {
		
	}
	void OnMouseDown()
	{	
		audio.Play();
		var x = transform.localPosition.x -90;
		var y = transform.localPosition.y;
		// Disabled first so repeated clicks cannot start another slide while the tween runs.
		collider.enabled = false;
		// Slides 90 units left over 0.4 seconds; the bottle collider is enabled only when the
		// tween completes.
		Go.to(transform, 0.4f, new GoTweenConfig().localPosition(new Vector3(x,y,-1), false).onComplete(c =>
		{
			Bottole.collider.enabled = true;
			
		}));

	}
	}
}
