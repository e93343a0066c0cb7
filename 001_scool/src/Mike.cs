/*
 * housouOn arms this object and plays housoutrue. A click when armed plays the chime, disables the
 * collider, and after 4.5 seconds sends ClearState true to Door and plays KeyOpen; an unarmed
 * click only plays housouoff.
 */
using UnityEngine;
using System.Collections;

public class Mike : MonoBehaviour
{
    //孔ドア
    public GameObject Door;

    public AudioClip ChaimuStart;
    public AudioClip KeyOpen;
    public AudioClip housouoff;
    public AudioClip housoutrue;
    bool housouFlg;

    void Start()
    {

    }

    void Update()
    {

    }

    void housouOn()
    {
        housouFlg = true;
        audio.clip = housoutrue;
        audio.Play();
    }

    void OnMouseDown()
    {
        if (housouFlg)
        {

            // Disabling the collider first keeps further clicks from starting the coroutine again.
            collider.enabled = false;
            audio.clip = ChaimuStart;
            audio.Play();
            StartCoroutine(chaimuBgm());
        }
        else
        {
            audio.clip = housouoff;
            audio.Play();
        }
    }

    public IEnumerator chaimuBgm()
    {

        yield return new WaitForSeconds(4.5f);
        Door.SendMessage("ClearState",true);
        audio.clip = KeyOpen;
        audio.Play();

    }
}
