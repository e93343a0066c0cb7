using UnityEngine;

public class Watertap_up_return : MonoBehaviour
{

    public tk2dSprite Watertap_up_bgSprite;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Moves the tap zoom off to the side at z -5 to close it.
    /// </summary>
    void Watertap_upOnMouseDown()
    {
        Watertap_up_bgSprite.transform.position = new Vector3(-2061.768f, 435.5136f, -5f);
    }
}
