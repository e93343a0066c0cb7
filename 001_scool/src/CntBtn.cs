/*
 * Each click advances CntNum and shows sprite bar_0N on the bar; the seventh click sends Door
 * ClearState(true) and turns the button off.
 */
using UnityEngine;

public class CntBtn : MonoBehaviour
{

    public tk2dSprite sprite;

    public tk2dSprite CntBarsprite;

    public GameObject Door;

    int CntNum;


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
        CntNum ++ ;
        if (CntNum < 8)
        {
            Debug.Log(CntNum);
            audio.Play();
            CntBarsprite.SetSprite("bar_0" + CntNum);
        }
        // The check above runs first, so the seventh click still shows bar_07.
        if (CntNum == 7)
        {
            Door.SendMessage("ClearState", true);
            collider.enabled = false;
        }
    }
}
