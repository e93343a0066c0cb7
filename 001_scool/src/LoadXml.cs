/*
 * Downloads two XML settings documents from the game server and copies their ad-rate and ad-enable
 * values into PlayerPrefs for other scripts to read. LoadingXml puts the client version into the
 * query string and skips everything if the last fetch was less than a minute ago. It then records
 * the new fetch time before loading either document. Each value comes from the first node matching
 * a settings/ path, and integers are saved only when they parse, so a bad value keeps whatever
 * PlayerPrefs already held.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Text;

//xml読み込み

public class LoadXml : MonoBehaviour{

    //広告の割合(0~100)
    private int scoreRate ;
    private int nendRate ;
    private int imobileRate ;
    private int bigNendRate ;
    private int adEnable  ;//0なら広告表示をしない　0以外ならする
    private int adEnableGameHeader ;//0なら広告表示をしない　0以外ならする
    private int actadRate;
    private int iconNendRate;
    private int iconWebRate;
    private XmlDocument doc;
    private XmlNodeList nodeListtext;
    
    private string XMLFilePath = "http://game-server.example/school/inieunda.php";
    private string ADXMLFilePath = "http://game-server.example/school/inixml_a.php";
    
    public GameObject AdWebViewBottom;
    public GameObject AdWebViewMiddle;
    public GameObject AdWebViewHeadBaner;

    /// <summary>
    /// Minutes added to the current time when checking the fetch throttle; -1 gives a one-minute
    /// window.
    /// </summary>
    private int updateRag = -1;

    void Awake()
    {
    }
    void LoadingXml()
    {
        PlayerPrefs.SetString("version","105");
        string xmlUrl = XMLFilePath + "?version="+PlayerPrefs.GetString("version");
        string adXmlUrl = ADXMLFilePath + "?version="+PlayerPrefs.GetString("version");
        Debug.Log("LoadXml:"+xmlUrl);
        Debug.Log("LoadXml:before_15min="+System.DateTime.Now.AddMinutes(updateRag).ToString());
        Debug.Log("LoadXml:prefsdate="+(System.DateTime.Parse(PlayerPrefs.GetString("getSettingXmlTime","01/01/2000 00:00:00"))));
        Debug.Log("compeaaaaaaaaaa="+(System.DateTime.Compare(System.DateTime.Now.AddMinutes(updateRag),(System.DateTime.Parse(PlayerPrefs.GetString("getSettingXmlTime","01/01/2000 00:00:00"))))));
        // Skips when (now - 1 min) is earlier than the saved time. For example, if the last fetch
        // was at 12:00:30, a call at 12:01:00 compares 12:00:00 < 12:00:30 and returns, while a
        // call at 12:01:31 fetches. The default in 2000 makes the first run always fetch.
        if((System.DateTime.Compare(System.DateTime.Now.AddMinutes(updateRag),(System.DateTime.Parse(PlayerPrefs.GetString("getSettingXmlTime","01/01/2000 00:00:00")))))<0){
            Debug.Log(" LoadXml:dont update");
            return ;
        }
        Debug.Log("LoadXml:start update");

        // The time is written before the downloads, so a fetch that throws still blocks retries
        // for the next minute.
        PlayerPrefs.SetString("getSettingXmlTime",System.DateTime.Now.ToString());

        //xml読み込み
       
        doc = new XmlDocument();
        XmlReaderSettings readerSettings = new XmlReaderSettings();
        readerSettings.ProhibitDtd = true;
        // XmlReader.Create with a URL reads the document synchronously, blocking the frame until
        // it arrives; DTDs are rejected.
        using (XmlReader reader = XmlReader.Create(xmlUrl, readerSettings))
        {
            doc.Load(reader);
        }
        //    //要素を取得
        nodeListtext = doc.SelectNodes("settings/nendorate");
        // If an element is missing, nodeListtext[0] is null and reading InnerText throws, which
        // abandons every later setting.
        Debug.Log("nendRate="+nodeListtext[0].InnerText);
        if(int.TryParse(nodeListtext[0].InnerText,out nendRate)){PlayerPrefs.SetInt("nendRate",nendRate);}

        nodeListtext = doc.SelectNodes("settings/imobilerate");
        Debug.Log("imobileRate="+nodeListtext[0].InnerText);
        if(int.TryParse(nodeListtext[0].InnerText,out imobileRate)){PlayerPrefs.SetInt("imobileRate",imobileRate);}

        nodeListtext = doc.SelectNodes("settings/actadrate");
        Debug.Log("actadRate="+nodeListtext[0].InnerText);
        if(int.TryParse(nodeListtext[0].InnerText,out actadRate)){PlayerPrefs.SetInt("actadRate",actadRate);}

        nodeListtext = doc.SelectNodes("settings/actadpackage");
        Debug.Log("actadPackage="+nodeListtext[0].InnerText);
        PlayerPrefs.SetString("actadPackage",nodeListtext[0].InnerText);

        nodeListtext = doc.SelectNodes("settings/bignendrate");
        Debug.Log("bigNendRate="+nodeListtext[0].InnerText);
        if(int.TryParse(nodeListtext[0].InnerText,out bigNendRate)){PlayerPrefs.SetInt("bigNendRate",bigNendRate);}

        doc = new XmlDocument();
        using (XmlReader reader = XmlReader.Create(adXmlUrl, readerSettings))
        {
            doc.Load(reader);
        }

        nodeListtext = doc.SelectNodes("settings/adenable");
        Debug.Log("adEnable="+nodeListtext[0].InnerText);
        if(int.TryParse(nodeListtext[0].InnerText,out adEnable)){PlayerPrefs.SetInt("adEnable",adEnable);}
        
        nodeListtext = doc.SelectNodes("settings/adenableGameHeader");
        Debug.Log("adEnableGameHeader="+nodeListtext[0].InnerText);
        if(int.TryParse(nodeListtext[0].InnerText,out adEnableGameHeader)){PlayerPrefs.SetInt("adEnableGameHeader",adEnableGameHeader);}
    }//LoadingXml

}//class
