/*
 * Turns this object 45° clockwise per click through eight positions. Manager gets "B8" only at the
 * second (-90°) and "B8s" otherwise.
 */
using UnityEngine;

public class B8 : MonoBehaviour 
{
	public int B8_cnt, B8_move_cnt;
	public GameObject Manager;
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}

	void B8OnMouseDown()
	{
		if(B8_cnt < 8)
		{
			B8_cnt ++;
			
			B8_move_cnt = B8_move_cnt + 45;
			
			transform.rotation = Quaternion.Euler(0f, 0f, -B8_move_cnt);
		}
		
		if(B8_cnt == 8)
		{
			B8_cnt = 0;
			
			B8_move_cnt = 0;
		}
		
		if(B8_cnt == 2)
		{
			Manager.SendMessage("B8");
		}

		else
		{
			Manager.SendMessage("B8s");
		}
	}
}
