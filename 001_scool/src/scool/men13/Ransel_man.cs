/*
 * Each MouseDown flips the sprite. Showing man_ransel counts up on Manager and showing
 * woman_ransel counts down. The first call shows woman_ransel.
 */
using UnityEngine;

namespace scool.men13{
	public class Ransel_man : MonoBehaviour {
		public tk2dSprite RanselSprite = null;
		public bool Ransel_flg = false;
		public GameObject Manager;
		void MouseDown(){
			if(Ransel_flg){
				RanselSprite.SetSprite("man_ransel");
				Ransel_flg = false;
				Manager.SendMessage("Clear_cnt_purasu");
			}else if(!Ransel_flg){
				RanselSprite.SetSprite("woman_ransel");
				Ransel_flg = true;
				Manager.SendMessage("Clear_cnt_mainasu");
			}
			
		}
	}
}
