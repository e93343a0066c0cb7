// Stand-in for the ad SDK plugins (NendViewObject, CpcViewObject): keep what they are told to show; no ad is fetched.
using UnityEngine;

public class NendViewObject : MonoBehaviour
{
    public int spotId;
    public string apiKey;
    public bool visible;
    public int[] margins;
    public void InitWithInfo(int spotId, string apiKey) { this.spotId = spotId; this.apiKey = apiKey; }
    public void SetVisibility(bool v) { visible = v; }
    public void SetMargins(int left, int top, int right, int bottom) { margins = new[] { left, top, right, bottom }; }
}

public class CpcViewObject : MonoBehaviour
{
    public int nendRate, imobileRate;
    public bool visible;
    public int[] margins;
    public void Init(int nendRate, int imobileRate) { this.nendRate = nendRate; this.imobileRate = imobileRate; }
    public void SetVisibility(bool v) { visible = v; }
    public void SetMargins(int left, int top, int right, int bottom) { margins = new[] { left, top, right, bottom }; }
}
