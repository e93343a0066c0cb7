/*
 * Checks Crypt's encrypted storage in PlayerPrefs, both the round trip and the defaults. It then
 * checks that the push and webcam scripts set themselves up on their first frame, with the webcam
 * script logging an error when no camera exists.
 */
using UnityEngine;
using Xunit;

public class PlatformTests
{
    [Fact]
    public void CryptKeepsStringsAndIntsEncryptedInThePrefs()
    {
        Engine.Reset();
        Crypt.SetString("player", "Hanako");
        Crypt.SetInt("MyScore", 12);
        Assert.Equal("Hanako", Crypt.GetString("player"));
        Assert.Equal(12, Crypt.GetInt("MyScore"));
        Assert.Equal(12, Crypt.GetInt("MyScore", 0));
        // A missing key returns the given default.
        Assert.Equal(3, Crypt.GetInt("missing", 3));
        Assert.Equal("none", Crypt.GetString("missing", "none"));
        // Crypt stores the value under a key other than the plain name.
        Assert.False(PlayerPrefs.HasKey("player"));
        var raw = Crypt.GetRaw("player");
        Assert.Equal(44, raw.Length); // one 256-bit block, base64
        // Different stored values give different ciphertexts.
        Assert.NotEqual(raw, Crypt.GetRaw("MyScore"));
        Assert.Equal("Hanako", Crypt.Decrypt(raw));
    }

    [Fact]
    public void PushRegistersAndTheWebcamPlaysWhenTheDeviceHasOne()
    {
        Engine.Reset();
        WebCamTexture.devices = new[] { new WebCamDevice("back") };
        Engine.Scene("Title", () =>
        {
            Engine.Create("Push", Vector3.zero, typeof(ANDPushNotification));
            Engine.Create("Webcam", Vector3.zero, typeof(test));
        });
        Engine.Frame();
        // The push script creates its own ANDROIDPushNotificationObject, which is found by name.
        var push = GameObject.Find("ANDROIDPushNotificationObject").GetComponent<ANDROIDPushNotificationObject>();
        Assert.True(push.registered);
        Assert.Equal("com.example.school", push.package);
        var cam = WebCamTexture.played[WebCamTexture.played.Count - 1];
        Assert.True(cam.isPlaying);
        Assert.Equal(new[] { 320, 240, 12 }, new[] { cam.width, cam.height, cam.requestedFPS });
        Assert.Empty(Engine.errors);

        // With no devices, a webcam script created afterwards logs exactly one error on its next
        // frame and does not play.
        WebCamTexture.devices = new WebCamDevice[0];
        Engine.Create("Webcam", Vector3.zero, typeof(test));
        Engine.Frame();
        Assert.Equal(new[] { "Error: Webカメラが検出できませんでした。" }, Engine.errors);
    }
}
