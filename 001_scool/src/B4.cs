/*
 * Turns this object 45° clockwise per click through eight positions. Manager gets "B4" only at the
 * fifth (-225°) and "B4s" otherwise.
 */
using UnityEngine;

public class B4 : MonoBehaviour 
{
	public int B4_cnt, B4_move_cnt;
	public GameObject Manager;
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}

	void B4OnMouseDown()
	{
		if(B4_cnt < 8)
		{
			B4_cnt ++;
			
			B4_move_cnt = B4_move_cnt + 45;
			
			transform.rotation = Quaternion.Euler(0f, 0f, -B4_move_cnt);
		}
		
		if(B4_cnt == 8)
		{
			B4_cnt = 0;
			
			B4_move_cnt = 0;
		}
		
		if(B4_cnt == 5)
		{
			Manager.SendMessage("B4");
		}

		else
		{
			Manager.SendMessage("B4s");
		}
	}
}
