/*
 * Drives the wall puzzle. Wall_start slides Wall to x = 0 with a looping sound, and
 * Clear_cnt_purasu and Clear_cnt_mainasu keep a count. Reaching six enables Bg and, with Anime_flg
 * set, slides in the return board. Return slides Wall back and then opens the door.
 */
using UnityEngine;

namespace scool.men12{
	public class Manager : MonoBehaviour {
		public GameObject Wall;
		public GameObject Wall1;
		public GameObject Wall_back;
		public GameObject Fukuro;
		public GameObject Door;
		public GameObject Bg;
		public int speed = 10;
		public bool Wall_position_flg = false;
		public bool Wall1_position_flg = false;
		public tk2dSprite BtnSprite = null;
		public tk2dSprite Return_boardSprite = null;
		public int clear_cnt = 0;
		public bool Btn_flg = false;
		public bool Anime_flg = false;
		public bool clear_flg = false;
		public AudioClip Wall_se;
		public AudioClip Board_se;
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}
		void Wall_start(){
			audio.clip = Wall_se;
			audio.loop = true;
			audio.Play();
			// The looping clip plays for the whole 5 s tween, and onComplete stops it.
			Go.to(Wall.transform,5f,new GoTweenConfig().position(new Vector3(0f,Wall.transform.position.y ,1f)).onComplete((c)=>{
				audio.Stop();
			}));
		}
		void Clear_cnt_purasu(){
			clear_cnt++;
			// The count must be exactly 6. A count that goes 5, 6, 5, 6 re-enables Bg on each
			// arrival, and this class never clears Btn_flg.
			if(clear_cnt==6){
				
				Btn_flg = true;
				Bg.collider.enabled=true;
			}
			// Anime_flg is cleared once the board starts moving, so each time Anime_flg is set the
			// board slides in only once.
			if(Btn_flg && Anime_flg){
				audio.clip = Board_se;
				audio.loop = false;
				audio.Play();
				Go.to(Return_boardSprite.transform,2f,new GoTweenConfig().position(new Vector3(578.9105f,557.0064f,-3f)).onComplete((c)=>{
					// The board's button becomes clickable only after the 2 s slide ends.
					BtnSprite.collider.enabled=true;
					audio.Stop();
				}));
				Anime_flg = false;
			}
		}
		void Clear_cnt_mainasu(){
			clear_cnt--;
		}
		void Return(){
			audio.clip = Wall_se;
			audio.loop = true;
			audio.Play();
			// Wall1 is placed first, then Wall tweens to x = -770, and the door opens only when
			// that tween completes.
			Wall1.transform.position = new Vector3(1110f,586.9924f,0f);
			Go.to(Wall.transform,5f,new GoTweenConfig().position(new Vector3(-770f,Wall.transform.position.y ,1f)).onComplete((c)=>{
				audio.Stop();
				Door.SendMessage("ClearState",true);
			}));
		}
	}
}
