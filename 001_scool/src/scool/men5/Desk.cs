/*
 * Collects an OK or NG report from each of four draggable desks. When all four are OK in the same
 * frame, it resets them and sends ClearState to Door.
 */
using UnityEngine;

namespace scool.men5
{
	public class Desk : MonoBehaviour
	{

		public GameObject Door, Desk1, Desk2, Desk3, Desk4;
		
		bool Desk1Flg = false;
		bool Desk2Flg = false;
		bool Desk3Flg = false;
		bool Desk4Flg = false;
		void Start ()
		{
		}

		void Update ()
		{
			if(Desk1Flg && Desk2Flg && Desk3Flg && Desk4Flg){
				// Resetting first keeps the next frame from sending ClearState again.
				Desk1Flg = false;
				Desk2Flg = false;
				Desk3Flg = false;
				Desk4Flg = false;
				Door.SendMessage("ClearState",true);
			}

		}

		void Desk1OK (){
			Desk1Flg = true;
		}
		void Desk2OK (){
			Desk2Flg = true;
		}
		void Desk3OK (){
			Desk3Flg = true;
		}
		void Desk4OK (){
			Desk4Flg = true;
		}

		void Desk1NG (){
			Desk1Flg = false;
		}
		void Desk2NG (){
			Desk2Flg = false;
		}
		void Desk3NG (){
			Desk3Flg = false;
		}
		void Desk4NG (){
			Desk4Flg = false;
		}

	}



}
