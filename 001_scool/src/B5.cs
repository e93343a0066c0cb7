/*
 * Turns this object 45° clockwise per click through eight positions. Manager gets "B5" only at the
 * fourth (-180°) and "B5s" otherwise.
 */
using UnityEngine;

public class B5 : MonoBehaviour 
{
	public int B5_cnt, B5_move_cnt;
	public GameObject Manager;
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}

	void B5OnMouseDown()
	{
		if(B5_cnt < 8)
		{
			B5_cnt ++;
			
			B5_move_cnt = B5_move_cnt + 45;
			
			transform.rotation = Quaternion.Euler(0f, 0f, -B5_move_cnt);
		}
		
		if(B5_cnt == 8)
		{
			B5_cnt = 0;
			
			B5_move_cnt = 0;
		}
		
		if(B5_cnt == 4)
		{
			Manager.SendMessage("B5");
		}

		else
		{
			Manager.SendMessage("B5s");
		}
	}
}
