/*
 * Each click toggles the chair sprite between two y positions with a 0.4 s Go tween; until a
 * Memo_right_s_flg message clears Memo_right_flg, the move also shows or hides the right memo and
 * plays Chair3_bgm.
 */
using UnityEngine;

namespace scool.men13
{
public class Chair : MonoBehaviour
{

	public tk2dSprite Chair3Sprite;
	public tk2dSprite Memo_right_sSprite;
	
	public AudioClip Chair3_bgm;
	
	public bool Chair3_flg = true;
	public bool Memo_right_flg = true;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
	}
	
	void OnMouseDown()
	{
		// Chair3_flg starts true, so the first click takes the else branch: the chair goes to y
		// 315.22, the memo is revealed and the flag turns false.
		if(!Chair3_flg)
		{
			Go.to(Chair3Sprite.transform, 0.4f, new GoTweenConfig().position(new Vector3(465.74387f,268.9785f,-1f)));
			if(Memo_right_flg)
			{
				Memo_right_sSprite.renderer.enabled = false;
				Memo_right_sSprite.collider.enabled = false;
				
					audio.clip = Chair3_bgm;
					audio.Play();
			}
			Chair3_flg = true;
		}
		else if(Chair3_flg)
		{
			Go.to(Chair3Sprite.transform, 0.4f, new GoTweenConfig().position(new Vector3(465.74387f,315.22f,-1f)));
			if(Memo_right_flg)
			{
				Memo_right_sSprite.renderer.enabled = true;
				Memo_right_sSprite.collider.enabled = true;
				
					audio.clip = Chair3_bgm;
					audio.Play();
			}
			Chair3_flg = false;
		}
	}
	
	void Memo_right_s_flg()
	{
		Memo_right_flg = false;
	}
}
}
