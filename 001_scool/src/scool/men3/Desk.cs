using UnityEngine;

namespace scool.men3
{
	public class Desk : MonoBehaviour
	{

		private float myForce;
		private float myPosition;
		void Start ()
		{
		}

		void Update ()
		{
			// The factor is 5 and the limit is 3, so the desk moves only when the tilt on x is
			// above 0.6 either way. A frame without an accelerometer event keeps the last reading.
			if (Input.accelerationEventCount > 0) myForce = Input.GetAccelerationEvent (0).acceleration.x * 5.0f;
			myPosition = transform.localPosition.x;
			float deskMove = myForce + myPosition;
			if (myForce > 3.0f || myForce < -3.0f) {

				// Past either end, only tilt back toward the middle moves the desk.
				if (myPosition < -530.0F) {
					if (myForce > 0.0F) {
						transform.position = new Vector3 (deskMove, 11.0F, -2.0F);
					}
				} else if (myPosition > 568.0F) {
					if (myForce < 0.0F) {
						transform.position = new Vector3 (deskMove, 11.0F, -2.0F);
					}
				} else {
					
					transform.position = new Vector3 (deskMove, 11.0F, -2.0F);
				
				}
			}
		}
	}
}
