using UnityEngine;

namespace scool.men12{
	/// <summary>
	/// A click bounces the bag down and back, then starts the wall once.
	/// </summary>
	public class Fukuro_01 : MonoBehaviour {
		public bool switch_flg = false;
		public Transform target;
		public Transform target2;
		public int speed = 10;
		public GameObject Manager;
		public AudioClip Fukuro_se;
		
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}
		void OnMouseDown(){
			// Disabled at the click, so clicks during the bounce start no other chain and the wall
			// starts once.
			collider.enabled=false;
			audio.Play();
			// Both tweens are chained so they play one after the other, 0.2 s and then 0.1 s.
			GoTween tw = Go.to(this.transform,0.2f,new GoTweenConfig().position(new Vector3(transform.position.x,423f, -1f)));
			GoTween tw2 = Go.to(this.transform,0.1f,new GoTweenConfig().position(new Vector3(transform.position.x,456f,-1f)).onComplete((c)=>{
				Manager.SendMessage("Wall_start");
			}));
			GoTweenChain chain = new GoTweenChain().append(tw).append(tw2);
			
			chain.play();
		}
	}
}
