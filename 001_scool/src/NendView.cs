/*
 * Shows a native ad view fitted over this object's rendered area, then enables the NendViewWaku
 * collider three seconds later so it cannot be tapped at once.
 */
using UnityEngine;
using System.Collections;

public class NendView : MonoBehaviour
{
    private WebViewObject nendViewObject;
    public int NextStageNo;
    public GameObject NendViewWaku;
    private GameObject StageManager;

    void Awake()
    {
        StageManager = GameObject.Find("StageManager");
    }

	// Use this for initialization
	void Start ()
    {
        transform.position = new Vector3(322,562,-10);
		NendViewObject nendViewObject = (new GameObject("NendViewObject")).AddComponent<NendViewObject>();
		nendViewObject.InitWithInfo(0,"YOUR_NEND_API_KEY");
		nendViewObject.SetVisibility(true);
        // Screen coordinates start at the bottom left, so left and bottom are the bounds' own
        // screen positions, while right and top are distances from the far edges. For example,
        // max.x at screen x 600 on a 720-wide screen gives right = 120.
        int left   = (int)(Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.min.x, 0, 0)).x);
        int bottom = (int)(Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.min.y, 0)).y);
        int right  = (Screen.width  - (int)Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.max.x, 0, 0)).x);
        int top    = (Screen.height - (int)Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.max.y, 0)).y);
        Debug.Log ("width="+(renderer.bounds.max.x-renderer.bounds.min.x)+"/height="+(renderer.bounds.max.y-renderer.bounds.min.y));
        nendViewObject.SetMargins(left,top,right,bottom);
	
        StartCoroutine(ActiveCloseButton());
        }

    IEnumerator ActiveCloseButton()
    {
        yield return new WaitForSeconds(3.0f);
        NendViewWaku.collider.enabled = true;


    }
}
