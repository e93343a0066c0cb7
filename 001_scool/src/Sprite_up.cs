using UnityEngine;

public class Sprite_up : MonoBehaviour
{

    public tk2dSprite Sprite_up_bgSprite;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Brings the zoomed background to x 330, in front of the scene at z -6.
    /// </summary>
    void SpriteOnMouseDown()
    {

        Sprite_up_bgSprite.transform.position = new Vector3(330f, 435.5136f, -6f);



    }
}
