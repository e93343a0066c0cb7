/*
 * Turns this object 45° clockwise per click through eight positions. Manager gets "B7" only at the
 * sixth (-270°) and "B7s" otherwise.
 */
using UnityEngine;

public class B7 : MonoBehaviour 
{
	public int B7_cnt, B7_move_cnt;
	public GameObject Manager;
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}

	void B7OnMouseDown()
	{
		if(B7_cnt < 8)
		{
			B7_cnt ++;
			
			B7_move_cnt = B7_move_cnt + 45;
			
			transform.rotation = Quaternion.Euler(0f, 0f, -B7_move_cnt);
		}
		
		if(B7_cnt == 8)
		{
			B7_cnt = 0;
			
			B7_move_cnt = 0;
		}
		
		if(B7_cnt == 6)
		{
			Manager.SendMessage("B7");
		}

		else
		{
			Manager.SendMessage("B7s");
		}
	}
}
