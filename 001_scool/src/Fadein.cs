/*
 * Fades a tk2d sprite out when the scene starts and back in on demand. Start pulls it forward to z
 * -8 and fades it out, then pushes it back to z 10; Fadeout brings it forward again, fades it in,
 * then sends "StageSave" to StageManager.
 */
using UnityEngine;
using System.Collections;

public class Fadein : MonoBehaviour {
	
	public tk2dSprite sprite;
	public GameObject StageManager;
	
	void Awake() {
		this.sprite = this.GetComponent<tk2dSprite>();
	}
	
	void Start () {
		
		this.transform.position = new Vector3(318f, 487f, -8f);
		StartCoroutine(GoAlpha0(1.5f, () => {
			
			this.transform.position = new Vector3(this.transform.localPosition.x , this.transform.localPosition.y, 10f);
			
		}) );
	}
	
	
	void Fadeout() {
		
		this.transform.position = new Vector3(this.transform.localPosition.x , this.transform.localPosition.y, -8f);
		StartCoroutine(GoAlpha255(0.5f, () => {
			
			StageManager.SendMessage("StageSave");
			
		}) );
		
	}
	
	/// <summary>
	/// deltaTime is halved, so the fade takes twice sec: with 1.5, alpha falls from 1.5 toward 0
	/// over about 3 seconds.
	/// </summary>
	public IEnumerator GoAlpha0( float sec , System.Action cb ) {
		
		float aTime = 0;
		while ( aTime < sec ) {
			
			aTime += Time.deltaTime / 2;
			
			this.sprite.color = new Color(this.sprite.color.r, this.sprite.color.g, this.sprite.color.b, sec - aTime);
			
			yield return 0;
		}
		
		if( cb != null ) cb();
		
		yield return 0;
	}
	
	
	/// <summary>
	/// Alpha is aTime / sec, so with 0.5 it reaches 1 after about one second.
	/// </summary>
	public IEnumerator GoAlpha255( float sec , System.Action cb ) {
		
		float aTime = 0;
		while ( aTime < sec ) {
			
			aTime += Time.deltaTime / 2;
			
			this.sprite.color = new Color(this.sprite.color.r, this.sprite.color.g, this.sprite.color.b, aTime / sec);
			
			yield return 0;
		}
		
		if( cb != null ) cb();
		
		yield return 0;
	}
}
