/*
 * Once PaintFix enables it, the object follows a four-step tilt sequence of left, right, left,
 * right. Each step shows light_01 to light_04 in turn, and the last step sends ClearState to Door
 * and stops reading tilt.
 */
using UnityEngine;

public class Ranp : MonoBehaviour
{

	public tk2dSprite Ranpimg;
	public GameObject Door;
	float myForce;
	bool ranpForce = false;
	int  forceMoveCnt;
	void Start ()
	{
	}

	void Awake ()
	{
		Ranpimg = GetComponent<tk2dSprite> ();
	}

	void Update ()
	{
		if (ranpForce) {
			if (Input.accelerationEventCount > 0) myForce = Input.GetAccelerationEvent (0).acceleration.x * 5.0f;
			// x times 5 below -3 means a tilt beyond -0.6. A tilt in the wrong direction for the
			// current step changes nothing, so the steps must come in order.
			if (myForce < -3.0f) {
				if (forceMoveCnt == 0) {
					forceMoveCnt = 1;
					Ranpimg.SetSprite ("light_01");
					audio.Play ();
				}else if(forceMoveCnt == 2){
					forceMoveCnt = 3;
					Ranpimg.SetSprite ("light_03");
					audio.Play ();
				}
			}else if(myForce > 3.0f){
				if(forceMoveCnt == 1){
					forceMoveCnt = 2;
					Ranpimg.SetSprite ("light_02");
					audio.Play ();
				}else if(forceMoveCnt == 0){
					forceMoveCnt = 0;
				}else if(forceMoveCnt == 3){
					forceMoveCnt = 4;
					ranpForce = false;
					Ranpimg.SetSprite ("light_04");
					Door.SendMessage ("ClearState", true);
					audio.Play ();
				}

			}

		}
		
	}

	void PaintFix ()
	{
		ranpForce = true;

	}
}
