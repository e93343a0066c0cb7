/*
 * On a StageClear message, it disables its own collider and tells Fadein to fade out.
 */
using UnityEngine;

public class ClearObj : MonoBehaviour
{
    public GameObject Fadein;

    void Start()
    {

    }


    void StageClear()
    {
        collider.enabled=false;
        Fadein.SendMessage("Fadeout");
    }
}
