/*
 * On start, creates a GameObject carrying ANDROIDPushNotificationObject and calls its InitGCM with
 * a package name, sender ID and API key.
 */
using UnityEngine;

public class ANDPushNotification : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
        Debug.Log("Start ANDPushNotification");
        ANDROIDPushNotificationObject ANDROIDObject = (new GameObject("ANDROIDPushNotificationObject")).AddComponent<ANDROIDPushNotificationObject>();
        ANDROIDObject.InitGCM("com.example.school", "YOUR_GCM_SENDER_ID","YOUR_GCM_API_KEY");
	}
}
