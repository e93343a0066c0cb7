using UnityEngine;

/// <summary>
/// Simon set.
/// </summary>
public class SimonSet : MonoBehaviour
{
	int cnt = 0;
	Touch t1;
	public GameObject Manager;
	bool Flg;
	public tk2dSprite Ranp;
	public AudioClip RanpBgm;
	bool soundFlg1;
	bool soundFlg2;
	bool soundFlg3;
	bool soundFlg4;
	bool soundFlg5;
	// Use this for initialization
	void Start ()
	{
	}
	/// <summary>
	/// Flg holds from the press until Update sees the finger lift; Update counts frames while a
	/// touch exists.
	/// </summary>
	void OnMouseDown()
	{
		Flg = true;
	}
	// Update is called once per frame
	void Update ()
	{
		if(Flg == true){
			if(Input.touchCount > 0){
				t1 = Input.GetTouch(0);
				// Counts frames, not seconds: 30, 60, 90 and 120 frames set the four lamp sprites.
				cnt++;
				Debug.Log (cnt);
				if(!soundFlg1){
					if(cnt > 30) {
						Ranp.SetSprite("light_01");
						soundFlg1 = true;
					}
				}else	if(!soundFlg2){
					if(cnt > 60) {
						Ranp.SetSprite("light_02");	
						soundFlg2 = true;
					}
				}else	if(!soundFlg3){
					if(cnt > 90) {
						Ranp.SetSprite("light_03");	
						soundFlg3 = true;
					}
				}else	if(!soundFlg4){
					// At 120 frames the puzzle clears and input stops, because the collider and
					// Flg are both switched off.
					if(cnt > 120) {
						Ranp.SetSprite("light_04");	
						soundFlg4 = true;
						Manager.SendMessage("secok");
						collider.enabled = false;
						Flg = false;
					}
				}
			}
			// Lifting the finger resets the counter and lamp, so the hold must be made in one go.
			// Flg is cleared here, not on the release, which comes before this frame's Update.
			if(t1.phase == TouchPhase.Ended){
			Flg = false;
			cnt = 0;
			soundFlg1 = false;
			soundFlg2 = false;
			soundFlg3 = false;
			soundFlg4 = false;
				Ranp.SetSprite("light_00");
			}
		}
	}
	void FlgSet()
	{
		Flg = true;
	}
}
