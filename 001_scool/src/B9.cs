/*
 * Turns this object 45° clockwise per click through eight positions. Manager gets "B9" only at the
 * third (-135°) and "B9s" otherwise.
 */
using UnityEngine;

public class B9 : MonoBehaviour 
{
	public int B9_cnt, B9_move_cnt;
	public GameObject Manager;
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}

	void B9OnMouseDown()
	{
		if(B9_cnt < 8)
		{
			B9_cnt ++;
			
			B9_move_cnt = B9_move_cnt + 45;
			
			transform.rotation = Quaternion.Euler(0f, 0f, -B9_move_cnt);
		}
		
		if(B9_cnt == 8)
		{
			B9_cnt = 0;
			
			B9_move_cnt = 0;
		}
		
		if(B9_cnt == 3)
		{
			Manager.SendMessage("B9");
		}

		else
		{
			Manager.SendMessage("B9s");
		}
	}
}
