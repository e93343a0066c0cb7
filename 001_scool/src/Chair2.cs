/*
 * On its first click, the chair plays its sound, switches to the chair_02 sprite, makes Key
 * clickable and moves itself.
 */
using UnityEngine;

public class Chair2 : MonoBehaviour
{

    public tk2dSprite sprite;

    public GameObject Key;

         
     void Start()
    {
    }
    void Update()
    {
    }

	void Awake()
	{
		sprite = GetComponent<tk2dSprite>();
	}

    void OnMouseDown()
    {
        // Turning the collider off first means later clicks can't run the change again.
        collider.enabled = false;
        Chair2Change();
         
    }

    void Chair2Change()
    {
        audio.Play();
        sprite.SetSprite("chair_02");
        Key.collider.enabled = true;
        float x = transform.localPosition.x +20;
        float y = transform.localPosition.y - 10;
        transform.position = new Vector3(x, y, -3);
        
    }
}
