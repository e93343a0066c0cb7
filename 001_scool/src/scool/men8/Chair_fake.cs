/*
 * Shows the pressed chair sprite while held and plays the Clock clip on each press. It has no
 * Manager to notify.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men8
{
//Chair_fakeデータシートクラス
public class Chair_fake : MonoBehaviour {
      public tk2dSprite Chair;
       public AudioClip Clock;
        
        void OnMouseDown() {
            Chair.SetSprite("chair_pipe_02");
			audio.clip = Clock;
			audio.Play();
        }

        void OnMouseUp() {
            Chair.SetSprite("chair_pipe");
        }
}
}
