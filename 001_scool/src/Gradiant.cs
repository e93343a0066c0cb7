/*
 * Spins the object about Z by one degree every two frames, using integer division of a frame
 * counter, so i = 7 gives 3°.
 */
using UnityEngine;

public class Gradiant : MonoBehaviour
{
    public int i ;
    public int Rotation_cnt;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	    i++;
        Rotation_cnt = i / 2 ;
        transform.rotation = Quaternion.Euler(0,0,Rotation_cnt);
        
    }
}
