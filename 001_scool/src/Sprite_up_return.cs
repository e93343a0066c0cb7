using UnityEngine;

public class Sprite_up_return : MonoBehaviour
{
    public tk2dSprite Sprite_up_bg;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Moves the zoomed background off to the side at z -5 to close it.
    /// </summary>
    void SpriteOnMouseDown()
    {
        Sprite_up_bg.transform.position = new Vector3(-1210.648f, 435.5136f, -5f);
    }
}
