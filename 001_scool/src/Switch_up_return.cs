using UnityEngine;

public class Switch_up_return : MonoBehaviour
{
    public tk2dSprite Door_switch_bgSprite;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Moves the switch zoom off to the side at z -5 to close it.
    /// </summary>
    void SwitchOnMouseDown()
    {
        Door_switch_bgSprite.transform.position = new Vector3(-3748.0668f, 435.5136f, -5f);
    }
}
