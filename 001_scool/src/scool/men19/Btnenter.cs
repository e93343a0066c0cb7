using UnityEngine;

namespace scool.men19
{
	/// <summary>
	/// Enter key; all checking happens in the manager.
	/// </summary>
	public class Btnenter : MonoBehaviour {

		public GameObject Manager;//Managerのゲームオブジェクトを設定

		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		
		}

		void MouseDown(){

			Manager.SendMessage ("Enter_btn");//Enter_btnの確認処理
		
		}

	}
}
