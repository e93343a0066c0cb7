/*
 * Survives scene loads and saves progress on a StageSave message. It keeps the highest StageNo
 * under MyScore and posts it to the server when myHash exists. It then randomly loads either the
 * AdFuture scene or the scene named by NextStageNo followed by men.
 */
using System;
using System.Collections;
using UnityEngine;

public class StageManager : MonoBehaviour
{
    public int StageNo;
    public int NextStageNo;

    void Awake()
    {
        DontDestroyOnLoad(this);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    void StageSave()
    {
        if (!PlayerPrefs.HasKey("MyScore") || StageNo > PlayerPrefs.GetInt("MyScore"))
        {
            PlayerPrefs.SetInt("MyScore", StageNo);
        }

        if (PlayerPrefs.HasKey("myHash") == true)
        {
            StartCoroutine(logToServer());
            Debug.Log("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
        }


        // Random.Range with ints excludes the upper bound, so adCount is 0 or 1 and each path has
        // a 1-in-2 chance. On 0 this object stays alive into the AdFuture scene.
        int adCount = UnityEngine.Random.Range(0, 2);

        Debug.Log(adCount);
        if (adCount == 0)
        {
            Debug.Log("sdadasdsadasd");
            UnityEngine.Application.LoadLevel("AdFuture");
        }
        else
        {
            StageNo++;
            // With NextStageNo 3, this loads the scene named 3men.
            Application.LoadLevel(NextStageNo + "men");
            Destroy(gameObject);
        }



    }
    void GoNextStage()
    {
         Application.LoadLevel(NextStageNo + "men");
         Destroy(gameObject);
    }


    IEnumerator logToServer()
    {
        WWWForm form = new WWWForm();
        // myHash is read with GetInt, so it must have been stored as an int; otherwise PlayerPrefs
        // returns 0.
        form.AddField("myHash", PlayerPrefs.GetInt("myHash"));
        form.AddField("MyScore", PlayerPrefs.GetInt("MyScore"));

        WWW www = new WWW("http://game-server.example/school/clear_update.php", form);

        yield return www;
    }

}
