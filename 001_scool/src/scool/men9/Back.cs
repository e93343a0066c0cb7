/*
 * BackPos moves BackObject to the fixed position (-585, 454, -3); Start and Update are empty.
 */
using UnityEngine;

namespace scool.men9
{
    public class Back : MonoBehaviour {
        public GameObject BackObject;

        void Start()
        {

        }

        void Update()
        {

        }

        void BackPos()
        {
            BackObject.transform.position = new Vector3(-585, 454, -3);
        }
    }
}
