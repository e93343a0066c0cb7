/*
 * Makes a press button. MouseDown shows the pressed sprite and sends Return to Manager, and
 * releasing the mouse restores button_off.
 */
using UnityEngine;
namespace scool.men12{
		public class Btn : MonoBehaviour {
						
						public tk2dSprite BtnSprite = null;
						public bool      Btn_flg = false;
						public GameObject Manager;
						public GameObject Door;
						// Use this for initialization
						void Start () {
						}
						
						// Update is called once per frame
						void Update () {
						
										}
						void MouseDown(){
								BtnSprite.SetSprite("button_on");
								Manager.SendMessage("Return");
								}
						void OnMouseUp(){
								BtnSprite.SetSprite("button_off");
								}
						}
}
