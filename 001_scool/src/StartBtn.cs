/*
 * On start, makes sure MyScore and a random myHash exist in PlayerPrefs and posts both to the
 * server in a coroutine. On the Title scene it shows native alert "10042" about one launch in ten.
 * StartGame loads scene 1men.
 */
using UnityEngine;
using System.Collections;

public class StartBtn : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
        //起動時にMyScoreが無かったら、０で作る
        if (!PlayerPrefs.HasKey("MyScore"))
        {
            PlayerPrefs.SetInt("MyScore", 0);
        }
        //起動時にmyHashが無かったら、乱数で９桁の文字で作る
        if (!PlayerPrefs.HasKey("myHash"))
        {
            // Random.Range with ints excludes the upper bound, so the value lies from 111111111 to
            // 999999998, always nine digits.
            int myHashNumber = Random.Range(111111111, 999999999);
            PlayerPrefs.SetInt("myHash", myHashNumber);
        }
        //起動時毎にサーバーにmyHashとscoreを送る
        if(PlayerPrefs.HasKey("myHash")){
            StartCoroutine(logToServer());
        }

        if(Application.loadedLevelName == "Title"){
            if(Random.Range(0,100)<10){
                NativeAlertObject.ShowAlert ("10042");
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void StartGame()

    {
        
        Application.LoadLevel("1men");
    }

    private IEnumerator logToServer()
    {
        WWWForm form = new WWWForm();
        form.AddField("myHash", PlayerPrefs.GetInt("myHash"));
        form.AddField("MyScore", PlayerPrefs.GetInt("MyScore"));
        WWW www = new WWW("http://game-server.example/school/clear_update.php", form);
        // The response is awaited but never read.
        yield return www;
    }
}
