/*
 * A first click collects the key, moving, turning and scaling it into the item slot. Each later
 * click toggles the focus marker between z -12 and z 0, plays the use sound and sends the new
 * selected state to Door through SendMessage.
 */
using UnityEngine;

public class Key : MonoBehaviour
{

    public GameObject ItemFocus;
    public GameObject Door;
    bool KeyGet = false;
    bool FocusState = false;
    public AudioClip ItemGet, ItemUse;
    // Use this for initialization
    void Start()
    {

    }

    void Awake()
    {

    }

    void OnMouseDown()
    {
        if (!KeyGet)
        {
            KeyGet = true;
            audio.clip = ItemGet;
            audio.Play();
            transform.position = new Vector3(274F, 120F, -11.0F);
            transform.eulerAngles = new Vector3(1, 1, 0);
            transform.localScale = new Vector3(2.3F, 2.3F, -11.0F);
        }
        else
        {
            if (!FocusState)
            {
                ItemFocus.transform.position = new Vector3(273F, 114F, -12.0F);
                FocusState = true;
            }
            else
            {
                ItemFocus.transform.position = new Vector3(273F, 114F, 0);
                FocusState = false;
            }
            // Sent after the toggle, so Door always receives the state just chosen.
            Door.SendMessage("FocusState",FocusState);
            audio.clip = ItemUse;
            audio.Play();
        }
    }
}
