// Stand-in for the device plugins (InstallCheckPlugin, NativeAlertObject, ANDROIDPushNotificationObject): answer from what the host sets.
using System.Collections.Generic;
using UnityEngine;

public class InstallCheckPlugin : MonoBehaviour
{
    /// <summary>Packages installed on the device: none unless the host lists them.</summary>
    public static readonly HashSet<string> installed = new HashSet<string>();
    public bool isInstalled(string package) { return installed.Contains(package); }
}

public static class NativeAlertObject
{
    public static readonly List<string> shown = new List<string>();
    public static void ShowAlert(string appId) { shown.Add(appId); }
}

public class ANDROIDPushNotificationObject : MonoBehaviour
{
    public string package, senderId, apiKey;
    public bool registered;
    public void InitGCM(string package, string senderId, string apiKey)
    {
        this.package = package; this.senderId = senderId; this.apiKey = apiKey;
        registered = true;
    }
}
