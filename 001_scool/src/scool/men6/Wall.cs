using System.Xml.Serialization;
using UnityEngine;

namespace scool.men6
{
//Wallデータシートクラス
public class Wall : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Only plays the attached AudioSource clip; the wall itself never moves.
	/// </summary>
	void OnMouseDown() {
		audio.Play();
	}
}
}
