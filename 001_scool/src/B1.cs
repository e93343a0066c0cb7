using UnityEngine;

/// <summary>
/// Dial with eight 45° positions; it reports "B1" at position 1 and "B1s" at any other.
/// </summary>
public class B1 : MonoBehaviour 
{
	public int B1_cnt, B1_move_cnt;
	public GameObject Manager;
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}

	void B1OnMouseDown()
	{
		if(B1_cnt < 8)
		{
			B1_cnt ++;
			
			B1_move_cnt = B1_move_cnt + 45;
			
			// The angle comes from the step total: position n sits at -45·n°.
			transform.rotation = Quaternion.Euler(0f, 0f, -B1_move_cnt);
		}
		
		// Eight steps bring the dial back to position 0, which is the same angle as 360°.
		if(B1_cnt == 8)
		{
			B1_cnt = 0;
			
			B1_move_cnt = 0;
		}
		
		if(B1_cnt == 1)
		{
			Manager.SendMessage("B1");
		}

		else
		{
			Manager.SendMessage("B1s");
		}
	}
}
