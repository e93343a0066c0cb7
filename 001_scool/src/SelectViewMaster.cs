/*
 * Unlocks stage buttons from the saved MyScore count: each stage up to that index gets its
 * collider enabled and its clear sprite, and the sprite at index MyScore is hidden.
 */
using UnityEngine;
using tk2dRuntime.TileMap;


public class SelectViewMaster : MonoBehaviour
{
    
    public GameObject[] Stage;
    public GameObject[] Stage_lock;
    public tk2dSprite[] StageSprite;
    public int i;
    
	// Use this for initialization

    void Awake()
    {

    }
	void Start ()
    {
        int EndScore = PlayerPrefs.GetInt("MyScore");
        
        Debug.Log(EndScore);
        
        
        // The loop runs MyScore + 1 times. For example, MyScore 2 enables stages 0–2, shows
        // st1_clear and st2_clear, and hides sprite 2. At 24 or more, neither branch does
        // anything.
        for (int d = 0; d <= EndScore;d++)
        {
            if (EndScore == 0)
            {
                Stage[d].collider.enabled = true;
                StageSprite[d].renderer.enabled = false;

            }

            //全ステージクリア時以外
            if (EndScore < 24)
            {
                
                Stage[d].collider.enabled = true;
                StageSprite[d].SetSprite("st" + (d + 1) + "_clear");
                StageSprite[EndScore].renderer.enabled = false;
                Debug.Log(d);
            }
        }
    }
	
	// Update is called once per frame
	void Update ()
    {

	}
}
