/*
 * Turns this object 45° clockwise per click through eight positions. Manager gets "B3" only at the
 * first (-45°) and "B3s" otherwise.
 */
using UnityEngine;

public class B3 : MonoBehaviour 
{
	public int B3_cnt, B3_move_cnt;
	public GameObject Manager;
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}

	void B3OnMouseDown()
	{
		if(B3_cnt < 8)
		{
			B3_cnt ++;
			
			B3_move_cnt = B3_move_cnt + 45;
			
			transform.rotation = Quaternion.Euler(0f, 0f, -B3_move_cnt);
		}
		
		if(B3_cnt == 8)
		{
			B3_cnt = 0;
			
			B3_move_cnt = 0;
		}
		
		if(B3_cnt == 1)
		{
			Manager.SendMessage("B3");
		}

		else
		{
			Manager.SendMessage("B3s");
		}
	}
}
