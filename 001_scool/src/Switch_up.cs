using UnityEngine;

public class Switch_up : MonoBehaviour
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
    /// Brings the switch zoom to x 330, in front of the scene at z -6.
    /// </summary>
    void SwitchOnMouseDown()
    {

        Door_switch_bgSprite.transform.position = new Vector3(330f, 435.5136f, -6f);



    }
}
