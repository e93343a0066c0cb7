/*
 * Shows the pressed chair sprite while held, and sends Chair2 to Manager on every press.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men8
{
//Chair2データシートクラス
public class Chair2 : MonoBehaviour {
      public tk2dSprite Chair;
      public GameObject Manager;
        
        void OnMouseDown() {
            Chair.SetSprite("chair_pipe_02");
            Manager.SendMessage("Chair2");
           

        }
        void OnMouseUp() {
            Chair.SetSprite("chair_pipe");
            
        }
}
}
