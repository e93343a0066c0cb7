/*
 * Turns this object 45° clockwise per click through eight positions. Manager gets "B2" only at the
 * seventh (-315°) and "B2s" otherwise.
 */
using UnityEngine;

public class B2 : MonoBehaviour 
{
	public int B2_cnt, B2_move_cnt;
	public GameObject Manager;
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}

	void B2OnMouseDown()
	{
		if(B2_cnt < 8)
		{
			B2_cnt ++;
			
			B2_move_cnt = B2_move_cnt + 45;
			
			transform.rotation = Quaternion.Euler(0f, 0f, -B2_move_cnt);
		}
		
		if(B2_cnt == 8)
		{
			B2_cnt = 0;
			
			B2_move_cnt = 0;
		}
		
		if(B2_cnt == 7)
		{
			Manager.SendMessage("B2");
		}

		else
		{
			Manager.SendMessage("B2s");
		}
	}
}
