// Stand-in for the native web-view plugin (WebViewObject): keeps the page, visibility, margins and scripts it is given; draws nothing.
using System;
using System.Collections.Generic;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
    public string url;
    public bool visible;
    public int[] margins;
    public readonly List<string> scripts = new List<string>();
    Action<string> callback;

    public void Init(Action<string> cb) { callback = cb; }
    public void LoadURL(string url) { this.url = url; }
    public void LoadURLWithData(string url) { this.url = url; }
    public void SetVisibility(bool v) { visible = v; }
    public void SetMargins(int left, int top, int right, int bottom) { margins = new[] { left, top, right, bottom }; }
    public void EvaluateJS(string js) { scripts.Add(js); }
    /// <summary>What the page sends back through the JS bridge.</summary>
    public void CallFromJS(string message) { if (callback != null) callback(message); }
}
