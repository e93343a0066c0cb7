/*
 * A painting that is wiped in steps while the eraser is selected. Each click swaps in the next
 * paint sprite. The fourth click fades in Paint2 and Paint3, destroys the Eraser and Itemfocus
 * objects, moves the painting out of view and sends PaintFix to Ranp to start its tilt sequence.
 */
using UnityEngine;
using System.Collections;

namespace scool.men4
{

	public class Paint : MonoBehaviour
	{

		public GameObject Ranp, Eraser, Itemfocus;

		public tk2dSprite Paintimg, Paint2, Paint3;

		/// <summary>
		/// Starts at 1, so the first three clicks show paint02 to paint04 and the fourth click
		/// reaches 5. Past 5 neither branch runs.
		/// </summary>
		int CntNum = 1;
		bool FocusStateFlg = false;
		public AudioClip Paint3Bgm;

		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{

		}

		void Awake ()
		{
			Paintimg = GetComponent<tk2dSprite> ();
		}

		void FocusState (bool FoFlg)
		{
			if (FoFlg) {
				FocusStateFlg = true;
			} else {
				FocusStateFlg = false;
			}
		}



		void OnMouseDown ()
		{
			if (FocusStateFlg) {

				CntNum++;
				if (CntNum <= 4) {
					Paintimg.SetSprite ("paint0" + CntNum);
					audio.Play ();
				}
				if (CntNum == 5) {

					StartCoroutine (GoAlpha255 (Paint2, 1.0f, () => {
					}));
					StartCoroutine (GoAlpha255 (Paint3, 1.0f, () => {
					}));
					Destroy (Eraser);
					Destroy (Itemfocus);
					audio.clip = Paint3Bgm;
					audio.Play ();
					transform.position = new Vector3 (-1000, -1000, 1.0F);
					Ranp.SendMessage ("PaintFix");

				}
			}

		}



		//しだいに透明になっていく
		public IEnumerator GoAlpha0 (tk2dSprite sprite, float sec, System.Action cb)
		{
			float aTime = 0;
			while (aTime < sec) {
				aTime += Time.deltaTime / 2;
				sprite.color = new Color (sprite.color.r, sprite.color.g, sprite.color.b, sec - aTime);

				yield return 0;
			}
			if (cb != null)
				cb ();
			yield return 0;
		}

		//しだいに不透明になっていく
		public IEnumerator GoAlpha255 (tk2dSprite sprite, float sec, System.Action cb)
		{
			float aTime = 0;
			while (aTime < sec) {
				// Halving deltaTime makes the fade last twice sec, so 1.0 takes about two seconds.
				aTime += Time.deltaTime / 2;

				sprite.color = new Color (sprite.color.r, sprite.color.g, sprite.color.b, aTime / sec);

				yield return 0;
			}
			if (cb != null)
				cb ();
			yield return 0;
		}

	}
}
