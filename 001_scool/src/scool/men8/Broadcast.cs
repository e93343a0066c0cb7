using System.Xml.Serialization;
using UnityEngine;

namespace scool.men8
{
//Broadcastクラス
public class Broadcast : MonoBehaviour {
      public GameObject Manager;

      public AudioClip Broad;

      // Use this for initialization
      void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}


        void OnMouseDown() {
        }
        /// <summary>
        /// Plays on release rather than press; the Manager field is not used here.
        /// </summary>
        void OnMouseUp() {
			audio.clip = Broad;
			audio.Play();
          

        }
}
}
