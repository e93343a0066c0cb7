/*
 * Opens a web view on a fixed page across the top tenth of the screen and wires page clicks back
 * to Unity, where they are only logged.
 */
using UnityEngine;
public class WebViewMiniRoom1 : MonoBehaviour
{
    public string UrlMiddle;
    private WebViewObject WebViewMiniRoom1Object;
	
	void Start () {
        UrlMiddle = "http://game-server.example/miniroom2/header_android.php";
        WebViewMiniRoom1Object = new GameObject("webViewObjectMiddle").AddComponent<WebViewObject>();
        WebViewMiniRoom1Object.Init(msg => {
            Debug.Log(string.Format("CallFromJS[{0}]", msg));
        });
        WebViewMiniRoom1Object.LoadURLWithData(UrlMiddle);
        WebViewMiniRoom1Object.SetVisibility(true);
        // Margins are left, top, right, bottom. A bottom margin of 90% leaves a strip 10% high,
        // for example 192 px on a 1920-px screen.
        WebViewMiniRoom1Object.SetMargins(0,Screen.height*0,0,(int)(Screen.height*0.9));

        switch(Application.platform){
        
        case RuntimePlatform.OSXEditor:
        case RuntimePlatform.OSXPlayer:
        case RuntimePlatform.IPhonePlayer:
            // On macOS and iOS, this defines window.Unity.call, which passes a message by briefly
            // inserting an iframe whose src is "unity:" plus the message.
            WebViewMiniRoom1Object.EvaluateJS(
                    "window.addEventListener('load', function() {" +
                    "\twindow.Unity = {" +
                    "\t\tcall:function(msg) {" +
                    "\t\t\tvar iframe = document.createElement('IFRAME');" +
                    "\t\t\tiframe.setAttribute('src', 'unity:' + msg);" +
                    "\t\t\tdocument.documentElement.appendChild(iframe);" +
                    "\t\t\tiframe.parentNode.removeChild(iframe);" +
                    "\t\t\tiframe = null;" +
                    "\t\t}" +
                    "\t}" +
                    "}, false);");

        break;
        }

        // Every click on the loaded page calls Unity.call('clicked'), so window.Unity must exist
        // by then.
        WebViewMiniRoom1Object.EvaluateJS("window.addEventListener('load', function() {" +
	"\twindow.addEventListener('click', function() {" +
	"\t\tUnity.call('clicked');" +
	"\t}, false);" +
	"}, false);");
	

        
    }

}
