/*
 * Makes a second letter dial that cycles through the same eight sprites. After every click it
 * reports to Btn2Switch whether it now shows the right one.
 */
using UnityEngine;

namespace scool.men11{
	public class SwitchiBtn2 : MonoBehaviour {
	public GameObject Btn2Switch;
	int CntNum2=0;
	bool CntNumAns2=false;
	public tk2dSprite Speru2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){
		audio.Play();
		CntNum2++;
		if(CntNum2==1){
			Speru2.SetSprite("D");
			CntNumAns2=false;
			}
		else if(CntNum2==2){
			Speru2.SetSprite("G");
			CntNumAns2=false;
			}
		else if(CntNum2==3){
			Speru2.SetSprite("K");
			CntNumAns2=false;
			}
		else if(CntNum2==4){
			Speru2.SetSprite("M");
			// Only the fourth position, M, sends true: four clicks from the start, or twelve.
			CntNumAns2=true;
			}
		else if(CntNum2==5){
			Speru2.SetSprite("N");
			CntNumAns2=false;
			}
		else if(CntNum2==6){
			Speru2.SetSprite("Q");
			CntNumAns2=false;
			}
		else if(CntNum2==7){
			Speru2.SetSprite("S");
			CntNumAns2=false;
			}
		else if(CntNum2==8){
			Speru2.SetSprite("T");
			CntNumAns2=false;
			// Wrapping to 0 makes the ninth click show D again.
			CntNum2=0;
			}
		
		Btn2Switch.SendMessage("ChackBtn2",CntNumAns2);
		}
		}}
