using UnityEngine;

public class Fadein20 : MonoBehaviour {

    public tk2dSprite sprite;

	// Use this for initialization
	void Start () {
	
	}
    void Awake() {
        // Overwrites any Inspector value; null if this object has no tk2dSprite.
        sprite = GetComponent<tk2dSprite>();

    }
    // Update is called once per frame
    void Update () { 	

	}
}
