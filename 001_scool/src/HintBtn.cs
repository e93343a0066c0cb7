using UnityEngine;

/// <summary>
/// The hint button's look, on the scene object named "hint": every AdWebViewHint page sends
/// Display_Hint when it opens and Display_Batu when it closes.
/// </summary>
public class HintBtn : MonoBehaviour
{
    //開く
    void Display_Hint()
    {
        GetComponent<tk2dSprite>().SetSprite("hint_open");
    }

    //閉じる(×)
    void Display_Batu()
    {
        GetComponent<tk2dSprite>().SetSprite("hint_batu");
    }
}
