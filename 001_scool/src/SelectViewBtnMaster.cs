/*
 * Handlers for the stage-select screen. SelectStageBtn loads the scene named SelectStageNum
 * followed by "men" (3 gives "3men"). The view methods slide SelectView over 0.2 s between pages
 * at x = 0, -684 and -1284.
 */
using UnityEngine;

public class SelectViewBtnMaster : MonoBehaviour
{
    public GameObject SelectView;
    public int SelectStageNum;
   
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        
	}

    //ステージ選択
    void SelectStageBtn()
    {
        Application.LoadLevel(SelectStageNum + "men");
    }

    //次ステージへ
    void NextView()
    {
        Go.to(SelectView.transform, 0.2f, new GoTweenConfig().position(new Vector3(-684, 0, -1), false));
    }
    
    //もう一つ次ステージへ
    void NextView2()
    {
        Go.to(SelectView.transform, 0.2f, new GoTweenConfig().position(new Vector3(-1284, 0, -1), false));
    }

    //一つ前のステージへ
    void PrevView()
    {
        Go.to(SelectView.transform, 0.2f, new GoTweenConfig().position(new Vector3(0, 0, -1), false));
    }

    //もう一つ前のステージへ
    void PrevView2()
    {
        Go.to(SelectView.transform, 0.2f, new GoTweenConfig().position(new Vector3(-684, 0, -1), false));
    }
}
