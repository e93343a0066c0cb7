using UnityEngine;

public class Watertap_up : MonoBehaviour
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
    /// Brings the tap zoom to x 330, in front of the scene at z -6.
    /// </summary>
    void Watertap_upOnMouseDown()
    {

        Watertap_up_bgSprite.transform.position = new Vector3(330f, 435.5136f, -6f);



    }
}
