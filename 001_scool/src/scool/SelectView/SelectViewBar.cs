using UnityEngine;

namespace scool.SelectView{
public class SelectViewBar : MonoBehaviour {
	public GameObject Topbar;
	
	void Start () {
		// Same top-bar position as Bar uses, so screens line up.
		Topbar.transform.position = new Vector3 (338,960,-10);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
}
