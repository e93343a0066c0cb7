/*
 * Turns this object 45° per click. The eighth click resets both counters to 0, and only that click
 * sends "B6" instead of "B6s".
 */
using UnityEngine;

public class B6 : MonoBehaviour 
{
	public int B6_cnt, B6_move_cnt;
	public GameObject Manager;
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}

	void B6OnMouseDown()
	{
		if(B6_cnt < 8)
		{
			B6_cnt ++;
			
			B6_move_cnt = B6_move_cnt + 45;
			
			transform.rotation = Quaternion.Euler(0f, 0f, -B6_move_cnt);
		}
		
		if(B6_cnt == 8)
		{
			B6_cnt = 0;
			
			B6_move_cnt = 0;
		}
		
		if(B6_cnt == 0)
		{
			Manager.SendMessage("B6");
		}

		else
		{
			Manager.SendMessage("B6s");
		}
	}
}
