/*
 * Makes a dial that each click advances through eight letter sprites: D, G, K, M, N, Q, S, T.
 * After every click it sends Btn2Switch whether the dial now shows the right letter.
 */
using UnityEngine;
		
namespace scool.men11{
	public class SwitchiBtn1 : MonoBehaviour {
		public GameObject Btn2Switch;
		int CntNum1=0;
		bool CntNumAns1=false;
		public tk2dSprite Speru1;
		// Use this for initialization
		void Start () {
			
			}
		
		// Update is called once per frame
		void Update () {
			
			}
		
		void OnMouseDown(){
				audio.Play();
				CntNum1++;
				if(CntNum1==1){
					Speru1.SetSprite("D");
					CntNumAns1=false;
				}
				else if(CntNum1==2){
					Speru1.SetSprite("G");
					CntNumAns1=false;
				}
				else if(CntNum1==3){
					Speru1.SetSprite("K");
					CntNumAns1=false;
				}
				else if(CntNum1==4){
					Speru1.SetSprite("M");
					CntNumAns1=false;
				}
				else if(CntNum1==5){
					// Only the fifth position, N, is correct: five clicks from the start send
					// true, and a sixth click sends false.
					Speru1.SetSprite("N");
					CntNumAns1=true;
				}
				else if(CntNum1==6){
					Speru1.SetSprite("Q");
					CntNumAns1=false;
				}
				else if(CntNum1==7){
					Speru1.SetSprite("S");
					CntNumAns1=false;
				}
				else if(CntNum1==8){
					Speru1.SetSprite("T");
					CntNumAns1=false;
					// Resetting to 0 here makes the next click show D again.
					CntNum1=0;
				}
				
				Btn2Switch.SendMessage("ChackBtn1",CntNumAns1);
				}
		}}
