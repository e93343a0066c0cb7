/*
 * Shows the pressed chair sprite while held, and sends Chair4 to Manager on every press.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men8
{
//Chair4データシートクラス
public class Chair4 : MonoBehaviour {
      public tk2dSprite Chair;
      public GameObject Manager;
        
        void OnMouseDown() {
            Chair.SetSprite("chair_pipe_02");
            Manager.SendMessage("Chair4");

        }
        void OnMouseUp() {
            Chair.SetSprite("chair_pipe");
        }
}
}
