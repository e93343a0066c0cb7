/*
 * A click plays this object's AudioSource and moves BigBg to the fixed position (317, 454, -3);
 * Start and Update are empty.
 */
using UnityEngine;

public class TimeBar : MonoBehaviour
{

    //BigBG移動用
    public GameObject BigBg;

    void Start()
    {

    }

    void Update()
    {

    }


    //Click-----BigBG表示-------------------------------------------

    void OnMouseDown()
    {
        audio.Play();
        BigBg.transform.position = new Vector3(317, 454, -3);
    }
}
